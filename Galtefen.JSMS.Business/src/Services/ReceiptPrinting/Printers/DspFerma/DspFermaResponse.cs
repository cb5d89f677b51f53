/*
 * Turns a printer's newline-separated reply into a result object through the static ParseFrom
 * factory, the only way to create one because the constructor is private; the raw reply is kept in
 * RawText.
 */
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma {
    public class DspFermaResponse {
        public string Message { get; private set; } = string.Empty;
        public bool Success { get; private set; }

        public string Nif { get; private set; } = string.Empty;
        public string RawText { get; private set; }

        private DspFermaResponse() {
        }

        public static DspFermaResponse ParseFrom(string source) {
            var result = new DspFermaResponse();
            result.RawText = source;
            // Null or blank input leaves Success false and Nif empty.
            if (string.IsNullOrWhiteSpace(source)) {
                result.Message = "Empty String Returned";

                return result;
            }

            // Dropping carriage returns lets CRLF and LF replies split alike, e.g.
            // "1\r\nOK\r\nNIF:123" yields "1", "OK", "NIF:123".
            source = source.Replace("\r", "");
            var fields = source.Split('\n').Select(s => s.Trim()).ToArray();
            if (fields.Length >= 1) {
                result.Success = fields[0] == "1";
            }

            if (fields.Length >= 2) {
                result.Message = fields[1];
            }

            if (result.Success && fields.Length >= 3) {
                // Every occurrence of "NIF:" is removed, not only a leading one.
                result.Nif = fields[2].Replace("NIF:", "");
            }

            return result;
        }
    }
}
