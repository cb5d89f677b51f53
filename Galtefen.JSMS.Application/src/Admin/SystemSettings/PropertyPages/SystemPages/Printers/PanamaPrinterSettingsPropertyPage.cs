/*
 * Finds the single PanamaPrinterSettings object for this page in the base page's UnitOfWork and
 * binds one editor to each of its settable fields. Every binding points at that same instance, so
 * edits on any editor land on one object in one unit of work. The bindings need the editors to
 * exist, so they are added only after InitializeComponent has run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    /// <summary>
    /// Panama printer settings page: the folders, file names and texts of the PanamaPrinterSettings row.
    /// </summary>
    public partial class PanamaPrinterSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// Every binding below holds this one reference. Being readonly, it cannot be swapped for
        /// another object that the bindings would not follow.
        /// </summary>
        private readonly PanamaPrinterSettings _settings;

        /// <summary>
        /// The base constructor runs before this body, so UnitOfWork is already set up when the
        /// query below uses it.
        /// </summary>
        public PanamaPrinterSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Must stay first, because the DataBindings calls below reach the editor fields it
            // creates.
            InitializeComponent();
            // The lowest-id row is edited; with none, a new one is made in the page's unit of work,
            // which is saved when the page is left.
            _settings = new XPQuery<PanamaPrinterSettings>(UnitOfWork).OrderBy(s => s.id).FirstOrDefault() ?? new PanamaPrinterSettings(UnitOfWork);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckIsEnabled.DataBindings.Add("EditValue", _settings, "IsEnabled", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each data member string must match a property name on the settings class exactly. A
            // misspelt name makes the Binding throw when it is added, not later.
            txtOutFolder.DataBindings.Add("EditValue", _settings, "OutFolder", false, DataSourceUpdateMode.OnPropertyChanged);
            txtInFolder.DataBindings.Add("EditValue", _settings, "InFolder", false, DataSourceUpdateMode.OnPropertyChanged);
            txtHeader1.DataBindings.Add("EditValue", _settings, "Header1", false, DataSourceUpdateMode.OnPropertyChanged);
            txtHeader2.DataBindings.Add("EditValue", _settings, "Header2", false, DataSourceUpdateMode.OnPropertyChanged);
            txtHeader3.DataBindings.Add("EditValue", _settings, "Header3", false, DataSourceUpdateMode.OnPropertyChanged);
            txtHeader4.DataBindings.Add("EditValue", _settings, "Header4", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTrailer1.DataBindings.Add("EditValue", _settings, "Trailer1", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTrailer2.DataBindings.Add("EditValue", _settings, "Trailer2", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTrailer3.DataBindings.Add("EditValue", _settings, "Trailer3", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTrailer4.DataBindings.Add("EditValue", _settings, "Trailer4", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSaleFileNameFormat.DataBindings.Add("EditValue", _settings, "SaleFileNameFormat", false, DataSourceUpdateMode.OnPropertyChanged);
            txtReturnFileNameFormat.DataBindings.Add("EditValue", _settings, "ReturnFileNameFormat", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSaleResponseFileNameFormat.DataBindings.Add("EditValue", _settings, "SaleResponseFileNameFormat", false, DataSourceUpdateMode.OnPropertyChanged);
            txtReturnResponseFileNameFormat.DataBindings.Add("EditValue", _settings, "ReturnResponseFileNameFormat", false, DataSourceUpdateMode.OnPropertyChanged);
            // The gift texts and gift file names use the same string binding as the sale and
            // return fields.
            txtGiftHeader.DataBindings.Add("EditValue", _settings, "GiftHeader", false, DataSourceUpdateMode.OnPropertyChanged);
            txtGiftDetails.DataBindings.Add("EditValue", _settings, "GiftDetails", false, DataSourceUpdateMode.OnPropertyChanged);
            txtGiftFooter.DataBindings.Add("EditValue", _settings, "GiftFooter", false, DataSourceUpdateMode.OnPropertyChanged);
            txtGiftFileNameFormat.DataBindings.Add("EditValue", _settings, "GiftFileNameFormat", false, DataSourceUpdateMode.OnPropertyChanged);
            txtGiftResponseFileNameFormat.DataBindings.Add("EditValue", _settings, "GiftResponseFileNameFormat", false, DataSourceUpdateMode.OnPropertyChanged);
            // formattingEnabled is true here, unlike the text bindings. This lets the Binding
            // convert between the spin editor's numeric value and the property's type in both
            // directions.
            spFileEncoding.DataBindings.Add("EditValue", _settings, "FileEncoding", true, DataSourceUpdateMode.OnPropertyChanged);
            spLeftPaddingWithZerosLength.DataBindings.Add("EditValue", _settings, "LeftPaddingWithZerosLength", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
