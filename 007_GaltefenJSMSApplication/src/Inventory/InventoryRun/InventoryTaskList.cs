using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>
    /// The inventory runs (counting tasks).
    /// </summary>
    public partial class InventoryTaskList : BaseForm
    {
        private readonly AppSession _appSession;

        public InventoryTaskList(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }
    }
}
