using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.EcuadorAZUR;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.Popups
{
    /// <summary>
    /// Ecuador AZUR end of day: asks the e-invoicing status service about the posted invoices not
    /// yet validated (EcuadorAzurEstadosService), marks the accepted ones and lists the others with
    /// their status.
    /// </summary>
    public partial class AzurEndOfDay : BaseForm
    {
        private readonly AppSession _appSession;

        public AzurEndOfDay(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }

        private void btnValidar_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var pendientes = new EcuadorAzurEstadosService(_appSession).RunValidaEstados(out string err);
                if (!string.IsNullOrEmpty(err))
                {
                    XtraMessageBox.Show(err, Text);
                    return;
                }
                gcPendientes.DataSource = pendientes;
                lblResultado.Text = pendientes == null || pendientes.Rows.Count == 0
                    ? "Todas las facturas enviadas están validadas."
                    : string.Format("{0} factura(s) sin validar.", pendientes.Rows.Count);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
