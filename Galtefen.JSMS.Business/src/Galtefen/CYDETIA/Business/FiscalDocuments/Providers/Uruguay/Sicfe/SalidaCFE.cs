// SICFE's answer to a CFE sent, as SicfeFiscalDocumentGeneratingService keeps it whichever environment's proxy
// answered (written from what it copies and reads): the CFE's id (series and number given by SICFE), the CAE
// (authorisation number, its number range and expiry), the QR link and image, the hash and the signed XML.
using System;

namespace Galtefen.CYDETIA.Business.FiscalDocuments.Providers.Uruguay.Sicfe
{
    public class SalidaCFE
    {
        public bool EsReceptorElectronico { get; set; }
        public idCFE IdCFE { get; set; }
        public string ImagenQR { get; set; }
        public string LinkQR { get; set; }
        public DatosCAE datosCAE { get; set; }
        public string hash { get; set; }
        public string xml { get; set; }

        public class idCFE
        {
            public int Numero { get; set; }
            public string Serie { get; set; }
            public int Tipo { get; set; }
            public int observado { get; set; }
            public string rucemisor { get; set; }
        }

        public class DatosCAE
        {
            public int? dnro { get; set; }
            public DateTime? fvto { get; set; }
            public int? hnro { get; set; }
            public decimal? nauto { get; set; }
        }
    }
}
