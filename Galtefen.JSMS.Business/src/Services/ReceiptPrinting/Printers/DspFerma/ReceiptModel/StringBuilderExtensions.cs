/*
 * Writes one field line as ~name[ followed by every parameter, appended with no separator, then ];
 * AddField("X", 1, "a") gives ~X[1a].
 */
using System.Text;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel
{
    internal static class StringBuilderExtensions
    {

        internal static void AddField(this StringBuilder sb, string name, params object[] prms)
        {
            sb.Append("~" + name + "[");
            foreach (var c in prms)
            {
              sb.Append(c);
            }
            sb.AppendLine("]");
        }
    }
}
