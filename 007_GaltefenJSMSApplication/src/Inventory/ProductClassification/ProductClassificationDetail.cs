using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.ProductClassification
{
    /// <summary>
    /// One product classification.
    /// </summary>
    public partial class ProductClassificationDetail : BaseForm
    {
        public ProductClassificationDetail()
        {
            InitializeComponent();
        }

        public void NewDetail()
        {
        }

        public void LoadDetail(int id)
        {
        }
    }
}
