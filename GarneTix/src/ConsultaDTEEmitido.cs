using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

// Client proxy of the web service that reports the state of an issued DTE, as Alrevan's
// consultaDTEEmitido calls it: a Timeout and the consultaEmitido operation, whose document type
// and folio are passed by reference. The service's address is set through Url.
namespace GarneTix.ConsultaDTEEmitido
{
    [WebServiceBinding(Name = "ConsultaDTEServiceSoapBinding", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class ConsultaDTEService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string consultaEmitido(string rutEmisor, string dvEmisor, ref string tipoDTE, ref string folio)
        {
            object[] results = Invoke("consultaEmitido", new object[] { rutEmisor, dvEmisor, tipoDTE, folio });
            tipoDTE = (string)results[1];
            folio = (string)results[2];
            return (string)results[0];
        }
    }
}
