using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryAdjustments
{
    /// <summary>
    /// One inventory adjustment.
    /// </summary>
    public partial class InventoryAdjustmentForm : BaseForm
    {
        private readonly AppSession _appSession;

        public InventoryAdjustmentForm(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }

        public void LoadExisting(int id)
        {
        }
    }
}
