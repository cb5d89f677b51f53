/*
 * Adds one int, codigoDetalleTransaccion, to a detail line.
 */
namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Bolivia
{
    public class DetalleFacturaCompraVentaNC : DetalleFacturaCompraVenta
    {
        public int codigoDetalleTransaccion { get; set; }
    }
}
