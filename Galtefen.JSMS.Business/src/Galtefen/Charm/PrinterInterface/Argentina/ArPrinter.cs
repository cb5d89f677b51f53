/*
 * Drives one RG3561 fiscal printer through the vendor library, keeping a single lazily opened
 * handle in _p that every method shares. Most public methods call Connect on entry, so the first
 * call opens and configures the socket and later calls reuse it. The main path is PrintTicket: it
 * reads the POS number, rewrites the header and footer zone lines, optionally loads customer data,
 * opens the fiscal document, prints items with their discounts and then payments, and closes with
 * the requested copies, cancelling the open document on any failure. Other methods read status,
 * run the daily Z close, print non-fiscal text, and print fixed test receipts.
 */
using Galtefen.Charm.PrinterInterface.Argentina.Objects;
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.PrinterInterface.Argentina
{
    /// <summary>
    /// Wraps one RG3561 printer connection; every public entry point that can start a session
    /// calls Connect first, which reuses the open handle.
    /// </summary>
    public class ArPrinter
    {
        /// <summary>
        /// Read only inside Connect, so changing it after the first successful connect has no
        /// effect on the open handle.
        /// </summary>
        public string IpAddress { get; set; } = "127.0.0.1";
        /// <summary>
        /// When null, the one-argument conectar overload is used and the port is left to the
        /// library.
        /// </summary>
        public int? Port { get; set; }
        /// <summary>
        /// Null until Connect finishes; BeginNonFiscalDocument, PrintNonFiscalLine and
        /// CloseNonFiscalDocument use it directly, so they depend on an earlier call having set it.
        /// </summary>
        private solrorix.argentina.DalralorImpresoraFiscalRG3561 _p;

        public void Connect()
        {
            // The handle is kept only once a connect succeeds; later calls then return at once,
            // even if that connection has since dropped.
            if (_p is not null)
                return;

            // Setup runs on a local and is stored in _p only at the end, so if conectar, the
            // timeouts or the version query throw, _p stays null and the next Connect call starts
            // over.
            var p = new solrorix.argentina.DalralorImpresoraFiscalRG3561();
            if (Port is not null)
                p.conectar(IpAddress, Port.Value);
            else
                p.conectar(IpAddress);

            // Timeouts are in milliseconds: 20 s for the device to answer, 35 s for socket read
            // and write.
            p.establecerTiempoDeEspera(20000);
            p.establecerTiempoDeEsperaLecturaEscritura(35000);
            // The library writes its own command log to this fixed path on every connection.
            p.archivoRegistro(@"C:\charm\logs\arprint.log");
            // Version query makes a command round-trip to the printer right after connecting.
            p.ConsultarVersion();
            _p = p;
        }

        /// <summary>
        /// Flattens the printer status into string pairs; fields of the nested auxiliary status get
        /// the "estadoAuxiliar." prefix so both levels share one dictionary.
        /// </summary>
        public Dictionary<string, string> GetStatus()
        {
            Connect();
            var ret = new Dictionary<string, string>();
            // Every value is returned as a string, so callers get raw library formatting for
            // booleans and numbers.
            var status = _p.ConsultarEstado();
            // Keys are spelled exactly as written here, including "cantitadCancelados", and
            // callers must look them up by that spelling.
            ret["cantitadCancelados"] = status.getCantidadCancelados().ToString();
            ret["cantidadEmitidos"] = status.getCantidadEmitidos().ToString();
            ret["codigoComprobante"] = status.getCodigoComprobante().ToString();
            ret["comprobanteEnCurso"] = status.getComprobanteEnCurso().ToString();
            ret["estadoInterno"] = status.getEstadoInterno().ToString();
            ret["numeroUltimoComprobante"] = status.getNumeroUltimoComprobante().ToString();
            // Each auxiliary flag becomes its .NET ToString text, so a bool reads "True" or
            // "False".
            ret["estadoAuxiliar.cajeroActivo"] = status.EstadoAuxiliar.getCajeroActivo().ToString();
            ret["estadoAuxiliar.codigoBarrasAlmacenado"] = status.EstadoAuxiliar.getCodigoBarrasAlmacenado().ToString();
            ret["estadoAuxiliar.datosClienteAlmacenados"] = status.EstadoAuxiliar.getDatosClienteAlmacenados().ToString();
            ret["estadoAuxiliar.modoEntrenamiento"] = status.EstadoAuxiliar.getModoEntrenamiento().ToString();
            ret["estadoAuxiliar.memoriaAuditoriaCasiLlena"] = status.EstadoAuxiliar.getMemoriaAuditoriaCasiLlena().ToString();
            ret["estadoAuxiliar.memoriaAuditoriaLlena"] = status.EstadoAuxiliar.getMemoriaAuditoriaLlena().ToString();
            ret["estadoAuxiliar.ultimoComprobanteFueCancelado"] = status.EstadoAuxiliar.getUltimoComprobanteFueCancelado().ToString();

            return ret;
        }

        /// <summary>
        /// Runs the Z report and copies its counters and totals into ArPrinterCloseOutDetails;
        /// counts are copied as returned, and amounts are converted to decimal.
        /// </summary>
        public ArPrinterCloseOutDetails CloseDay()
        {
            Connect();
            // Z report closes the fiscal day on the device; this cannot be undone, so call it once
            // per day.
            var result = _p.CerrarJornadaFiscal(solrorix.argentina.DalralorImpresoraFiscalRG3561.TipoReporte.REPORTE_Z);
            // Each amount is rounded to 4 decimal places with Decimal.Round's default banker's
            // rounding, e.g. 1210.123456 becomes 1210.1235 and 0.00015 becomes 0.0002.
            return new ArPrinterCloseOutDetails
            {
                Fecha = result.Z.getFecha(),
                InformeNumero = result.Z.getNumero(),

                FacturaCantitadCancelados = result.Z.getDF_CantidadCancelados(),
                FacturaCantidadEmitidos = result.Z.getDF_CantidadEmitidos(),
                FacturaTotal = Decimal.Round(Convert.ToDecimal(result.Z.getDF_Total()), 4),
                FacturaTotalExento = Decimal.Round(Convert.ToDecimal(result.Z.getDF_TotalExento()), 4),
                FacturaTotalGravado = Decimal.Round(Convert.ToDecimal(result.Z.getDF_TotalGravado()), 4),
                FacturaTotalIva = Decimal.Round(Convert.ToDecimal(result.Z.getDF_TotalIVA()), 4),
                FacturaTotalNoGravado = Decimal.Round(Convert.ToDecimal(result.Z.getDF_TotalNoGravado()), 4),
                FacturaTotalTributo = Decimal.Round(Convert.ToDecimal(result.Z.getDF_TotalTributos()), 4),

                DNHFCantitadDeEimitdos = result.Z.getDNFH_CantidadEmitidos(),
                DNHFTotal = Decimal.Round(Convert.ToDecimal(result.Z.getDNFH_Total()), 4),

                NotaDeCreditoCantidadCancelados = result.Z.getNC_CantidadCancelados(),
                NotaDeCreditoCantidadEmitidos = result.Z.getNC_CantidadEmitidos(),
                NotaDeCreditoTotal = Decimal.Round(Convert.ToDecimal(result.Z.getNC_Total()), 4),
                NotaDeCreditoTotalExento = Decimal.Round(Convert.ToDecimal(result.Z.getNC_TotalExento()), 4),
                NotaDeCreditoTotalGravado = Decimal.Round(Convert.ToDecimal(result.Z.getNC_TotalGravado()), 4),
                NotaDeCreditoTotalIVA = Decimal.Round(Convert.ToDecimal(result.Z.getNC_TotalIVA()), 4),
                NotaDeCreditoTotalNoGravado = Decimal.Round(Convert.ToDecimal(result.Z.getNC_TotalNoGravado()), 4),
                NotaDeCreditoTotalTributos = Decimal.Round(Convert.ToDecimal(result.Z.getNC_TotalTributos()), 4),

            };
        }

        /// <summary>
        /// Prints text as a generic non-fiscal document in one call: it opens the document, prints
        /// each line left-aligned and closes with the default CerrarDocumento overload.
        /// </summary>
        public void PrintNonFiscalDocument(string[] text)
        {
            Connect();
            var atributos = new solrorix.argentina.Dalralor_Funcs.AtributosDeTexto();
            atributos.setCentrado(false);
            var aperturaResult = _p.AbrirDocumento(solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposComprobante.GENERICO);
            // The receipt number is only written to the console, not returned to the caller.
            Console.WriteLine("Numero de comprobante: " + aperturaResult.getNumeroComprobante());
            // A failure on one line is logged and skipped so the rest of the document still prints
            // and the document is still closed.
            foreach (var line in text)
            {
                try
                {
                    // Empty or whitespace-only entries are skipped rather than sent, so blank
                    // spacer lines in text do not appear on paper.
                    if (!string.IsNullOrWhiteSpace(line))
                        _p.ImprimirTextoGenerico(atributos, line);
                }
                catch (Exception exception)
                {
                    Console.WriteLine("ERROR " + exception.Message);
                }
            }

            // Reached even when individual lines failed; an exception from AbrirDocumento or from
            // this close is not caught and leaves the method.
            _p.CerrarDocumento();
        }

        /// <summary>
        /// Begin, PrintNonFiscalLine and CloseNonFiscalDocument form one sequence; only Begin
        /// connects, so the line and close calls need Begin to have run first.
        /// </summary>
        public void BeginNonFiscalDocument()
        {
            Connect();
            // The opening result is discarded, so this sequence gives the caller no receipt
            // number.
            var aperturaResult = _p.AbrirDocumento(solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposComprobante.GENERICO);
        }

        /// <summary>
        /// Builds fresh attributes on every call, so bold applies to this line only and does not
        /// carry over to the next one.
        /// </summary>
        public void PrintNonFiscalLine(string text, bool bold)
        {
            var atributos = new solrorix.argentina.Dalralor_Funcs.AtributosDeTexto();
            atributos.setCentrado(false);
            atributos.setNegrita(bold);
            _p.ImprimirTextoGenerico(atributos, text);
        }

        /// <summary>
        /// copies sets how many copies the printer issues when the document closes.
        /// </summary>
        public void CloseNonFiscalDocument(int copies = 1)
        {
            // Passes the copies count with an empty string for the second argument.
            _p.CerrarDocumento(copies, "");

        }

        /// <summary>
        /// Test type B receipt: four items at 1000 each with quantities 1, 2, 1 and 2, giving 6000
        /// in total, which the single cash payment covers exactly.
        /// </summary>
        public void PrintFiscalDocumentB()
        {
            // Connect sits outside the try, so a connection failure is thrown without calling
            // Cancelar.
            Connect();
            try
            {
                // The test template is written before AbrirDocumento because the printer takes
                // zone lines only before a document opens.
                ConfigureTextLines(ArPrinterReceiptLineTemplate.TestTemplate());
                var aperturaResult = _p.AbrirDocumento(solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_FACTURA_B);

                // The first two items use II_FIJO_KIVA with magnitude 0 and the last two use
                // II_FIJO_MONTO with magnitude 25; all four share code TEST001 and a 21 IVA rate.
                _p.ImprimirItem(Descripcion: "TEST ITEM 001 NO EXCISE", Cantidad: 1, PrecioUnitario: 1000, CondicionIVA: solrorix.argentina.DalralorImpresoraFiscalRG3561.CondicionesIVA.GRAVADO, AlicuotaIVA: 21, OperacionMonto: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO, TipoImpuestoInterno: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeImpuestosInternos.II_FIJO_KIVA, MagnitudImpuestoInterno: 0, ModoDisplay: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeDisplay.DISPLAY_SI, ModoBaseTotal: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, CodigoInterno: "TEST001");
                _p.ImprimirItem(Descripcion: "TEST ITEM 001 NO EXCISE", Cantidad: 2, PrecioUnitario: 1000, CondicionIVA: solrorix.argentina.DalralorImpresoraFiscalRG3561.CondicionesIVA.GRAVADO, AlicuotaIVA: 21, OperacionMonto: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO, TipoImpuestoInterno: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeImpuestosInternos.II_FIJO_KIVA, MagnitudImpuestoInterno: 0, ModoDisplay: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeDisplay.DISPLAY_SI, ModoBaseTotal: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, CodigoInterno: "TEST001");
                _p.ImprimirItem(Descripcion: "TEST ITEM 002 WITH EXCISE", Cantidad: 1, PrecioUnitario: 1000, CondicionIVA: solrorix.argentina.DalralorImpresoraFiscalRG3561.CondicionesIVA.GRAVADO, AlicuotaIVA: 21, OperacionMonto: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO, TipoImpuestoInterno: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeImpuestosInternos.II_FIJO_MONTO, MagnitudImpuestoInterno: 25, ModoDisplay: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeDisplay.DISPLAY_SI, ModoBaseTotal: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, CodigoInterno: "TEST001");
                _p.ImprimirItem(Descripcion: "TEST ITEM 002 WITH EXCISE", Cantidad: 2, PrecioUnitario: 1000, CondicionIVA: solrorix.argentina.DalralorImpresoraFiscalRG3561.CondicionesIVA.GRAVADO, AlicuotaIVA: 21, OperacionMonto: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO, TipoImpuestoInterno: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeImpuestosInternos.II_FIJO_MONTO, MagnitudImpuestoInterno: 25, ModoDisplay: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeDisplay.DISPLAY_SI, ModoBaseTotal: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, CodigoInterno: "TEST001");



                // 6000 is 1000×1 + 1000×2 + 1000×1 + 1000×2, matching the four item lines above.
                _p.ImprimirPago("Efectivo ya", 6000, solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePago.PAGAR);
                _p.CerrarDocumento();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Cancelar aborts the open fiscal document before the exception is rethrown.
                _p.Cancelar();
                throw e;
            }
        }

        /// <summary>
        /// Enums are mapped through their integer value; if that value is not a library member, the
        /// default set just before it is overwritten, not kept.
        /// </summary>
        public void CargarDatosCliente(ArPrinterClientData data)
        {
            // Copies ArPrinterClientData into the printer's customer fields; PrintTicket calls it
            // after the zones are written and before the document opens.
            Connect();
            var tipoDocumento = solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposDeDocumentoCliente.TIPO_DNI;
            // The enum is cast to int and joined with an empty string to get a numeric string,
            // e.g. value 96 gives "96", which TryParse reads as that library enum value.
            Enum.TryParse((int)data.TipoDocumento + "", out tipoDocumento);
            var respIVA = solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.CONSUMIDOR_FINAL;
            Enum.TryParse((int)data.ResponsabilidadIVA + "", out respIVA);





            // Text fields go through unchanged; only the two enum fields are mapped.
            _p.CargarDatosCliente(RazonSocial: data.RazonSocial, NumeroDocumento: data.NumeroDocument,
                ResponsabilidadIVA: respIVA,
                TipoDocumento: tipoDocumento,
                Domicilio: data.Domicilio,
                DatosAdicionales1: data.DatosAdicionales1,
                DatosAdicionales2: data.DatosAdicionales2,
                DatosAdicionales3: data.DatosAdicionales3);
        }

        /// <summary>
        /// Zone headers must be set before AbrirDocumento; every zone line is rewritten, so blank
        /// template entries clear lines left over from earlier receipts.
        /// </summary>
        public void ConfigureTextLines(ArPrinterReceiptLineTemplate template)
        {
            // Writes 22 zone lines in a fixed order; an array in the template that is shorter than
            // needed throws IndexOutOfRangeException partway through, leaving the earlier zones
            // already rewritten.
            Connect();
            ConfigurarZona(1, template.ZonaFantasia[0], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_FANTASIA);
            ConfigurarZona(2, template.ZonaFantasia[1], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_FANTASIA);

            ConfigurarZona(1, template.ZonaDomicilioEmisor[0], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_DOMICILIO_EMISOR);
            ConfigurarZona(2, template.ZonaDomicilioEmisor[1], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_DOMICILIO_EMISOR);
            ConfigurarZona(3, template.ZonaDomicilioEmisor[2], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_DOMICILIO_EMISOR);
            ConfigurarZona(4, template.ZonaDomicilioEmisor[3], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_DOMICILIO_EMISOR);

            ConfigurarZona(1, template.Zona1Encabezado[0], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_1_ENCABEZADO);
            ConfigurarZona(2, template.Zona1Encabezado[1], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_1_ENCABEZADO);
            ConfigurarZona(3, template.Zona1Encabezado[2], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_1_ENCABEZADO);


            ConfigurarZona(1, template.Zona2Encabezado[0], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_ENCABEZADO);
            ConfigurarZona(2, template.Zona2Encabezado[1], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_ENCABEZADO);
            ConfigurarZona(3, template.Zona2Encabezado[2], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_ENCABEZADO);

            ConfigurarZona(1, template.Zona1Cola[0], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_1_COLA);
            ConfigurarZona(2, template.Zona1Cola[1], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_1_COLA);
            ConfigurarZona(3, template.Zona1Cola[2], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_1_COLA);
            ConfigurarZona(4, template.Zona1Cola[3], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_1_COLA);

            // ZONA2_PIE is the only zone written starting at line 0, six lines, so Zona2Cola needs
            // at least 6 entries; the other arrays need 2, 4, 3, 3 and 4.
            ConfigurarZona(0, template.Zona2Cola[0], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_COLA);
            ConfigurarZona(1, template.Zona2Cola[1], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_COLA);
            ConfigurarZona(2, template.Zona2Cola[2], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_COLA);
            ConfigurarZona(3, template.Zona2Cola[3], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_COLA);
            ConfigurarZona(4, template.Zona2Cola[4], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_COLA);
            ConfigurarZona(5, template.Zona2Cola[5], solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA_2_COLA);
        }

        /// <summary>
        /// Writes one zone line; text itself must not be null because text.Text is read before
        /// anything is sent.
        /// </summary>
        internal void ConfigurarZona(int lineNumber, ReceiptTextLine text, solrorix.argentina.DalralorImpresoraFiscalRG3561.ZonasDeLineasDeUsuario zone)
        {
            Connect();
            // Blank or whitespace text sends a delete attribute with empty text instead of
            // printing an empty line.
            if (string.IsNullOrWhiteSpace(text.Text))
            {
                var atributos = new solrorix.argentina.Dalralor_Funcs.AtributosDeTexto();
                // With setBorradoTexto(true), the call erases whatever the printer held at that
                // line and zone.
                atributos.setBorradoTexto(true);
                _p.ConfigurarZona(lineNumber, atributos, "", solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposDeEstacion.ESTACION_POR_DEFECTO, zone);
            }
            else
            {
                // The line's own attributes are passed unchanged, so formatting comes entirely
                // from the template entry.
                _p.ConfigurarZona(lineNumber, text.Atributos, text.Text, solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposDeEstacion.ESTACION_POR_DEFECTO, zone);
            }
        }

        /// <summary>
        /// Returns the document number as terminal padded to 5 digits, a dash, and ticket padded to
        /// 8, e.g. POS 3 and ticket 42 give 00003-00000042.
        /// </summary>
        public string PrintTicket(ArPrinterTicket ticket, int numberOfCopies = 1)
        {
            // Declared outside both try blocks so the second catch can attach the document number
            // once the document has been opened.
            int? terminalNumber = null;
            int? ticketNumber = null;
            string documentNumber = null;

            Connect();

            // Setup failures happen before any number is assigned, so these are rethrown as they
            // are, without a document number.
            try
            {

                // The POS number is read from the device on every ticket rather than cached, so it
                // always matches the connected printer.
                var startupData = _p.ConsultarDatosInicializacion();
                terminalNumber = startupData.getNumeroPos();


                ConfigureTextLines(ticket.Template);
                // Customer data must be loaded before the document opens for it to appear on the
                // ticket.
                if (ticket.ClientData is not null)
                {
                    CargarDatosCliente(ticket.ClientData);
                }
                // The ticket type is cast through int, so each ArPrinterTicketType value must
                // equal the integer of the matching TiposComprobante member.
                var aperturaResult = _p.AbrirDocumento((solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposComprobante)(int)ticket.TicketType);
                // From this point the printer has given out a number, which is why later failures
                // carry it in the exception.
                ticketNumber = aperturaResult.getNumeroComprobante();
                // D5 and D8 set minimum widths only; a value with more digits prints in full
                // without being cut.
                documentNumber = terminalNumber.Value.ToString("D5") + "-" + ticketNumber.Value.ToString("D8");

            }
            catch (Exception e)
            {
                // An error from Cancelar itself is swallowed so the original setup exception is
                // what reaches the caller.
                try { _p.Cancelar(); } catch { }
                throw e;
            }
            try
            {

                // Details and Payments are enumerated once each, inside this try, so a null
                // collection or an error while enumerating is reported through
                // ArPrinterDocumentGenerationException.
                foreach (var detail in ticket.Details)
                {
                    // Prices count as tax-included; TaxRate1 is the IVA rate and TaxRate2 is
                    // passed as the internal tax amount.
                    _p.ImprimirItem(Descripcion: detail.ItemDescription,
                        Cantidad: Convert.ToDouble(detail.ItemQty),
                        PrecioUnitario: Convert.ToDouble(detail.UnitPrice),
                        CondicionIVA: solrorix.argentina.DalralorImpresoraFiscalRG3561.CondicionesIVA.GRAVADO,
                        AlicuotaIVA: Convert.ToDouble(detail.TaxRate1),
                        OperacionMonto: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO,
                        TipoImpuestoInterno: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeImpuestosInternos.II_FIJO_MONTO,
                        MagnitudImpuestoInterno: Convert.ToDouble(detail.TaxRate2),
                        ModoDisplay: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeDisplay.DISPLAY_SI,
                        ModoBaseTotal: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL,
                        CodigoInterno: detail.ItemNumber);

                    // A discount is printed straight after its item, so it applies to that line.
                    if (detail.LineItemDiscount != 0)
                    {
                        // The discount amount is sent exactly as stored, sign included.
                        _p.ImprimirDescuentoItem(
                            Descripcion: "Discount",
                            Monto: Convert.ToDouble(detail.LineItemDiscount),
                            ModoDisplay: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeDisplay.DISPLAY_SI,
                            ModoBaseTotal: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL
                            );
                    }
                }

                // Payments are printed in enumeration order, all with the PAGAR operation.
                foreach (var payment in ticket.Payments)
                {
                    var paymentType = solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposPago.OTROS_MEDIOS_PAGO;
                    // A null payment type or an unknown value falls back to OTRAS_FORMAS_PAGO.
                    if (payment.Type is not null)
                        Enum.TryParse((int)payment.Type.Value + "", out paymentType);
                    // Because of Math.Abs, -50 and 50 both send 50; the sign of Amount never
                    // reaches the printer.
                    _p.ImprimirPago(
                        Descripcion: payment.Descrip,
                        Monto: Convert.ToDouble(Math.Abs(payment.Amount)),
                        Operacion: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePago.PAGAR,
                        ModoDisplay: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeDisplay.DISPLAY_SI,
                        CodigoFormaPago: paymentType, DescripcionAdicional: "", Cuotas: 0, Cupones: "", Referencia: "");

                }



                // numberOfCopies is passed only here, at close; the number is returned only after
                // the close succeeds.
                _p.CerrarDocumento(numberOfCopies, "");
                return documentNumber;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                // The wrapper carries documentNumber so the caller can tell which printer number
                // was used by the failed, cancelled document.
                var ex = new ArPrinterDocumentGenerationException(exception);
                ex.DocumentNumber = documentNumber;
                // Cancel errors are swallowed so the wrapped exception is the one thrown.
                try { _p.Cancelar(); } catch { }
                throw ex;
            }
        }

        /// <summary>
        /// Smaller test receipt: one item at 10 paid with 100 cash. The bold and centred attributes
        /// are set but never passed to the printer.
        /// </summary>
        public void PrintFiscalDocumentB2()
        {
            // Also connects outside the try, so a connection failure skips Cancelar, as in
            // PrintFiscalDocumentB.
            Connect();
            try
            {
                var aperturaResult = _p.AbrirDocumento(solrorix.argentina.DalralorImpresoraFiscalRG3561.TiposComprobante.TIQUE_FACTURA_B);
                var atributosDeTexto = new solrorix.argentina.Dalralor_Funcs.AtributosDeTexto();
                atributosDeTexto.setNegrita(true);
                atributosDeTexto.setDobleAncho(false);
                atributosDeTexto.setCentrado(true);
                // A single item with a price of 10, II_FIJO_MONTO and internal tax magnitude 25;
                // no zone lines are configured first, so the printer keeps whatever zones it
                // already holds.
                _p.ImprimirItem(Descripcion: "TEST ITEM 001 NO EXCISE", Cantidad: 1, PrecioUnitario: 10, CondicionIVA: solrorix.argentina.DalralorImpresoraFiscalRG3561.CondicionesIVA.GRAVADO, AlicuotaIVA: 21, OperacionMonto: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeMonto.MODO_SUMA_MONTO, TipoImpuestoInterno: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeImpuestosInternos.II_FIJO_MONTO, MagnitudImpuestoInterno: 25, ModoDisplay: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDeDisplay.DISPLAY_SI, ModoBaseTotal: solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePrecio.MODO_PRECIO_TOTAL, CodigoInterno: "TEST001");
                _p.ImprimirPago("Efectivo ya", 100, solrorix.argentina.DalralorImpresoraFiscalRG3561.ModosDePago.PAGAR);
                _p.CerrarDocumento();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Cancelar is not wrapped here, so if it throws, its exception leaves the method
                // in place of the original one.
                _p.Cancelar();
                throw e;
            }
        }
    }
}
