using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates
{
    /// <summary>
    /// Receipt templates page: the ReceiptReportTemplate rows (which report template prints which receipt) in an editable grid.
    /// </summary>
    public partial class ReceiptTemplatesPropertyPage : BaseSystemSettingPropertyPage
    {
        public ReceiptTemplatesPropertyPage(IAppSession appSession) : base(appSession)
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
            var item = new ReceiptReportTemplate(UnitOfWork);
            xpcItems.Add(item);
            gvItems.FocusedRowHandle = gvItems.RowCount - 1;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is ReceiptReportTemplate item)
            {
                xpcItems.Remove(item);
                item.Delete();
            }
        }
    }
}
