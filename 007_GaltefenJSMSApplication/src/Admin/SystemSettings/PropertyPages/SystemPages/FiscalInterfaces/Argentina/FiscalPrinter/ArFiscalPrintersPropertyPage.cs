using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.FiscalDocuments;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter
{
    /// <summary>
    /// Argentine fiscal printers page: the FiscalPrinter rows (name, address and port) in an editable grid.
    /// </summary>
    public partial class ArFiscalPrintersPropertyPage : BaseSystemSettingPropertyPage
    {
        public ArFiscalPrintersPropertyPage(IAppSession appSession) : base(appSession)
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
            var item = new Galtefen.JSMS.Business.Model.FiscalDocuments.FiscalPrinter(UnitOfWork);
            xpcItems.Add(item);
            gvItems.FocusedRowHandle = gvItems.RowCount - 1;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is Galtefen.JSMS.Business.Model.FiscalDocuments.FiscalPrinter item)
            {
                xpcItems.Remove(item);
                item.Delete();
            }
        }
    }
}
