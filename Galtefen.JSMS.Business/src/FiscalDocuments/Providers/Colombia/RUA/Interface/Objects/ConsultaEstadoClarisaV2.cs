/*
 * JSON shapes for the second form of the Clarisa status query. Unlike ConsultaEstadoClarisa, the
 * request adds tipoDocumento and uses numeroDocumento. The reply data carries only a boolean
 * result and a uuid.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface.Objects {
    public class ConsultaEstadoClarisaV2 {

        /// <summary>
        /// Serialized as the request body. The property names are the JSON keys.
        /// </summary>
        public class Estado {
            public string nit { get; set; }
            public string tipoDocumento { get; set; }
            public string numeroDocumento { get; set; }
        }

        /// <summary>
        /// Data holds result and uuid instead of the cufe, estado and number that
        /// ConsultaEstadoClarisa.Data has.
        /// </summary>
        public class Data {
            public bool result { get; set; }
            public string uuid { get; set; }

        }

        public class Error {
            public string codError { get; set; }
            public string errorMessage { get; set; }
        }

        public class Errores {
            public int totalErrores { get; set; }
            public IList<Error> errores { get; set; }
        }

        /// <summary>
        /// A missing boolean success in the JSON stays false after deserialization, so callers
        /// cannot tell it apart from an explicit false.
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
