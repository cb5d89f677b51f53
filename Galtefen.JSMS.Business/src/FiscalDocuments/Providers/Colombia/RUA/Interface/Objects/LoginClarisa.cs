/*
 * JSON shapes for the Clarisa login. ConnectClarisa serializes Usuario as the request body and
 * deserializes Response from both successful and error replies. It stores Data.token in system
 * settings when data is present.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface.Objects {
    public class LoginClarisa {
        public LoginClarisa() {
        }

        /// <summary>
        /// The key contrasenia is what the service receives, so renaming this property changes the
        /// login request.
        /// </summary>
        public class Usuario {
            public string usuario { get; set; }
            public string contrasenia { get; set; }
        }

        /// <summary>
        /// Data is present only on a successful login. It holds the token ConnectClarisa stores,
        /// the user name nested one level down, and the permission list.
        /// </summary>
        public class Data {
            public UserName usuario { get; set; }
            public string token { get; set; }
            public IList<string> permisos { get; set; }
            public class UserName {
                public string userName { get; set; }
            }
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
        /// Response is read from both success and error bodies, so data is null on failures and
        /// errores carries the error details.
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
