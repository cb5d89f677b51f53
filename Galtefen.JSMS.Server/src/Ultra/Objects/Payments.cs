/*
 * One tender type entry from the payments endpoint, keyed by fiscal code and code joined with '-'.
 */
namespace Galtefen.JSMS.Server.Controllers.Ultra.Objects
{
    public class Payments
    {
        public string IdFormaPago { get; set; }
        public string FormaPago { get; set; }
        public string IdMoneda { get; set; }
        public string TipoPago { get; set; }
    }
}
