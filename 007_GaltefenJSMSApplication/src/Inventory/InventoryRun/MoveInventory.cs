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
    /// Moves a product's stock from one location to another.
    /// </summary>
    public partial class MoveInventory : BaseForm
    {
        private readonly AppSession _appSession;

        public MoveInventory(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }
    }
}
