using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.FiscalDocuments;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// Fiscal document numbering page: the CharmInvoiceFiscalDocumentNumbering rows in an editable grid.
    /// </summary>
    public partial class FiscalDocumentNumberingPropertyPage : BaseSystemSettingPropertyPage
    {
        public FiscalDocumentNumberingPropertyPage(IAppSession appSession) : base(appSession)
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
            var item = new CharmInvoiceFiscalDocumentNumbering(UnitOfWork);
            xpcItems.Add(item);
            gvItems.FocusedRowHandle = gvItems.RowCount - 1;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is CharmInvoiceFiscalDocumentNumbering item)
            {
                xpcItems.Remove(item);
                item.Delete();
            }
        }
    }
}
