using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages
{
    /// <summary>
    /// Base of the list pages: the rows of one XPO class in an editable grid with Add and Delete.
    /// Each page's designer gives the class (xpcItems.ObjectType) and the grid's columns.
    /// </summary>
    public partial class BaseListPropertyPage : BaseSystemSettingPropertyPage
    {
        public BaseListPropertyPage(IAppSession appSession) : base(appSession)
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
            var item = xpcItems.ObjectClassInfo.CreateNewObject(UnitOfWork);
            xpcItems.Add(item);
            gvItems.FocusedRowHandle = gvItems.RowCount - 1;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is PersistentBase item)
            {
                xpcItems.Remove(item);
                item.Delete();
            }
        }
    }
}
