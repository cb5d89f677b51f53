using Galtefen.Charm.PrinterInterface.Argentina.Objects;
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.PrinterInterface.Argentina
{
    /// <summary>
    /// Wraps one Hasar RG3561 printer connection; every public entry point that can start a session
    /// calls Connect first, which reuses the open handle.
    /// </summary>
    public class ArPrinter
    {
        public string IpAddress { get; set; } = "127.0.0.1";
        public int? Port { get; set; }
        private solrorix.argentina.HasarImpresoraFiscalRG3561 _p;

        public void Connect()
        {
            // Connect runs once per instance; later calls return at once, even if the earlier
            // connection has since dropped.
            if (_p is not null)
                return;

            _p = new solrorix.argentina.HasarImpresoraFiscalRG3561();
            if (Port is not null)
                _p.conectar(IpAddress, Port.Value);
            else
                _p.conectar(IpAddress);

            // Timeouts are in milliseconds: 20 s for the device to answer, 35 s for socket read
            // and write.
            _p.establecerTiempoDeEspera(20000);
            _p.establecerTiempoDeEsperaLecturaEscritura(35000);
            _p.archivoRegistro(@"C:\charm\logs\arprint.log");
            // Version query makes a command round-trip to the printer right after connecting.
            _p.ConsultarVersion();
        }

        public Dictionary<string, string> GetStatus()
        {
            Connect();
            var ret = new Dictionary<string, string>();
            // Every value is returned as a string, so callers get raw library formatting for
            // booleans and numbers.
            var status = _p.ConsultarEstado();
            ret["cantitadCancelados"] = status.getCantidadCancelados().ToString();
            ret["cantidadEmitidos"] = status.getCantidadEmitidos().ToString();
            ret["codigoComprobante"] = status.getCodigoComprobante().ToString();
            ret["comprobanteEnCurso"] = status.getComprobanteEnCurso().ToString();
            ret["estadoInterno"] = status.getEstadoInterno().ToString();
            ret["numeroUltimoComprobante"] = status.getNumeroUltimoComprobante().ToString();
            ret["estadoAuxiliar.cajeroActivo"] = status.EstadoAuxiliar.getCajeroActivo().ToString();
            ret["estadoAuxiliar.codigoBarrasAlmacenado"] = status.EstadoAuxiliar.getCodigoBarrasAlmacenado().ToString();
            ret["estadoAuxiliar.datosClienteAlmacenados"] = status.EstadoAuxiliar.getDatosClienteAlmacenados().ToString();
            ret["estadoAuxiliar.modoEntrenamiento"] = status.EstadoAuxiliar.getModoEntrenamiento().ToString();
            ret["estadoAuxiliar.memoriaAuditoriaCasiLlena"] = status.EstadoAuxiliar.getMemoriaAuditoriaCasiLlena().ToString();
            ret["estadoAuxiliar.memoriaAuditoriaLlena"] = status.EstadoAuxiliar.getMemoriaAuditoriaLlena().ToString();
            ret["estadoAuxiliar.ultimoComprobanteFueCancelado"] = status.EstadoAuxiliar.getUltimoComprobanteFueCancelado().ToString();

            return ret;
        }

        public ArPrinterCloseOutDetails CloseDay()
        {
            Connect();
            // Z report closes the fiscal day on the device; this cannot be undone, so call it once
            // per day.
            var result = _p.CerrarJornadaFiscal(solrorix.argentina.HasarImpresoraFiscalRG3561.TipoReporte.Z);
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

        public void PrintNonFiscalDocument(string[] text)
        {
            Connect();
            var atributos = new solrorix.argentina.Hasar_Funcs.AtributosDeTexto();
            atributos.setCentrado(false);
            var aperturaResult = _p.AbrirDocumento(solrorix.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NoFiscalGeneral);
            Console.WriteLine("Numero de comprobante: " + aperturaResult.getNumeroComprobante());
            // A failure on one line is logged and skipped so the rest of the document still prints
            // and the document is still closed.
            foreach (var line in text)
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(line))
                        _p.ImprimirTextoGenerico(atributos, line);
                }
                catch (Exception exception)
                {
                    Console.WriteLine("ERROR " + exception.Message);
                }
            }

            _p.CerrarDocumento();
        }

        /// <summary>
        /// Begin, PrintNonFiscalLine and CloseNonFiscalDocument form one sequence; only Begin
        /// connects, so the line and close calls need Begin to have run first.
        /// </summary>
        public void BeginNonFiscalDocument()
        {
            Connect();
            var aperturaResult = _p.AbrirDocumento(solrorix.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.NoFiscalGeneral);
        }

        public void PrintNonFiscalLine(string text, bool bold)
        {
            var atributos = new solrorix.argentina.Hasar_Funcs.AtributosDeTexto();
            atributos.setCentrado(false);
            atributos.setNegrita(bold);
            _p.ImprimirTextoGenerico(atributos, text);
        }

        /// <summary>
        /// copies sets how many copies the printer issues when the document closes.
        /// </summary>
        public void CloseNonFiscalDocument(int copies = 1)
        {
            _p.CerrarDocumento(copies);

        }

        /// <summary>
        /// Test type B receipt: four items at 1000 each with quantities 1, 2, 1 and 2, giving 6000
        /// in total, which the single cash payment covers exactly.
        /// </summary>
        public void PrintFiscalDocumentB()
        {
            Connect();
            try
            {
                ConfigureTextLines(ArPrinterReceiptLineTemplate.TestTemplate());
                var aperturaResult = _p.AbrirDocumento(solrorix.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.B);

                _p.ImprimirItem(descripcion: "TEST ITEM 001 NO EXCISE", cantidad: 1, precio: 1000, responsabilidadIVA: solrorix.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.ConsumidorFinal, alicuotaIVA: 21, modoMonto: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.Bruto, modoImpuestosInternos: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.AmountBetweenTaxes, importeImpuestosInternos: 0, modoDisplay: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.MostrarSiempre, modoPrecioUnitario: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.IncluyeImpuestos, CodigoInterno: "TEST001");
                _p.ImprimirItem(descripcion: "TEST ITEM 001 NO EXCISE", cantidad: 2, precio: 1000, responsabilidadIVA: solrorix.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.ConsumidorFinal, alicuotaIVA: 21, modoMonto: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.Bruto, modoImpuestosInternos: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.AmountBetweenTaxes, importeImpuestosInternos: 0, modoDisplay: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.MostrarSiempre, modoPrecioUnitario: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.IncluyeImpuestos, CodigoInterno: "TEST001");
                _p.ImprimirItem(descripcion: "TEST ITEM 002 WITH EXCISE", cantidad: 1, precio: 1000, responsabilidadIVA: solrorix.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.ConsumidorFinal, alicuotaIVA: 21, modoMonto: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.Bruto, modoImpuestosInternos: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.AmountWithTaxes, importeImpuestosInternos: 25, modoDisplay: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.MostrarSiempre, modoPrecioUnitario: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.IncluyeImpuestos, CodigoInterno: "TEST001");
                _p.ImprimirItem(descripcion: "TEST ITEM 002 WITH EXCISE", cantidad: 2, precio: 1000, responsabilidadIVA: solrorix.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.ConsumidorFinal, alicuotaIVA: 21, modoMonto: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.Bruto, modoImpuestosInternos: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.AmountWithTaxes, importeImpuestosInternos: 25, modoDisplay: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.MostrarSiempre, modoPrecioUnitario: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.IncluyeImpuestos, CodigoInterno: "TEST001");



                _p.ImprimirPago("Efectivo ya", 6000, solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePago.CerrarDocLuegoPagos);
                _p.CerrarDocumento();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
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
            Connect();
            var tipoDocumento = solrorix.argentina.HasarImpresoraFiscalRG3561.TiposDeDocumentoCliente.DNI;
            Enum.TryParse((int)data.TipoDocumento + "", out tipoDocumento);
            var respIVA = solrorix.argentina.HasarImpresoraFiscalRG3561.TiposDeResponsabilidadesCliente.ConsumidorFinal;
            Enum.TryParse((int)data.ResponsabilidadIVA + "", out respIVA);





            _p.CargarDatosCliente(nombre: data.RazonSocial, nroDocumento: data.NumeroDocument,
                responsabilidadIVA: respIVA,
                tipoDocumento: tipoDocumento,
                domicilio: data.Domicilio,
                datosAdicionales1: data.DatosAdicionales1,
                datosAdicionales2: data.DatosAdicionales2,
                datosAdicionales3: data.DatosAdicionales3);
        }

        /// <summary>
        /// Zone headers must be set before AbrirDocumento; every zone line is rewritten, so blank
        /// template entries clear lines left over from earlier receipts.
        /// </summary>
        public void ConfigureTextLines(ArPrinterReceiptLineTemplate template)
        {
            Connect();
            ConfigurarZona(1, template.ZonaFantasia[0], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.FANTASIA);
            ConfigurarZona(2, template.ZonaFantasia[1], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.FANTASIA);

            ConfigurarZona(1, template.ZonaDomicilioEmisor[0], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.DOMICILIO_EMISOR);
            ConfigurarZona(2, template.ZonaDomicilioEmisor[1], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.DOMICILIO_EMISOR);
            ConfigurarZona(3, template.ZonaDomicilioEmisor[2], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.DOMICILIO_EMISOR);
            ConfigurarZona(4, template.ZonaDomicilioEmisor[3], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.DOMICILIO_EMISOR);

            ConfigurarZona(1, template.Zona1Encabezado[0], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA1_ENCABEZADO);
            ConfigurarZona(2, template.Zona1Encabezado[1], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA1_ENCABEZADO);
            ConfigurarZona(3, template.Zona1Encabezado[2], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA1_ENCABEZADO);


            ConfigurarZona(1, template.Zona2Encabezado[0], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_ENCABEZADO);
            ConfigurarZona(2, template.Zona2Encabezado[1], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_ENCABEZADO);
            ConfigurarZona(3, template.Zona2Encabezado[2], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_ENCABEZADO);

            ConfigurarZona(1, template.Zona1Cola[0], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA1_PIE);
            ConfigurarZona(2, template.Zona1Cola[1], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA1_PIE);
            ConfigurarZona(3, template.Zona1Cola[2], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA1_PIE);
            ConfigurarZona(4, template.Zona1Cola[3], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA1_PIE);

            // ZONA2_PIE is the only zone written starting at line 0, six lines, so Zona2Cola needs
            // at least 6 entries; the other arrays need 2, 4, 3, 3 and 4.
            ConfigurarZona(0, template.Zona2Cola[0], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_PIE);
            ConfigurarZona(1, template.Zona2Cola[1], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_PIE);
            ConfigurarZona(2, template.Zona2Cola[2], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_PIE);
            ConfigurarZona(3, template.Zona2Cola[3], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_PIE);
            ConfigurarZona(4, template.Zona2Cola[4], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_PIE);
            ConfigurarZona(5, template.Zona2Cola[5], solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario.ZONA2_PIE);
        }

        internal void ConfigurarZona(int lineNumber, ReceiptTextLine text, solrorix.argentina.HasarImpresoraFiscalRG3561.ZonasDeLineasDeUsuario zone)
        {
            Connect();
            // Blank or whitespace text sends a delete attribute with empty text instead of
            // printing an empty line.
            if (string.IsNullOrWhiteSpace(text.Text))
            {
                var atributos = new solrorix.argentina.Hasar_Funcs.AtributosDeTexto();
                atributos.setBorradoTexto(true);
                _p.ConfigurarZona(lineNumber, atributos, "", solrorix.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.TODAS_LAS_ESTACIONES, zone);
            }
            else
            {
                _p.ConfigurarZona(lineNumber, text.Atributos, text.Text, solrorix.argentina.HasarImpresoraFiscalRG3561.TiposDeEstacion.TODAS_LAS_ESTACIONES, zone);
            }
        }

        /// <summary>
        /// Returns the document number as terminal padded to 5 digits, a dash, and ticket padded to
        /// 8, e.g. POS 3 and ticket 42 give 00003-00000042.
        /// </summary>
        public string PrintTicket(ArPrinterTicket ticket, int numberOfCopies = 1)
        {
            int? terminalNumber = null;
            int? ticketNumber = null;
            string documentNumber = null;

            Connect();

            // Setup failures happen before any number is assigned, so these are rethrown as they
            // are, without a document number.
            try
            {

                var startupData = _p.ConsultarDatosInicializacion();
                terminalNumber = startupData.getNumeroPos();


                ConfigureTextLines(ticket.Template);
                // Customer data must be loaded before the document opens for it to appear on the
                // ticket.
                if (ticket.ClientData is not null)
                {
                    CargarDatosCliente(ticket.ClientData);
                }
                var aperturaResult = _p.AbrirDocumento(ticket.TicketType);
                ticketNumber = aperturaResult.getNumeroComprobante();
                documentNumber = terminalNumber.Value.ToString("D5") + "-" + ticketNumber.Value.ToString("D8");

            }
            catch (Exception e)
            {
                try { _p.Cancelar(); } catch { }
                throw e;
            }
            try
            {

                foreach (var detail in ticket.Details)
                {
                    // Prices count as tax-included; TaxRate1 is the IVA rate and TaxRate2 is
                    // passed as the internal tax amount.
                    _p.ImprimirItem(descripcion: detail.ItemDescription,
                        cantidad: Convert.ToDouble(detail.ItemQty),
                        precio: Convert.ToDouble(detail.UnitPrice),
                        responsabilidadIVA: solrorix.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.ConsumidorFinal,
                        alicuotaIVA: Convert.ToDouble(detail.TaxRate1),
                        modoMonto: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.Bruto,
                        modoImpuestosInternos: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.AmountWithTaxes,
                        importeImpuestosInternos: Convert.ToDouble(detail.TaxRate2),
                        modoDisplay: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.MostrarSiempre,
                        modoPrecioUnitario: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.IncluyeImpuestos,
                        CodigoInterno: detail.ItemNumber);

                    // A discount is printed straight after its item, so it applies to that line.
                    if (detail.LineItemDiscount != 0)
                    {
                        _p.ImprimirDescuentoItem(
                            descripcion: "Discount",
                            cantidad: Convert.ToDouble(detail.LineItemDiscount),
                            modoDisplay: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.MostrarSiempre,
                            modoPrecioUnitario: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.IncluyeImpuestos
                            );
                    }
                }

                foreach (var payment in ticket.Payments)
                {
                    var paymentType = solrorix.argentina.HasarImpresoraFiscalRG3561.TiposPago.OTRAS_FORMAS_PAGO;
                    // A null payment type or an unknown value falls back to OTRAS_FORMAS_PAGO.
                    if (payment.Type is not null)
                        Enum.TryParse((int)payment.Type.Value + "", out paymentType);
                    _p.ImprimirPago(
                        descripcion: payment.Descrip,
                        importe: Convert.ToDouble(Math.Abs(payment.Amount)),
                        modoPago: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePago.CerrarDocLuegoPagos,
                        modoDisplay: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.MostrarSiempre,
                        tipoPago: paymentType);

                }



                _p.CerrarDocumento(numberOfCopies);
                return documentNumber;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                var ex = new ArPrinterDocumentGenerationException(exception);
                ex.DocumentNumber = documentNumber;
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
            Connect();
            try
            {
                var aperturaResult = _p.AbrirDocumento(solrorix.argentina.HasarImpresoraFiscalRG3561.TiposComprobante.B);
                var atributosDeTexto = new solrorix.argentina.Hasar_Funcs.AtributosDeTexto();
                atributosDeTexto.setNegrita(true);
                atributosDeTexto.setDobleAncho(false);
                atributosDeTexto.setCentrado(true);
                _p.ImprimirItem(descripcion: "TEST ITEM 001 NO EXCISE", cantidad: 1, precio: 10, responsabilidadIVA: solrorix.argentina.HasarImpresoraFiscalRG3561.CondicionesIVA.ConsumidorFinal, alicuotaIVA: 21, modoMonto: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeMonto.Bruto, modoImpuestosInternos: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeImpuestosInternos.AmountWithTaxes, importeImpuestosInternos: 25, modoDisplay: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDeDisplay.MostrarSiempre, modoPrecioUnitario: solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePrecio.IncluyeImpuestos, CodigoInterno: "TEST001");
                _p.ImprimirPago("Efectivo ya", 100, solrorix.argentina.HasarImpresoraFiscalRG3561.ModosDePago.CerrarDocLuegoPagos);
                _p.CerrarDocumento();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                _p.Cancelar();
                throw e;
            }
        }
    }
}
