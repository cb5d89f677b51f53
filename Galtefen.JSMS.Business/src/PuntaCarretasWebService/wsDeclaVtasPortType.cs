/*
 * Declares a WCF service contract that uses XmlSerializer and has a single operation,
 * procesarAlta. It takes a procesarAltaRequest and answers a procesarAltaResponse, and is offered
 * both as a blocking call and as a Task to await.
 */
namespace Galtefen.JSMS.Business.PuntaCarretasWebService
{
    /// <summary>
    /// The mall's sales declaration service contract, which the generated client wsDeclaVtasPortTypeClient implements.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    public interface wsDeclaVtasPortType
    {
        /// <summary>
        /// The request carries an empty SOAP action, and the reply action is the wildcard "*".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        procesarAltaResponse procesarAlta(procesarAltaRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<procesarAltaResponse> procesarAltaAsync(procesarAltaRequest request);
    }
}
