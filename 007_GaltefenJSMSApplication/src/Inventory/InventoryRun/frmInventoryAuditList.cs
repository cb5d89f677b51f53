using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryRun
{
    /// <summary>
    /// The inventory audits.
    /// </summary>
    public partial class frmInventoryAuditList : BaseForm
    {
        private readonly AppSession _appSession;

        public frmInventoryAuditList(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }
    }
}
