using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryBatchMove
{
    /// <summary>
    /// Moves stock of many products from one location to others.
    /// </summary>
    public partial class InventoryBatchMoveForm : BaseForm
    {
        private readonly AppSession _appSession;

        public InventoryBatchMoveForm(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }
    }
}
