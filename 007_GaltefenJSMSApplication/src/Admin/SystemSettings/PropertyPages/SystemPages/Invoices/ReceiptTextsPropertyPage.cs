using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Store;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices
{
    /// <summary>
    /// Invoice type receipt texts page: the InvoiceTypeReceiptText rows (six receipt lines by invoice type) in an editable grid.
    /// </summary>
    public partial class ReceiptTextsPropertyPage : BaseSystemSettingPropertyPage
    {
        public ReceiptTextsPropertyPage(IAppSession appSession) : base(appSession)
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
            var item = new InvoiceTypeReceiptText(UnitOfWork);
            xpcItems.Add(item);
            gvItems.FocusedRowHandle = gvItems.RowCount - 1;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is InvoiceTypeReceiptText item)
            {
                xpcItems.Remove(item);
                item.Delete();
            }
        }
    }
}
