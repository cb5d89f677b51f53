using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.Locations
{
    /// <summary>
    /// The stock locations.
    /// </summary>
    public partial class ProductLocationList : BaseForm
    {
        private readonly AppSession _appSession;

        public ProductLocationList(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }
    }
}
