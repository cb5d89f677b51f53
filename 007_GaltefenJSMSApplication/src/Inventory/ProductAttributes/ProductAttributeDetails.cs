using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.ProductAttributes
{
    /// <summary>
    /// One product attribute and its options.
    /// </summary>
    public partial class ProductAttributeDetails : BaseForm
    {
        public ProductAttributeDetails()
        {
            InitializeComponent();
        }

        public void LoadDetail(int id)
        {
        }
    }
}
