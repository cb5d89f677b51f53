using System;

namespace GarneTix
{
    public partial class Alrevan
    {
        /// <summary>
        /// Asks for a new folio file (CAF) when none in pv\caf covers the folio. A CAF is
        /// requested and downloaded by the issuer at the SII's own site, which offers no service to
        /// fetch it from here, so this only logs the request and returns false: a new FoliosSII
        /// file has to be placed in pv\caf by hand.
        /// </summary>
        private bool ObtenerCAFDTE(string tipoDTE)
        {
            WriteLog("No hay CAF para Tipo DTE " + tipoDTE + " que cubra el folio; debe descargarse del SII a " + My.MySettingsProperty.Settings.rutaPuntoVenta + "\\caf");
            return false;
        }
    }
}
