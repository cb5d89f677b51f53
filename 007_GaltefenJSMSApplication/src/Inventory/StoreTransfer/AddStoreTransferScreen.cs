using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.StoreTransfer
{
    /// <summary>
    /// A transfer out to another store.
    /// </summary>
    public partial class AddStoreTransferScreen : BaseForm
    {
        private readonly AddStoreTransferScreenViewModel _vm;

        public AddStoreTransferScreen(AddStoreTransferScreenViewModel vm)
        {
            _vm = vm;
            InitializeComponent();
        }

        public void CreateNewStoreTransferOutOrder() => _vm.CreateNewStoreTransferOut();

        public void LoadExistingStoreTransferOutWithId(int id) => _vm.LoadExistingStoreTransferOutWithId(id);
    }
}
