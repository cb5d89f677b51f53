using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.Popups
{
    /// <summary>
    /// Colombia RUA: logs in to the e-invoicing service of the configured environment (the
    /// business ConnectClarisa, which keeps the token it returns as a system setting) and shows
    /// the service's answer.
    /// </summary>
    public partial class ConnectClarisa : BaseForm
    {
        private readonly AppSession _appSession;

        public ConnectClarisa(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var res = new Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface.ConnectClarisa(_appSession).connectToClarisa();
                memoRespuesta.Text = string.Format("{0}{1}{2}{1}{3}", res.success ? "Conectado" : "No conectado", Environment.NewLine, res.titleResponse, res.textResponse);
            }
            catch (Exception ex)
            {
                memoRespuesta.Text = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
