using System;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    /// <summary>
    /// Receipt printers page: the CharmReceiptPrinter rows in a grid; Edit (or a double click) opens CharmReceiptPrinterSettingsDetail on the focused printer.
    /// </summary>
    public partial class CharmReceiptPrintersPropertyPage : BaseListPropertyPage
    {
        public CharmReceiptPrintersPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The detail form edits the printer in place; its changes stay in the page's unit of work.
        /// </summary>
        private void sbEdit_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is CharmReceiptPrinter item)
            {
                using (var form = new CharmReceiptPrinterSettingsDetail(AppSession.settings, item))
                {
                    form.ShowDialog(this);
                }
                gcItems.RefreshDataSource();
            }
        }
    }
}
