using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.Popups.Ultra
{
    /// <summary>
    /// The exchange rates (tipo de cambio) of the active foreign currencies: each rate is edited in
    /// the grid and Guardar commits them (the rate's saving records its history).
    /// </summary>
    public partial class TipoDeCambioPanel : BaseForm
    {
        private readonly UnitOfWork _uow;

        public TipoDeCambioPanel()
        {
            InitializeComponent();
            _uow = ((AppSession)ServiceLocator.Resolve<IAppSession>()).BeginUnitOfWork();
            gcTipos.DataSource = _uow.Query<ForeignCurrencyPaymentExchangeRate>().Where(r => r.Active).ToList();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            gvTipos.CloseEditor();
            _uow.CommitChanges();
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _uow.Dispose();
            base.OnFormClosed(e);
        }
    }
}
