/*
 * Holds the document grand total set by the Totales builder method.
 */
using System.Xml.Serialization;

namespace conectorfelv2
{
    internal class  Totales{
        public double GranTotal {get; set;}
    }
}
