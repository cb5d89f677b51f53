/*
 * Builds the customer defaults settings page: it fills four lookup editors with the
 * CustomerIdDocumentType and CustomerTaxType rows from the page's unit of work. It then binds
 * those lookups and four check editors to a CustomerDefaultsViewModel built on the page's settings
 * manager. Each lookup carries a row's Gid as its value and shows its Descrip, so the view model
 * receives a Guid, not the row. The controls exist only after InitializeComponent, and the lists
 * are in place before the bindings read their first values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Lookups;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    /// <summary>
    /// Customer defaults page: the document and tax types a new person or company customer takes, and the customer form options.
    /// </summary>
    public partial class CustomerDefaultsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly CustomerDefaultsViewModel _vm;

        public CustomerDefaultsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new CustomerDefaultsViewModel(SettingsManager);
            // ToList runs the query at once, so each editor holds its own snapshot; a type added
            // elsewhere appears only when the page is built again, and the person and company
            // editors query separately.
            leDefaultDocTypePerson.Properties.DataSource = new XPQuery<CustomerIdDocumentType>(UnitOfWork).ToList();
            // Gid becomes EditValue and so is what the bound Guid? property receives; Descrip is
            // only displayed.
            leDefaultDocTypePerson.Properties.ValueMember = "Gid";
            leDefaultDocTypePerson.Properties.DisplayMember = "Descrip";
            leDefaultTaxTypePerson.Properties.DataSource = new XPQuery<CustomerTaxType>(UnitOfWork).ToList();
            leDefaultTaxTypePerson.Properties.ValueMember = "Gid";
            leDefaultTaxTypePerson.Properties.DisplayMember = "Descrip";
            leDefaultDocTypeCompany.Properties.DataSource = new XPQuery<CustomerIdDocumentType>(UnitOfWork).ToList();
            leDefaultDocTypeCompany.Properties.ValueMember = "Gid";
            leDefaultDocTypeCompany.Properties.DisplayMember = "Descrip";
            leDefaultTaxTypeCompany.Properties.DataSource = new XPQuery<CustomerTaxType>(UnitOfWork).ToList();
            leDefaultTaxTypeCompany.Properties.ValueMember = "Gid";
            leDefaultTaxTypeCompany.Properties.DisplayMember = "Descrip";
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            leDefaultDocTypePerson.DataBindings.Add("EditValue", _vm, "DefaultDocTypePerson", true, DataSourceUpdateMode.OnPropertyChanged);
            // formattingEnabled is true for the lookups so the binding converts between EditValue
            // and the nullable Guid, and a null setting leaves the lookup with no row selected.
            leDefaultTaxTypePerson.DataBindings.Add("EditValue", _vm, "DefaultTaxTypePerson", true, DataSourceUpdateMode.OnPropertyChanged);
            leDefaultDocTypeCompany.DataBindings.Add("EditValue", _vm, "DefaultDocTypeCompany", true, DataSourceUpdateMode.OnPropertyChanged);
            leDefaultTaxTypeCompany.DataBindings.Add("EditValue", _vm, "DefaultTaxTypeCompany", true, DataSourceUpdateMode.OnPropertyChanged);
            ckHideInfo.DataBindings.Add("EditValue", _vm, "HideInfo", false, DataSourceUpdateMode.OnPropertyChanged);
            ckShowClientId.DataBindings.Add("EditValue", _vm, "ShowClientId", false, DataSourceUpdateMode.OnPropertyChanged);
            ckRequireProvince.DataBindings.Add("EditValue", _vm, "RequireProvince", false, DataSourceUpdateMode.OnPropertyChanged);
            ckRequirePostalCode.DataBindings.Add("EditValue", _vm, "RequirePostalCode", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
