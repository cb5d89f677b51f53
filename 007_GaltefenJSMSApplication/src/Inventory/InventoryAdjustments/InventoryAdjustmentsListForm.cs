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
    /// The inventory adjustments.
    /// </summary>
    public partial class InventoryAdjustmentsListForm : BaseForm
    {
        private readonly AppSession _appSession;

        public InventoryAdjustmentsListForm(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }
    }
}
