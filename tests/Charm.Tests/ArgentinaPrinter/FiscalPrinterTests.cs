/*
 * Drives the RG3561 fiscal printer library over TCP against a FiscalPrinterServer on loopback.
 * xUnit builds a new instance of the class for each test, so each test gets its own server,
 * printer object and log file. The constructor picks a free port, starts the server on it, sets
 * the log path and the two timeouts, and then connects. PrintTicket issues a fixed sequence of
 * commands: open, two items, discount, subtotal, payment, close. The tests then check document
 * numbers, Z reports, decimal culture handling and the exceptions the library raises.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using FiscalPrinterAr;
using solrorix.argentina;
using Xunit;
using P = solrorix.argentina.DalralorImpresoraFiscalRG3561;

namespace Charm.Tests.ArgentinaPrinter
{
    /// <summary>
    /// The RG3561 printer library (011) against the printer stand-in (stubs/FiscalPrinterAr),
    /// started on a free port of 127.0.0.1 for each test.
    /// </summary>
    public class FiscalPrinterTests : IDisposable
    {
        /// <summary>
        /// A fresh server per test means counters such as the document number and the Z number
        /// start over in every test.
        /// </summary>
        private readonly FiscalPrinterServer server;
        private readonly P printer = new P();
        /// <summary>
        /// GetTempFileName creates an empty file right away, which is why Dispose deletes it.
        /// </summary>
        private readonly string log = Path.GetTempFileName();

        public FiscalPrinterTests()
        {
            // Binding to port 0 makes the operating system choose a free port. Stopping the
            // listener releases the port so the server can bind to it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new FiscalPrinterServer(port);
            // The log path and both timeouts are set before conectar, so they are in place for the
            // connection itself.
            printer.archivoRegistro(log);
            printer.establecerTiempoDeEspera(5000);
            printer.establecerTiempoDeEsperaLecturaEscritura(5000);
            printer.conectar("127.0.0.1", port);
        }

        public void Dispose()
        {
            // Only the server and the log file are released here; the printer object is not closed
            // by this method.
            server.Dispose();
            File.Delete(log);
        }

        private void Item(string descripcion, double cantidad, double precio)
        {
            // Every item is taxed GRAVADO at 21 with MODO_PRECIO_TOTAL, so the prices are gross
            // and include the tax. That is why the tests expect an IVA of total - total / 1.21,
            // which is 86.78 on 500.
            printer.ImprimirItem(descripcion, cantidad, precio, P.CondicionesIVA.GRAVADO, 21, P.ModosDeMonto.MODO_SUMA_MONTO,
                P.ModosDeImpuestosInternos.II_FIJO_MONTO, 0, P.ModosDeDisplay.DISPLAY_NO, P.ModosDePrecio.MODO_PRECIO_TOTAL,
                1, "", descripcion, P.UnidadesMedida.UNIDAD);
        }

        /// <summary>Two items (3 x 100 and 1 x 250), a discount of 50 on the second, paid in cash: 500.</summary>
        private P.RespuestaCerrarDocumento PrintTicket(out int opened)
        {
            // The number is read when the document is opened, so the tests can compare it with the
            // number CerrarDocumento reports.
            opened = printer.AbrirDocumento(P.TiposComprobante.TIQUE_FACTURA_B).getNumeroComprobante();
            Item("ITEM 1", 3, 100);
            Item("ITEM 2", 1, 250);
            // The discount follows ITEM 2, so the subtotal is 3 x 100 + 250 - 50 = 500.
            printer.ImprimirDescuentoItem("Descuento", 50, P.ModosDeDisplay.DISPLAY_NO, P.ModosDePrecio.MODO_PRECIO_TOTAL);
            var subtotal = printer.ConsultarSubtotal(P.ImpresionSubtotal.NO_IMPRIME_SUBTOTAL, P.ModosDeDisplay.DISPLAY_NO);
            // The third argument is the number of decimal places compared, not a tolerance.
            Assert.Equal(500, subtotal.getSubtotal(), 2);
            Assert.Equal(500 - 500 / 1.21, subtotal.getMontoIVA(), 2);
            // Paying exactly the subtotal must leave a balance of 0 before the document is closed.
            var pago = printer.ImprimirPago("Efectivo", 500, P.ModosDePago.PAGAR, P.ModosDeDisplay.DISPLAY_NO, "", P.TiposPago.EFECTIVO, 0, "", "");
            Assert.Equal(0, pago.getSaldo(), 2);
            return printer.CerrarDocumento(0, "");
        }

        [Fact]
        public void Ticket_with_items_discount_and_payment_is_closed_and_its_number_read_back()
        {
            int processed = 0;
            // PrintTicket sends seven commands and ConsultarEstado sends an eighth, so at least
            // eight events are expected.
            printer.eventoComandoProcesado += () => processed++;

            var closed = PrintTicket(out int opened);

            Assert.Equal(opened, closed.getNumeroComprobante());
            var status = printer.ConsultarEstado(P.TiposComprobante.TIQUE_FACTURA_B);
            Assert.Equal(closed.getNumeroComprobante(), status.getNumeroUltimoComprobante());
            Assert.Equal(1, status.getCantidadEmitidos());
            Assert.Equal(P.EstadosFiscales.EN_JORNADA_FISCAL, status.getEstadoInterno());
            // The next document opened gets the number after the closed one. It is left open, and
            // the per-test server is discarded.
            Assert.Equal(opened + 1, printer.AbrirDocumento(P.TiposComprobante.TIQUE_FACTURA_B).getNumeroComprobante());
            Assert.True(processed >= 8);
        }

        [Fact]
        public void Z_report_closes_the_day_with_its_totals()
        {
            PrintTicket(out _);

            var z = printer.CerrarJornadaFiscal(P.TipoReporte.REPORTE_Z);

            Assert.Equal(P.TipoReporte.REPORTE_Z, z.getReporte());
            // On a fresh server the first Z is number 1. It covers the single ticket: 500 in total
            // and 500 / 1.21 ≈ 413.22 taxed net.
            Assert.Equal(1, z.Z.getNumero());
            Assert.Equal(1, z.Z.getDF_CantidadEmitidos());
            Assert.Equal(500, z.Z.getDF_Total(), 2);
            Assert.Equal(500 / 1.21, z.Z.getDF_TotalGravado(), 2);
            Assert.Equal(DateTime.Today, z.Z.getFecha());
            // After the Z the state goes back to the start of a fiscal day.
            Assert.Equal(P.EstadosFiscales.INICIO_JORNADA_FISCAL, printer.ConsultarEstado(P.TiposComprobante.NO_DOCUMENTO).getEstadoInterno());
            // A second Z with no documents since the first gets number 2 and counts zero
            // documents.
            var next = printer.CerrarJornadaFiscal(P.TipoReporte.REPORTE_Z);
            Assert.Equal(2, next.Z.getNumero());
            Assert.Equal(0, next.Z.getDF_CantidadEmitidos());
        }

        [Fact]
        public void Fractional_quantity_is_priced_the_same_under_a_comma_decimal_culture()
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // es-AR uses a comma as the decimal separator. The subtotal must still be 1.5 x 100 =
            // 150.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("es-AR");
            try
            {
                printer.AbrirDocumento(P.TiposComprobante.TIQUE_FACTURA_B);
                Item("ITEM 1", 1.5, 100);
                var subtotal = printer.ConsultarSubtotal(P.ImpresionSubtotal.NO_IMPRIME_SUBTOTAL, P.ModosDeDisplay.DISPLAY_NO);
                Assert.Equal(150, subtotal.getSubtotal(), 2);
            }
            finally
            {
                // The culture is restored in finally so later code on the same thread keeps the
                // previous culture, even when an assertion fails.
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Working_memory_totals_are_read_the_same_under_a_comma_decimal_culture()
        {
            PrintTicket(out _);
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("es-AR");
            try
            {
                // the printer answers the IVA of the ticket as "86.78"
                var totals = printer.ConsultarAcumuladosMemoriaDeTrabajo();
                Assert.Equal(P.TiposDeRegistroInforme.REGISTRO_DETALLADO_DF, totals.getRegistro());
                Assert.Equal(500 - 500 / 1.21, totals.RegDF.getTotalIVA(), 2);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Command_out_of_order_ends_in_DalralorException()
        {
            // ImprimirItem with no open document is refused, and the library raises its exception.
            var e = Assert.Throws<DalralorException>(() => Item("SIN DOCUMENTO", 1, 10));

            // The message carries the state error name first and the refused command in
            // parentheses.
            Assert.Contains("No hay un documento abierto (ImprimirItem)", e.getMessage());
            Assert.StartsWith("ComandoInvalidoParaEstadoActual", e.getMessage());
            Assert.True(printer.ObtenerUltimoEstadoFiscal().getErrorEstado());
        }

        [Fact]
        public void Refused_parameter_is_named_in_the_exception()
        {
            printer.AbrirDocumento(P.TiposComprobante.TIQUE_FACTURA_B);

            // A quantity of 0 is out of range for an open document.
            var e = Assert.Throws<DalralorException>(() => Item("ITEM 1", 0, 100));

            Assert.Contains("Cantidad: Valor fuera de rango (ImprimirItem)", e.getMessage());
            Assert.True(printer.ObtenerUltimoEstadoFiscal().getErrorParametro());
        }

        [Fact]
        public void ArPrinter_connects_again_on_the_next_call_after_a_failed_connect()
        {
            // The port of a listener that has just been stopped, so nothing is listening and
            // connecting fails.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int closed = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var ar = new Galtefen.Charm.PrinterInterface.Argentina.ArPrinter { IpAddress = "127.0.0.1", Port = closed };
            // The first GetStatus tries to connect to the dead port, and the failure surfaces as
            // the library's exception.
            Assert.Throws<DalralorException>(() => ar.GetStatus());

            // Only the port changes on the same object. The next call has to connect again instead
            // of keeping the failed state.
            ar.Port = server.Port;

            // Nothing has been printed on this test's server, so the count of documents issued is
            // "0".
            Assert.Equal("0", ar.GetStatus()["cantidadEmitidos"]);
        }
    }
}
