// The types of SICFE's emitter service (the web-service proxies BasicHttpBinding_ISICFEEmisor and
// BasicHttpBinding_ISICFEEmisorSinValidar) that their generated code names and that stood nowhere, written
// from the proxies: each operation's Completed event (its handler and arguments, whose Result is the
// operation's answer) and the answers that no caller reads yet, which SICFERespuesta's XmlInclude list names
// as its derived types (Codigo and Descripcion are all that is read from them).
namespace Galtefen.JSMS.Business.SICFE_pro {

    /// <summary>The arguments of an operation's Completed event: its answer, once the call ended without error.</summary>
    public abstract class SICFECompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// Holds the values handed over when the call ends, of which only element 0 is ever read,
        /// as the answer. The reference is stored as given, not copied, so Result later sees
        /// whatever the array holds then.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly can build these arguments, and a handler outside
        /// it only reads them. exception, cancelled and userState go to the base class, which
        /// exposes them as Error, Cancelled and UserState.
        /// </summary>
        internal SICFECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Nothing is checked here, so a null or too short array shows up only when Result is
            // read.
            this.results = results;
        }

        /// <summary>
        /// The typed answer of the operation. For example, an EnvioCFE call that ended normally
        /// yields its SICFERespuestaEnvioCFE here, while one that failed or was cancelled throws
        /// instead of returning. A handler that reads Error and Cancelled first can therefore avoid
        /// the throw.
        /// </summary>
        public T Result {
            get {
                // Must come before the cast. When Error is set it throws a
                // TargetInvocationException with that error as InnerException, and when Cancelled
                // is true it throws InvalidOperationException. So results is touched only after a
                // successful call.
                this.RaiseExceptionIfNecessary();
                // Element 0 is cast to T. A null element returns null, an element of another type
                // throws InvalidCastException, and a null or empty array throws
                // NullReferenceException or IndexOutOfRangeException. Any further elements are
                // ignored.
                return ((T)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The signature a handler needs to subscribe to the EnvioCFE Completed event, where e.Result
    /// is a SICFERespuestaEnvioCFE. Each delegate and argument pair below has the same shape, with
    /// its own answer type.
    /// </summary>
    public delegate void EnvioCFECompletedEventHandler(object sender, EnvioCFECompletedEventArgs e);

    /// <summary>
    /// Fixes T to SICFERespuestaEnvioCFE. The constructor only forwards its four arguments, so all
    /// behavior, including the throw on error or cancel, comes from SICFECompletedEventArgs.
    /// </summary>
    public class EnvioCFECompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaEnvioCFE> {
        internal EnvioCFECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void EnvioCFEConReceptorCompletedEventHandler(object sender, EnvioCFEConReceptorCompletedEventArgs e);

    /// <summary>
    /// Has the same answer type as EnvioCFE, so code that reads one Result can read the other's.
    /// The two delegate types still differ and cannot be swapped.
    /// </summary>
    public class EnvioCFEConReceptorCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaEnvioCFE> {
        internal EnvioCFEConReceptorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ValidarEnvioCFECompletedEventHandler(object sender, ValidarEnvioCFECompletedEventArgs e);

    /// <summary>
    /// Also yields SICFERespuestaEnvioCFE, the third of the five operations here whose Result has
    /// that type.
    /// </summary>
    public class ValidarEnvioCFECompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaEnvioCFE> {
        internal ValidarEnvioCFECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void RechazarCFERecibidoCompletedEventHandler(object sender, RechazarCFERecibidoCompletedEventArgs e);

    /// <summary>
    /// Result is declared as the base SICFERespuesta itself rather than a derived answer, a type
    /// that eight operations here share.
    /// </summary>
    public class RechazarCFERecibidoCompletedEventArgs : SICFECompletedEventArgs<SICFERespuesta> {
        internal RechazarCFERecibidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void AceptarCFERecibidoCompletedEventHandler(object sender, AceptarCFERecibidoCompletedEventArgs e);

    /// <summary>
    /// The declared Result is SICFERespuesta, so only that base type's members are reachable
    /// without a further cast.
    /// </summary>
    public class AceptarCFERecibidoCompletedEventArgs : SICFECompletedEventArgs<SICFERespuesta> {
        internal AceptarCFERecibidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerPDFCompletedEventHandler(object sender, ObtenerPDFCompletedEventArgs e);

    /// <summary>
    /// Result is a SICFERespuestaBuffer, declared at the end of this namespace with an empty body,
    /// so what it exposes there comes from SICFERespuesta.
    /// </summary>
    public class ObtenerPDFCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaBuffer> {
        internal ObtenerPDFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerPDFSinProcesarCompletedEventHandler(object sender, ObtenerPDFSinProcesarCompletedEventArgs e);

    /// <summary>
    /// Shares SICFERespuestaBuffer with ObtenerPDF; the two differ only in their delegate and
    /// argument types.
    /// </summary>
    public class ObtenerPDFSinProcesarCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaBuffer> {
        internal ObtenerPDFSinProcesarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerXML_DGICompletedEventHandler(object sender, ObtenerXML_DGICompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaObtenerXML, one of the empty answer types declared at the bottom of
    /// this namespace.
    /// </summary>
    public class ObtenerXML_DGICompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaObtenerXML> {
        internal ObtenerXML_DGICompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerRecursosImpresionCompletedEventHandler(object sender, ObtenerRecursosImpresionCompletedEventArgs e);

    /// <summary>
    /// Its answer type, RespuestaObtenerRecursosImpresion, carries the same XmlType namespace as
    /// the other answers, and the XmlSerializer uses that namespace when mapping the element's
    /// type.
    /// </summary>
    public class ObtenerRecursosImpresionCompletedEventArgs : SICFECompletedEventArgs<RespuestaObtenerRecursosImpresion> {
        internal ObtenerRecursosImpresionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ReimprimirCompletedEventHandler(object sender, ReimprimirCompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaReimpresion. Reading it after a cancelled call throws
    /// InvalidOperationException rather than returning null.
    /// </summary>
    public class ReimprimirCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaReimpresion> {
        internal ReimprimirCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerCFEsRecibidosCompletedEventHandler(object sender, ObtenerCFEsRecibidosCompletedEventArgs e);

    /// <summary>
    /// RespuestaObtenerCFEsRecibidos is a different type from the extended variant's answer, so the
    /// two handlers cannot share one argument type.
    /// </summary>
    public class ObtenerCFEsRecibidosCompletedEventArgs : SICFECompletedEventArgs<RespuestaObtenerCFEsRecibidos> {
        internal ObtenerCFEsRecibidosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ActualizarReceptoresNoElectronicosCompletedEventHandler(object sender, ActualizarReceptoresNoElectronicosCompletedEventArgs e);

    /// <summary>
    /// Answers the base SICFERespuesta, whereas ObtenerReceptoresNoElectronicos just below has an
    /// answer type of its own.
    /// </summary>
    public class ActualizarReceptoresNoElectronicosCompletedEventArgs : SICFECompletedEventArgs<SICFERespuesta> {
        internal ActualizarReceptoresNoElectronicosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerReceptoresNoElectronicosCompletedEventHandler(object sender, ObtenerReceptoresNoElectronicosCompletedEventArgs e);

    /// <summary>
    /// Result is RespuestaObtenerReceptoresNoElectronicos, an empty subclass of SICFERespuesta
    /// declared at the bottom of this namespace.
    /// </summary>
    public class ObtenerReceptoresNoElectronicosCompletedEventArgs : SICFECompletedEventArgs<RespuestaObtenerReceptoresNoElectronicos> {
        internal ObtenerReceptoresNoElectronicosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerCFEsRecibidosExtendidoCompletedEventHandler(object sender, ObtenerCFEsRecibidosExtendidoCompletedEventArgs e);

    /// <summary>
    /// RespuestaObtenerCFEsRecibidosExtendido is an empty subclass of SICFERespuesta like
    /// RespuestaObtenerCFEsRecibidos, yet a separate type to the compiler and to the serializer.
    /// </summary>
    public class ObtenerCFEsRecibidosExtendidoCompletedEventArgs : SICFECompletedEventArgs<RespuestaObtenerCFEsRecibidosExtendido> {
        internal ObtenerCFEsRecibidosExtendidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ConfirmarCFECompletedEventHandler(object sender, ConfirmarCFECompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaEnvioCFE, not the base type that ConfirmarCFERecibido further down
    /// answers, despite the similar names.
    /// </summary>
    public class ConfirmarCFECompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaEnvioCFE> {
        internal ConfirmarCFECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ReservarNroCompletedEventHandler(object sender, ReservarNroCompletedEventArgs e);

    /// <summary>
    /// The answer type is also named ReservarNro, so inside this namespace the bare name means that
    /// answer class.
    /// </summary>
    public class ReservarNroCompletedEventArgs : SICFECompletedEventArgs<ReservarNro> {
        internal ReservarNroCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void PingSICFEEmisorCompletedEventHandler(object sender, PingSICFEEmisorCompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaPing. When the call failed, reading it throws a
    /// TargetInvocationException whose InnerException holds the original error.
    /// </summary>
    public class PingSICFEEmisorCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaPing> {
        internal PingSICFEEmisorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void AnularRangoCompletedEventHandler(object sender, AnularRangoCompletedEventArgs e);

    /// <summary>
    /// Shares both its base and its Result type, SICFERespuesta, with AnularNumeracion below; only
    /// the class names differ.
    /// </summary>
    public class AnularRangoCompletedEventArgs : SICFECompletedEventArgs<SICFERespuesta> {
        internal AnularRangoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void AnularNumeracionCompletedEventHandler(object sender, AnularNumeracionCompletedEventArgs e);

    /// <summary>
    /// Also declared as the base SICFERespuesta.
    /// </summary>
    public class AnularNumeracionCompletedEventArgs : SICFECompletedEventArgs<SICFERespuesta> {
        internal AnularNumeracionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerEstadoCFECompletedEventHandler(object sender, ObtenerEstadoCFECompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaEstadoCFE, cast again from results[0] on each read, with no caching.
    /// </summary>
    public class ObtenerEstadoCFECompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaEstadoCFE> {
        internal ObtenerEstadoCFECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerCAECompletedEventHandler(object sender, ObtenerCAECompletedEventArgs e);

    /// <summary>
    /// Result is RespuestaObtenerCAE, whereas AgregarCAE further down answers only SICFERespuesta.
    /// </summary>
    public class ObtenerCAECompletedEventArgs : SICFECompletedEventArgs<RespuestaObtenerCAE> {
        internal ObtenerCAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerTemplatesImpresionCompletedEventHandler(object sender, ObtenerTemplatesImpresionCompletedEventArgs e);

    /// <summary>
    /// Result is ObtenerTemplateImpresionRespuesta, whose name is singular and ordered differently
    /// from the operation ObtenerTemplatesImpresion, so search for the two separately.
    /// </summary>
    public class ObtenerTemplatesImpresionCompletedEventArgs : SICFECompletedEventArgs<ObtenerTemplateImpresionRespuesta> {
        internal ObtenerTemplatesImpresionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ConsolidarComprobantesCompletedEventHandler(object sender, ConsolidarComprobantesCompletedEventArgs e);

    /// <summary>
    /// Result is SicfeRespuestaConsolidar, with lower-case letters after the S unlike the other
    /// answer types. C# names are case-sensitive, so that exact casing is required.
    /// </summary>
    public class ConsolidarComprobantesCompletedEventArgs : SICFECompletedEventArgs<SicfeRespuestaConsolidar> {
        internal ConsolidarComprobantesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerProveedoresElectronicosCompletedEventHandler(object sender, ObtenerProveedoresElectronicosCompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaObtenerProveedoresElectronicos; the next operation has a parallel
    /// but separate answer type.
    /// </summary>
    public class ObtenerProveedoresElectronicosCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaObtenerProveedoresElectronicos> {
        internal ObtenerProveedoresElectronicosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerClientesElectronicosCompletedEventHandler(object sender, ObtenerClientesElectronicosCompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaObtenerClientesElectronicos.
    /// </summary>
    public class ObtenerClientesElectronicosCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaObtenerClientesElectronicos> {
        internal ObtenerClientesElectronicosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerVersionCompletedEventHandler(object sender, ObtenerVersionCompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaVersion. The userState given to the call comes back in UserState, so
    /// a caller with several calls in flight can match each answer to its request.
    /// </summary>
    public class ObtenerVersionCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaVersion> {
        internal ObtenerVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ConfirmarCFERecibidoCompletedEventHandler(object sender, ConfirmarCFERecibidoCompletedEventArgs e);

    /// <summary>
    /// Declared as the base SICFERespuesta, like DesconfirmarCFERecibido next.
    /// </summary>
    public class ConfirmarCFERecibidoCompletedEventArgs : SICFECompletedEventArgs<SICFERespuesta> {
        internal ConfirmarCFERecibidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void DesconfirmarCFERecibidoCompletedEventHandler(object sender, DesconfirmarCFERecibidoCompletedEventArgs e);

    public class DesconfirmarCFERecibidoCompletedEventArgs : SICFECompletedEventArgs<SICFERespuesta> {
        internal DesconfirmarCFERecibidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerInfoCertificadosCompletedEventHandler(object sender, ObtenerInfoCertificadosCompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaCertificados, whose name differs from the operation's, so search for
    /// the two separately.
    /// </summary>
    public class ObtenerInfoCertificadosCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaCertificados> {
        internal ObtenerInfoCertificadosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void EsEmisorReceptorElectronicoCompletedEventHandler(object sender, EsEmisorReceptorElectronicoCompletedEventArgs e);

    /// <summary>
    /// Result is an object of type SICFERespuestaEmisorReceptorElectronico, not a bool.
    /// </summary>
    public class EsEmisorReceptorElectronicoCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaEmisorReceptorElectronico> {
        internal EsEmisorReceptorElectronicoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerDatosDeEmisorReceptorCompletedEventHandler(object sender, ObtenerDatosDeEmisorReceptorCompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaDatosEmisorReceptor.
    /// </summary>
    public class ObtenerDatosDeEmisorReceptorCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaDatosEmisorReceptor> {
        internal ObtenerDatosDeEmisorReceptorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerCFEPorReferenciaCompletedEventHandler(object sender, ObtenerCFEPorReferenciaCompletedEventArgs e);

    /// <summary>
    /// Shares SICFERespuestaObtenerCFE with ObtenerCFEPorID below, so one routine can read either
    /// Result.
    /// </summary>
    public class ObtenerCFEPorReferenciaCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaObtenerCFE> {
        internal ObtenerCFEPorReferenciaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerCFEPorIDCompletedEventHandler(object sender, ObtenerCFEPorIDCompletedEventArgs e);

    public class ObtenerCFEPorIDCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaObtenerCFE> {
        internal ObtenerCFEPorIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void ObtenerCierreDeCajaCompletedEventHandler(object sender, ObtenerCierreDeCajaCompletedEventArgs e);

    /// <summary>
    /// Result is SICFERespuestaInformeCierreDeCaja.
    /// </summary>
    public class ObtenerCierreDeCajaCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaInformeCierreDeCaja> {
        internal ObtenerCierreDeCajaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void AgregarCAECompletedEventHandler(object sender, AgregarCAECompletedEventArgs e);

    /// <summary>
    /// Declared as the base SICFERespuesta, the eighth operation here to use it.
    /// </summary>
    public class AgregarCAECompletedEventArgs : SICFECompletedEventArgs<SICFERespuesta> {
        internal AgregarCAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    public delegate void EnvioCFESinFirmarCompletedEventHandler(object sender, EnvioCFESinFirmarCompletedEventArgs e);

    /// <summary>
    /// The last of the five operations answering SICFERespuestaEnvioCFE. Like every argument class
    /// here, it adds nothing beyond fixing T and a forwarding constructor.
    /// </summary>
    public class EnvioCFESinFirmarCompletedEventArgs : SICFECompletedEventArgs<SICFERespuestaEnvioCFE> {
        internal EnvioCFESinFirmarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class ObtenerTemplateImpresionRespuesta : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class ReservarNro : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class RespuestaObtenerCAE : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class RespuestaObtenerCFEsRecibidos : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class RespuestaObtenerCFEsRecibidosExtendido : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class RespuestaObtenerReceptoresNoElectronicos : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class RespuestaObtenerRecursosImpresion : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaBuffer : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaCertificados : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaDatosEmisorReceptor : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaEmisorReceptorElectronico : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaEstadoCFE : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaObtenerClientesElectronicos : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaObtenerProveedoresElectronicos : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaObtenerXML : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaPing : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaReimpresion : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaVersion : SICFERespuesta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SicfeRespuestaConsolidar : SICFERespuesta {
    }
}
