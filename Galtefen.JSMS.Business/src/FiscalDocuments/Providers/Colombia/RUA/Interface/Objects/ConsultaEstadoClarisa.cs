/*
 * JSON shapes for a Clarisa status query. Estado is the request body, which identifies a document
 * by nit and numeroDocumentoComercial. Response wraps the reply.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface.Objects {
    public class ConsultaEstadoClarisa {

        /// <summary>
        /// The property names are the JSON keys when Newtonsoft serializes this class, so renaming
        /// one changes what is sent.
        /// </summary>
        public class Estado {
            public string nit { get; set; }
            public string numeroDocumentoComercial { get; set; }
        }

        public class Data {
            public string cufe { get; set; }
            public string estado { get; set; }
            public string numeroDocumentoComercial { get; set; }
        }

        public class Error {
            public string codError { get; set; }
            public string errorMessage { get; set; }
        }

        /// <summary>
        /// Holds totalErrores and the list of individual errors. Each Error pairs a codError with
        /// its errorMessage.
        /// </summary>
        public class Errores {
            public int totalErrores { get; set; }
            public IList<Error> errores { get; set; }
        }

        /// <summary>
        /// Response uses the same envelope as the other Clarisa replies. Its data is filled with
        /// the document's cufe and estado, and errores is the error envelope.
        /// </summary>
        public class Response {
            public bool success { get; set; }
            public string titleResponse { get; set; }
            public string textResponse { get; set; }
            public string lastAction { get; set; }
            public Data data { get; set; }
            public Errores errores { get; set; }
        }

    }
}
