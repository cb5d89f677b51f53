using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InterStoreTransfer
{
    /// <summary>
    /// The store transfers log.
    /// </summary>
    public partial class StoreTransfersListForm : BaseForm
    {
        private readonly AppSession _appSession;

        public StoreTransfersListForm(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }
    }
}
