using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.ProductStatus
{
    /// <summary>
    /// Product status tools.
    /// </summary>
    public partial class ProductStatusForm : BaseForm
    {
        private readonly AppSession _appSession;

        public ProductStatusForm(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }
    }
}
