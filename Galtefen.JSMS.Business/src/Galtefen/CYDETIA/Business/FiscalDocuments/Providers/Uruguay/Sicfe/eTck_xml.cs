// Writes the CFE that SicfeFiscalDocumentGeneratingService fills as the XML it sends to SICFE (written from its
// caller, Send2Sicfe): CFE_Adenda holding the DGI's CFE (namespace http://cfe.dgi.gub.uy, attribute version)
// with the document under the name the caller gives (eTck or eFact); each member that is set becomes an
// element of its name, in the order the classes declare them, a list one element per item; the reference
// line goes inside Referencia, and the addendum, when there is one, follows the CFE.
using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace Galtefen.CYDETIA.Business.FiscalDocuments.Providers.Uruguay.Sicfe
{
    public class eTck_xml
    {
        private static readonly XNamespace Cfe = "http://cfe.dgi.gub.uy";

        public XDocument CreateeTck(CFE_Adenda cfe, string tipoDocumento)
        {
            var documento = cfe.CFE.ETck;
            var cfeXml = new XElement(Cfe + "CFE", new XAttribute("version", cfe.CFE.Version),
                new XElement(Cfe + tipoDocumento,
                    Elemento("Encabezado", documento.Encabezado),
                    Elemento("Detalle", documento.Detalle),
                    documento.Referencia == null ? null : new XElement(Cfe + "Referencia", Elemento("Referencia", documento.Referencia))));
            return new XDocument(new XElement("CFE_Adenda", cfeXml, cfe.Adenda == null ? null : new XElement("Adenda", cfe.Adenda)));
        }

        private static XElement Elemento(string nombre, object valor)
        {
            if (valor == null)
                return null;
            if (valor is string texto)
                return new XElement(Cfe + nombre, texto);
            var elemento = new XElement(Cfe + nombre);
            foreach (var propiedad in valor.GetType().GetProperties())
            {
                var miembro = propiedad.GetValue(valor);
                if (miembro is IEnumerable lista && !(miembro is string))
                    elemento.Add(lista.Cast<object>().Select(item => Elemento(propiedad.Name, item)));
                else
                    elemento.Add(Elemento(propiedad.Name, miembro));
            }
            return elemento;
        }
    }
}
