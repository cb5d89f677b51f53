/*
 * Exception for device errors that holds an error code, a source and a message; getMessage joins
 * all three with newlines when a code is set, and otherwise returns only the message.
 */
using System;

namespace solrorix.argentina {
    public class DalralorException : Exception
    {
        private String errorCode = "Desconocido";
        private String source    = "Desconocido";
        private String msg       = "Desconocido";
        /// <summary>
        /// Keeps the Desconocido defaults, so getMessage returns three Desconocido lines.
        /// </summary>
        public DalralorException()
          : base()
        {
                    
        }
        public DalralorException(String msg)
          : base(msg)
          {
            errorCode = null;
            source    = null;
            this.msg  = msg;
          }

          public DalralorException(String errorCode, String source, String msg)
          : base(msg)
          {
            this.errorCode = errorCode;
            this.source    = source;
            this.msg       = msg;
          }
          public string getMessage() {
            
          if (errorCode != null) {
            String LN = Environment.NewLine;
            return errorCode + LN + source + LN + msg;
          }
          else
            return msg;
        }
        public string getErrorCode() {
            return errorCode;
        }
    }
}
