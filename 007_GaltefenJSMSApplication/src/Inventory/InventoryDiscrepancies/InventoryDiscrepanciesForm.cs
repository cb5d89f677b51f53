using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryDiscrepancies
{
    /// <summary>
    /// Inventory audit discrepancies.
    /// </summary>
    public partial class InventoryDiscrepanciesForm : BaseForm
    {
        private readonly AppSession _appSession;

        public InventoryDiscrepanciesForm(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }
    }
}
