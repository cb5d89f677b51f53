using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    /// <summary>
    /// Receipt printers page: the CharmReceiptPrinter rows in a grid; Edit (or a double click) opens CharmReceiptPrinterSettingsDetail on the focused printer.
    /// </summary>
    public partial class CharmReceiptPrintersPropertyPage : BaseSystemSettingPropertyPage
    {
        public CharmReceiptPrintersPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The collection loads and edits its rows in the page's unit of work, which is saved (or
        /// dropped) when the page is left.
        /// </summary>
        private void xpcItems_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            e.Session = UnitOfWork;
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            var item = new CharmReceiptPrinter(UnitOfWork);
            xpcItems.Add(item);
            gvItems.FocusedRowHandle = gvItems.RowCount - 1;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is CharmReceiptPrinter item)
            {
                xpcItems.Remove(item);
                item.Delete();
            }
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
