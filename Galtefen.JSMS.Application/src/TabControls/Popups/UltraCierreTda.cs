/*
 * A date picker that defaults to today supplies the closing date to four actions. The Arqueo
 * button opens a modal dialog with the full picked DateTime. The other three buttons pass the
 * picked date's midnight value, as a string, to an interface object and show the text it returns.
 * Of those, the sales and payment-method buttons treat an empty string as success. The global
 * invoice and sales buttons start disabled in the designer.
 */
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.TabControls.Popups.Ultra;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra;
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.Popups
{
    public partial class
        UltraCierreTda :
        BaseForm
    {
        private AppSession _appSession;
        DevExpress.Xpo.UnitOfWork _uow;

        public UltraCierreTda(AppSession appSession)
        {
            _appSession = appSession;
            _uow = appSession.BeginUnitOfWork();
            InitializeComponent();
            this.FormClosed += (s, args) => _uow.Dispose();
            this.txtFechaCierre.Value = DateTime.Today;
        }

        private void BtnArqueo_Click(object sender, EventArgs e)
        {
            Arqueo arb = new Arqueo(_appSession, this.txtFechaCierre.Value);
            arb.ShowDialog(this);
        }

        private void BtnFacturaGlobal_Click(object sender, EventArgs e)
        {
            FacturaGlobal fg = new FacturaGlobal(_appSession);
            // Whatever text RunInterface returns is shown as it is, even an empty one.
            XtraMessageBox.Show(fg.RunInterface(this.txtFechaCierre.Value.Date.ToString()));
        }


        private void BtnVentas_Click(object sender, EventArgs e)
        {
            VentasInterface   ifok = new VentasInterface(_appSession);
            string result = ifok.RunInterface(this.txtFechaCierre.Value.Date.ToString());
            // Any non-empty result is taken as the message to show, and the method returns before
            // the success notice.
            if (result != "")
            {
                XtraMessageBox.Show(result);
                return;
            }
            XtraMessageBox.Show("Ventas enviadas correctamente.");
        }

        private void BtnFormasPago_Click(object sender, EventArgs e)
        {
            CorteCajaInterface cif = new CorteCajaInterface(_appSession);
            string result = cif.RunInterface(this.txtFechaCierre.Value.Date.ToString());
            if (result != "")
            {
                XtraMessageBox.Show(result);
                return;
            }
            XtraMessageBox.Show("Formas de pago enviado correctamente.");
        }
    }
}
