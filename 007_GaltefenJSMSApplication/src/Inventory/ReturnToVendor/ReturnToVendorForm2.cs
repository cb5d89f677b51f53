using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application
{
    /// <summary>
    /// A return of goods to a vendor.
    /// </summary>
    public partial class ReturnToVendorForm2 : BaseForm
    {
        private readonly AppSession _appSession;

        public ReturnToVendorForm2(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }

        public void CreateNewReceiveOrder(int vendorId, int locationId, bool prefill)
        {
        }
    }
}
