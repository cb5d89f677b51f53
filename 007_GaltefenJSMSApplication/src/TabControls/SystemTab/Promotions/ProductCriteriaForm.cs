using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Helpers.Filters.Products;
using Galtefen.JSMS.Business.Model.Store.Promotions;

namespace Galtefen.JSMS.Application.TabControls.SystemTab.Promotions
{
    /// <summary>
    /// The products a promotion filter takes.
    /// </summary>
    public partial class ProductCriteriaForm : BaseForm
    {
        private readonly ProductFilterCriteria _criteria;
        private readonly IAppSession _appSession;
        private readonly Promotion _promotion;

        public ProductCriteriaForm(ProductFilterCriteria criteria, IAppSession appSession, Promotion promotion = null)
        {
            _criteria = criteria;
            _appSession = appSession;
            _promotion = promotion;
            InitializeComponent();
        }
    }
}
