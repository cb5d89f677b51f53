// Stand-in for the Argentine RG3561 fiscal printer (not the device's firmware): the state the
// printer keeps (open document, numbering, the fiscal day, stored settings) and the XML answer to
// each command, computed from the commands received. Amounts follow the plain arithmetic below;
// the real device's rounding and memory reports are not reproduced.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace FiscalPrinterAr
{
    public class FiscalPrinter
    {
        /// <summary>A command refused in the printer's error state (read back by ConsultarUltimoError).</summary>
        private class FiscalError : Exception
        {
            public string Code;
            public string Parametro = "";
            public bool FueraDeEstado;
            public FiscalError(string code, string descripcion, bool fueraDeEstado, string parametro = "")
                : base(descripcion) { Code = code; FueraDeEstado = fueraDeEstado; Parametro = parametro; }
        }

        private class Line
        {
            public int Indice;
            public bool EsItem;
            public string Condicion;
            public double Alicuota;
            public double Cantidad;
            public double Neto;
            public double Iva;
            public double ImpInternos;
            public bool IIFijos;
            public double Total { get { return Neto + Iva + ImpInternos; } }
        }

        private class Document
        {
            public string Tipo;
            public string Clase;
            public int Numero;
            public string Estado;
            public bool Pagando;
            public double Pagado;
            public readonly List<KeyValuePair<string, double>> Tributos = new List<KeyValuePair<string, double>>();
            public readonly List<Line> Lines = new List<Line>();
            public double OtrosTributos { get { return Tributos.Sum(t => t.Value); } }
            public double Total { get { return Lines.Sum(l => l.Total) + OtrosTributos; } }
        }

        /// <summary>A closed or cancelled document as the fiscal memory keeps it.</summary>
        private class Closed
        {
            public string Tipo;
            public string Clase;
            public int Numero;
            public int Indice;
            public int Zeta;
            public int Copias;
            public bool Cancelado;
            public Document Documento;
        }

        private class Totals
        {
            public double Total, Gravado, NoGravado, Exento, Iva, Tributos;
            public int Emitidos, Cancelados;

            public Totals(IEnumerable<Closed> docs)
            {
                foreach (Closed c in docs)
                {
                    if (c.Cancelado) { Cancelados++; continue; }
                    Document d = c.Documento;
                    Emitidos++;
                    Total += d.Total;
                    Iva += d.Lines.Sum(l => l.Iva);
                    Tributos += d.OtrosTributos + d.Lines.Sum(l => l.ImpInternos);
                    Gravado += d.Lines.Where(l => l.Condicion == "Gravado").Sum(l => l.Neto);
                    NoGravado += d.Lines.Where(l => l.Condicion == "NoGravado").Sum(l => l.Neto);
                    Exento += d.Lines.Where(l => l.Condicion == "Exento").Sum(l => l.Neto);
                }
            }
        }

        private class Zeta
        {
            public int Numero;
            public DateTime Fecha;
        }

        private static readonly string[] NotasDeCredito = { "NotaDeCreditoA", "NotaDeCreditoB", "NotaDeCreditoC", "NotaDeCreditoM", "TiqueNotaCredito", "TiqueNotaCreditoA", "TiqueNotaCreditoB", "TiqueNotaCreditoC", "TiqueNotaCreditoM" };
        private static readonly string[] Fiscales = { "FacturaA", "NotaDeDebitoA", "ReciboA", "FacturaB", "NotaDeDebitoB", "ReciboB", "FacturaC", "NotaDeDebitoC", "ReciboC", "FacturaM", "NotaDeDebitoM", "ReciboM", "TiqueFacturaA", "TiqueFacturaB", "Tique", "TiqueFacturaC", "TiqueNotaDebitoA", "TiqueNotaDebitoB", "TiqueNotaDebitoC", "TiqueFacturaM", "TiqueNotaDebitoM" };
        private static readonly string[] NoFiscalesHomologados = { "RemitoR", "RemitoX", "ReciboX", "PresupuestoX", "ComprobanteDonacion", "Generico" };
        private static readonly Dictionary<string, int> LineasPorZona = new Dictionary<string, int>
        {
            { "ZonaFantasia", 2 }, { "ZonaDomicilioEmisor", 4 }, { "Zona1Encabezado", 3 },
            { "Zona2Encabezado", 3 }, { "Zona1Cola", 4 }, { "Zona2Cola", 6 },
        };
        private const int CapacidadZetas = 2000;

        // Identity of the printer, set at its initialisation; the commands Cambiar* change it.
        private readonly Dictionary<string, string> datosInicializacion;
        private readonly Dictionary<string, Dictionary<string, string>> guardados = new Dictionary<string, Dictionary<string, string>>();
        private readonly Dictionary<string, List<string>> atributosZona = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, string> textoZona = new Dictionary<string, string>();
        private readonly Dictionary<int, Dictionary<string, string>> documentosAsociados = new Dictionary<int, Dictionary<string, string>>();
        private readonly Dictionary<string, int> ultimoNumero = new Dictionary<string, int>();
        private readonly List<Closed> cerrados = new List<Closed>();
        private readonly List<Zeta> zetas = new List<Zeta>();
        private readonly Queue<List<KeyValuePair<string, object>>> registros = new Queue<List<KeyValuePair<string, object>>>();
        private readonly Dictionary<string, Queue<string>> bloques = new Dictionary<string, Queue<string>>();
        private readonly List<string> bitacora = new List<string>();
        private readonly DateTime encendido = DateTime.Now;
        private int cortes;
        private Document documento;
        private bool datosCliente, codigoBarras, ultimoCancelado;
        private int indiceAuditoria;
        private int numeroX;
        private TimeSpan desfaseReloj = TimeSpan.Zero;
        private DateTime inicioJornada;
        private string lastAnswer;
        private FiscalError ultimoError;
        private int ultimoErrorNumeroParametro;
        private string ultimoErrorContexto = "";

        public FiscalPrinter(int numeroPos = 1)
        {
            inicioJornada = Ahora;
            datosInicializacion = new Dictionary<string, string>
            {
                { "CUIT", "00000000000" }, { "RazonSocial", "STAND-IN" }, { "Registro", "STAND-IN" },
                { "NumeroPos", numeroPos.ToString(CultureInfo.InvariantCulture) },
                { "FechaInicioActividades", Fecha(inicioJornada) }, { "IngBrutos", "" },
                { "ResponsabilidadIVA", "IFResponsableInscripto" },
            };
        }

        private DateTime Ahora { get { return DateTime.Now + desfaseReloj; } }

        /// <summary>The documents of the fiscal day not yet closed by a Z report.</summary>
        private IEnumerable<Closed> Dia { get { return cerrados.Where(x => x.Zeta == zetas.Count + 1); } }

        /// <summary>Answers one posted command; the answer's root element is the command's name.</summary>
        public string Execute(string body)
        {
            var request = new XmlDocument();
            request.LoadXml(body);
            XmlElement root = request.DocumentElement;
            string name = root.Name;
            // The device is never busy here, so a wait query gets the last answer again, which ends
            // the library's wait loop.
            if (name == "ConsultarEstadoEspera" && lastAnswer != null)
                return lastAnswer;
            string conexionAnterior = bitacora.Count == 0 ? "" : bitacora[bitacora.Count - 1];
            bitacora.Add(Fecha(Ahora) + Hora(Ahora) + " " + name);

            var answer = new XmlDocument();
            answer.AppendChild(answer.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement ans = answer.CreateElement(name);
            answer.AppendChild(ans);
            XmlElement estado = Add(ans, "Estado", null);
            var fields = new List<KeyValuePair<string, object>>();
            FiscalError error = null;
            try
            {
                if (name == "ConsultarUltimaConexion")
                {
                    fields.Add(new KeyValuePair<string, object>("IdentificadorConexion", (bitacora.Count - 1).ToString(CultureInfo.InvariantCulture)));
                    fields.Add(new KeyValuePair<string, object>("Fecha", conexionAnterior.Length < 12 ? "" : conexionAnterior.Substring(0, 6)));
                    fields.Add(new KeyValuePair<string, object>("Hora", conexionAnterior.Length < 12 ? "000000" : conexionAnterior.Substring(6, 6)));
                }
                else if (!Run(name, root, fields))
                {
                    XmlElement e = Add(ans, "Error", null);
                    Add(e, "Identificador", "ComandoDesconocido");
                    Add(e, "Contexto", name);
                    Add(e, "Descripcion", "Comando no disponible en la impresora");
                }
            }
            catch (FiscalError e)
            {
                error = e;
                fields.Clear();
                ultimoError = e;
                ultimoErrorContexto = name;
                ultimoErrorNumeroParametro = 0;
                int i = 1;
                foreach (XmlNode n in root.ChildNodes)
                {
                    if (n.Name == e.Parametro) ultimoErrorNumeroParametro = i;
                    i++;
                }
            }

            XmlElement impresora = Add(estado, "Impresora", null);
            XmlElement fiscal = Add(estado, "Fiscal", null);
            var bits = new List<string> { "MemoriaFiscalInicializada" };
            if (documento != null) bits.Add("DocumentoAbierto");
            if (documento != null && documento.Clase != "DNFH") bits.Add("DocumentoFiscalAbierto");
            if (error != null) bits.AddRange(new[] { "ErrorEjecucion", error.FueraDeEstado ? "ErrorEstado" : "ErrorParametro" });
            foreach (string b in bits) Add(fiscal, "Fiscal", b);

            foreach (var f in fields)
            {
                var list = f.Value as IEnumerable<string>;
                if (list == null)
                {
                    Add(ans, f.Key, Convert.ToString(f.Value, CultureInfo.InvariantCulture));
                    continue;
                }
                XmlElement l = Add(ans, f.Key, null);
                l.SetAttribute("type", "list");
                foreach (string s in list) Add(l, f.Key, s);
            }
            lastAnswer = answer.OuterXml;
            return lastAnswer;
        }

        private static XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            if (text != null) e.InnerText = text;
            parent.AppendChild(e);
            return e;
        }

        private static string Field(XmlElement root, string name)
        {
            XmlNode n = root.SelectSingleNode(name);
            return n == null ? "" : n.InnerText;
        }

        private static List<string> ListField(XmlElement root, string name)
        {
            XmlNode n = root.SelectSingleNode(name);
            return n == null ? new List<string>() : n.ChildNodes.Cast<XmlNode>().Select(c => c.InnerText).ToList();
        }

        // Numbers come with a dot as the decimal separator, whatever the host's culture.
        private static double Num(XmlElement root, string name)
        {
            double v;
            if (!double.TryParse(Field(root, name), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                throw new FiscalError("ParametroInvalido", "Valor no numerico", false, name);
            return v;
        }

        private static int Int(XmlElement root, string name)
        {
            int v;
            if (!int.TryParse(Field(root, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                throw new FiscalError("ParametroInvalido", "Valor no entero", false, name);
            return v;
        }

        private static string OneOf(XmlElement root, string name, params string[] values)
        {
            string v = Field(root, name);
            if (!values.Contains(v))
                throw new FiscalError("ParametroInvalido", "Valor fuera de rango", false, name);
            return v;
        }

        private static string Fecha(DateTime d) { return d.ToString("yyMMdd", CultureInfo.InvariantCulture); }
        private static string Hora(DateTime d) { return d.ToString("HHmmss", CultureInfo.InvariantCulture); }
        private static double R(double v) { return Math.Round(v, 2); }

        private static FiscalError FueraDeEstado(string descripcion)
        {
            return new FiscalError("ComandoInvalidoParaEstadoActual", descripcion, true);
        }

        private void SinDocumento()
        {
            if (documento != null) throw FueraDeEstado("Hay un documento abierto");
        }

        private Document ConDocumento(params string[] clases)
        {
            if (documento == null) throw FueraDeEstado("No hay un documento abierto");
            if (clases.Length > 0 && !clases.Contains(documento.Clase)) throw FueraDeEstado("Comando invalido para el documento abierto");
            return documento;
        }

        private Document EnVenta()
        {
            Document d = ConDocumento("DF", "NC", "DNFH");
            if (d.Tipo == "Generico") throw FueraDeEstado("Comando invalido para el documento abierto");
            if (d.Pagando) throw FueraDeEstado("El documento ya esta en pago");
            return d;
        }

        private string EstadoInterno()
        {
            if (documento != null) return documento.Estado;
            return Dia.Any() ? "EnJornadaFiscal" : "InicioJornadaFiscal";
        }

        private static string Clase(string tipo)
        {
            if (NotasDeCredito.Contains(tipo)) return "NC";
            if (Fiscales.Contains(tipo)) return "DF";
            if (NoFiscalesHomologados.Contains(tipo)) return "DNFH";
            return null;
        }

        /// <summary>Splits an amount into net, VAT and internal taxes, as ImprimirItem describes it.</summary>
        private static Line Importe(XmlElement c, double cantidad, double precio, string condicion, double alicuota)
        {
            string modoPrecio = OneOf(c, "ModoBaseTotal", "ModoPrecioBase", "ModoPrecioTotal");
            string tipoII = Field(c, "TipoImpuestoInterno");
            double magnitud = tipoII == "" ? 0 : Num(c, "MagnitudImpuestoInterno");
            bool fijo = tipoII == "IIFijoMonto" || tipoII == "IIFijoKIVA";
            double tasaIva = condicion == "Gravado" ? alicuota / 100 : 0;
            double tasaII = fijo ? 0 : magnitud / 100;
            double fijos = fijo ? cantidad * magnitud : 0;
            var line = new Line { Condicion = condicion, Alicuota = alicuota, Cantidad = cantidad };
            line.Neto = modoPrecio == "ModoPrecioBase" ? cantidad * precio : (cantidad * precio - fijos) / (1 + tasaIva + tasaII);
            line.Iva = line.Neto * tasaIva;
            line.ImpInternos = line.Neto * tasaII + fijos;
            line.IIFijos = fijo;
            return line;
        }

        private Line Signo(Line l, int signo)
        {
            l.Neto *= signo; l.Iva *= signo; l.ImpInternos *= signo;
            l.Indice = ++indiceAuditoria;
            documento.Lines.Add(l);
            return l;
        }

        private Closed Terminar(bool cancelado)
        {
            var cerrado = new Closed
            {
                Tipo = documento.Tipo, Clase = documento.Clase, Numero = documento.Numero, Indice = ++indiceAuditoria,
                Zeta = zetas.Count + 1, Cancelado = cancelado, Documento = documento,
            };
            cerrados.Add(cerrado);
            ultimoNumero[documento.Tipo] = documento.Numero;
            ultimoCancelado = cancelado;
            datosCliente = codigoBarras = false;
            documentosAsociados.Clear();
            documento = null;
            return cerrado;
        }

        /// <summary>
        /// Queues the accumulator records of a query (one per document type, then the global one
        /// when asked) and answers the first; ContinuarConsultaAcumulados answers the next ones.
        /// </summary>
        private void Acumulados(IEnumerable<Closed> docs, string tipo, bool global, List<KeyValuePair<string, object>> f)
        {
            registros.Clear();
            List<Closed> elegidos = docs.Where(x => tipo == "" || tipo == "NoDocumento" || x.Tipo == tipo).ToList();
            foreach (var g in elegidos.GroupBy(x => x.Tipo))
            {
                var r = new List<KeyValuePair<string, object>>();
                Action<string, object> put = (k, v) => r.Add(new KeyValuePair<string, object>(k, v));
                var t = new Totals(g);
                string clase = g.First().Clase;
                put("Registro", clase != "DNFH" ? "RegistroDetalladoDF" : g.Key == "Generico" ? "RegistroDetalladoDNFHNoAcum" : "RegistroDetalladoDNFH");
                put("CodigoComprobante", g.Key); put("NumeroInicial", g.Min(x => x.Numero)); put("NumeroFinal", g.Max(x => x.Numero));
                put("Total", R(t.Total));
                if (clase != "DNFH")
                {
                    put("CantidadCancelados", t.Cancelados); put("TotalExento", R(t.Exento)); put("TotalNoGravado", R(t.NoGravado));
                    put("TotalGravado", R(t.Gravado)); put("TotalIVA", R(t.Iva)); put("TotalTributos", R(t.Tributos));
                    List<Document> emitidos = g.Where(x => !x.Cancelado).Select(x => x.Documento).ToList();
                    var ivas = emitidos.SelectMany(d => d.Lines).Where(l => l.Condicion == "Gravado").GroupBy(l => l.Alicuota).ToList();
                    for (int i = 0; i < 10; i++)
                    {
                        bool hay = i < ivas.Count;
                        put("AlicuotaIVA_" + (i + 1), hay ? ivas[i].Key : 0.0);
                        put("MontoIVA_" + (i + 1), hay ? R(ivas[i].Sum(l => l.Iva)) : 0.0);
                        put("MontoNetoSinIVA_" + (i + 1), hay ? R(ivas[i].Sum(l => l.Neto)) : 0.0);
                    }
                    var tributos = emitidos.SelectMany(d => d.Tributos).GroupBy(x => x.Key).ToList();
                    for (int i = 0; i < 11; i++)
                    {
                        put("CodigoTributo" + (i + 1), i < tributos.Count ? tributos[i].Key : "SinImpuestos");
                        put("ImporteTributo" + (i + 1), i < tributos.Count ? R(tributos[i].Sum(x => x.Value)) : 0.0);
                    }
                }
                registros.Enqueue(r);
            }
            if (global)
            {
                var r = new List<KeyValuePair<string, object>>();
                Action<string, object> put = (k, v) => r.Add(new KeyValuePair<string, object>(k, v));
                var t = new Totals(elegidos.Where(x => x.Clase != "DNFH"));
                put("Registro", "RegistroGlobal"); put("CodigoComprobante", tipo == "" ? "NoDocumento" : tipo);
                put("NumeroInicial", elegidos.Count == 0 ? 0 : elegidos.Min(x => x.Numero));
                put("NumeroFinal", elegidos.Count == 0 ? 0 : elegidos.Max(x => x.Numero));
                put("DF_CantidadCancelados", t.Cancelados); put("DF_CantidadEmitidos", t.Emitidos); put("DF_Total", R(t.Total));
                put("DF_TotalExento", R(t.Exento)); put("DF_TotalNoGravado", R(t.NoGravado)); put("DF_TotalGravado", R(t.Gravado));
                put("DF_TotalIVA", R(t.Iva)); put("DF_TotalTributos", R(t.Tributos));
                put("DNFH_Total", R(new Totals(elegidos.Where(x => x.Clase == "DNFH")).Total));
                registros.Enqueue(r);
            }
            SiguienteRegistro(f);
        }

        private void SiguienteRegistro(List<KeyValuePair<string, object>> f)
        {
            if (registros.Count == 0)
                f.Add(new KeyValuePair<string, object>("Registro", "RegistroFinal"));
            else
                f.AddRange(registros.Dequeue());
        }

        /// <summary>
        /// Queues a download (the documents or the command log as XML, base64 in blocks of 4096
        /// characters; no compression) and answers its first block.
        /// </summary>
        private void Bloques(string clase, string xml, List<KeyValuePair<string, object>> f)
        {
            string datos = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml));
            var cola = new Queue<string>();
            for (int i = 0; i < datos.Length; i += 4096) cola.Enqueue(datos.Substring(i, Math.Min(4096, datos.Length - i)));
            bloques[clase] = cola;
            SiguienteBloque(clase, f);
        }

        private void SiguienteBloque(string clase, List<KeyValuePair<string, object>> f)
        {
            Queue<string> cola;
            bool hay = bloques.TryGetValue(clase, out cola) && cola.Count > 0;
            f.Add(new KeyValuePair<string, object>("Registro", hay ? "BloqueInformacion" : "BloqueFinal"));
            f.Add(new KeyValuePair<string, object>("Informacion", hay ? cola.Dequeue() : ""));
        }

        private string Documentos(IEnumerable<Closed> docs)
        {
            var xml = new XmlDocument();
            XmlElement root = xml.CreateElement("Documentos");
            xml.AppendChild(root);
            foreach (Closed c in docs)
            {
                XmlElement e = Add(root, "Documento", null);
                e.SetAttribute("CodigoComprobante", c.Tipo);
                e.SetAttribute("Numero", c.Numero.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("Zeta", c.Zeta.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("Cancelado", c.Cancelado ? "Si" : "No");
                e.SetAttribute("Total", R(c.Documento.Total).ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("IVA", R(c.Documento.Lines.Sum(l => l.Iva)).ToString(CultureInfo.InvariantCulture));
            }
            return xml.OuterXml;
        }

        private List<Zeta> ZetasEntre(string tipoReporte, string desde, string hasta)
        {
            if (tipoReporte == "ReporteZNumero")
            {
                int a, b;
                int.TryParse(desde, out a);
                int.TryParse(hasta, out b);
                return zetas.Where(z => z.Numero >= a && z.Numero <= b).ToList();
            }
            return zetas.Where(z => string.CompareOrdinal(Fecha(z.Fecha), desde) >= 0 && string.CompareOrdinal(Fecha(z.Fecha), hasta) <= 0).ToList();
        }

        private Dictionary<string, string> Guardado(string clave)
        {
            Dictionary<string, string> d;
            if (!guardados.TryGetValue(clave, out d)) guardados[clave] = d = new Dictionary<string, string>();
            return d;
        }

        private void Guardar(string clave, XmlElement c, params string[] nombres)
        {
            Dictionary<string, string> d = Guardado(clave);
            foreach (string n in nombres) d[n] = Field(c, n);
        }

        private void Leer(string clave, List<KeyValuePair<string, object>> f, params string[] nombres)
        {
            Dictionary<string, string> d = Guardado(clave);
            string v;
            foreach (string n in nombres) f.Add(new KeyValuePair<string, object>(n, d.TryGetValue(n, out v) ? v : ""));
        }

        /// <summary>Runs one command against the state; false for a command this stand-in does not answer.</summary>
        private bool Run(string name, XmlElement c, List<KeyValuePair<string, object>> f)
        {
            Action<string, object> put = (k, v) => f.Add(new KeyValuePair<string, object>(k, v));
            Document d;
            switch (name)
            {
                case "ConsultarEstadoEspera":
                // These commands answer with success but change no state and do nothing else,
                // whereas the device itself opens the cash drawer, changes its port speed, stores
                // or erases the QR code and logos, and prints the peripheral test.
                case "AbrirCajonDinero":
                case "CambiarVelocidadPuerto":
                case "CrearCodigoQR":
                case "EliminarCodigoQR":
                case "CargarLogoAdicional":
                case "EliminarLogoAdicional":
                case "CambiarLogoUsuario":
                case "CargarLogoEmisor":
                case "EliminarLogoEmisor":
                case "ImprimirTextoPruebaPerifericos":
                    return true;
                // Only the line count is checked, and a negative count is refused; no paper is
                // fed, as the device would do.
                case "AvanzarPapelEstacionTique":
                case "AvanzarPapelEstacionAuditoria":
                case "AvanzarPapelAmbasEstaciones":
                    if (Int(c, "CantidadDeLineas") < 0) throw new FiscalError("ParametroInvalido", "Valor fuera de rango", false, "CantidadDeLineas");
                    return true;

                // These identity fields are fixed values, not the firmware data that a device
                // reports.
                case "ConsultarVersion":
                    put("Version", "1.00"); put("Marca", "Stand-in"); put("NombreProducto", "FiscalPrinterAr");
                    put("VersionMotor", "1.00"); put("FechaFirmware", Fecha(inicioJornada)); put("VersionProtocolo", 2);
                    return true;
                case "ConsultarUltimoError":
                    put("UltimoError", ultimoError == null ? "Ninguno" : ultimoError.Code);
                    put("NumeroParametro", ultimoErrorNumeroParametro);
                    put("Descripcion", ultimoError == null ? "" : ultimoError.Message);
                    put("Contexto", ultimoError == null ? "" : ultimoErrorContexto);
                    put("NombreParametro", ultimoError == null ? "" : ultimoError.Parametro);
                    return true;
                case "ConsultarEstado":
                {
                    string tipo = Field(c, "CodigoComprobante");
                    int numero, emitidos, cancelados;
                    bool todos = tipo == "" || tipo == "NoDocumento";
                    if (todos)
                        numero = cerrados.Count == 0 ? 0 : cerrados[cerrados.Count - 1].Numero;
                    else
                        ultimoNumero.TryGetValue(tipo, out numero);
                    emitidos = Dia.Count(x => !x.Cancelado && (todos || x.Tipo == tipo));
                    cancelados = Dia.Count(x => x.Cancelado && (todos || x.Tipo == tipo));
                    var aux = new List<string>();
                    if (datosCliente) aux.Add("DatosClienteAlmacenados");
                    if (codigoBarras) aux.Add("CodigoBarrasAlmacenado");
                    if (ultimoCancelado) aux.Add("UltimoComprobanteFueCancelado");
                    if (Guardado("Cajero").ContainsKey("NumeroCajero")) aux.Add("CajeroActivo");
                    put("EstadoAuxiliar", aux);
                    put("EstadoInterno", EstadoInterno());
                    put("ComprobanteEnCurso", documento == null ? "NoDocumento" : documento.Tipo);
                    put("CodigoComprobante", tipo == "" ? "NoDocumento" : tipo);
                    put("NumeroUltimoComprobante", numero); put("CantidadEmitidos", emitidos); put("CantidadCancelados", cancelados);
                    return true;
                }
                case "ConsultarDatosInicializacion":
                    foreach (var kv in datosInicializacion) put(kv.Key, kv.Value);
                    put("FechaInicioActividadesCompleta", datosInicializacion["FechaInicioActividades"]);
                    return true;
                case "CambiarCategoriaIVA":
                    SinDocumento();
                    datosInicializacion["ResponsabilidadIVA"] = OneOf(c, "ResponsabilidadIVA", "IFResponsableInscripto", "IFResponsableExento", "IFNoResponsable", "IFMonotributo", "IFMonotributoSocial");
                    return true;
                case "CambiarInscripIIBB":
                    SinDocumento();
                    datosInicializacion["IngBrutos"] = Field(c, "IngBrutos");
                    return true;
                case "CambiarFechaInicioActividades":
                    SinDocumento();
                    datosInicializacion["FechaInicioActividades"] = Field(c, "Fecha");
                    return true;
                case "ConsultarFechaHora":
                    put("Fecha", Fecha(Ahora)); put("Hora", Hora(Ahora));
                    return true;
                case "ConfigurarFechaHora":
                {
                    SinDocumento();
                    DateTime nueva;
                    if (!DateTime.TryParseExact(Field(c, "Fecha") + Field(c, "Hora"), "yyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out nueva))
                        throw new FiscalError("ParametroInvalido", "Fecha u hora invalida", false, "Fecha");
                    desfaseReloj = nueva - DateTime.Now;
                    return true;
                }

                case "OperacionCajero":
                    SinDocumento();
                    if (OneOf(c, "Operacion", "Entrada", "Salida") == "Entrada") Guardar("Cajero", c, "NumeroCajero", "NombreCajero");
                    else guardados.Remove("Cajero");
                    return true;
                case "ConsultarEstadoECR":
                    Leer("Cajero", f, "NumeroCajero", "NombreCajero");
                    if ((string)f[0].Value == "") f[0] = new KeyValuePair<string, object>("NumeroCajero", 0);
                    return true;
                // The network and mail settings are only stored and read back as sent; nothing is
                // applied to a connection.
                case "ConfigurarRed":
                    SinDocumento();
                    Guardar("Red", c, "DireccionIP", "Mascara", "Gateway", "DHCP");
                    return true;
                case "ConsultarConfiguracionRed":
                    Leer("Red", f, "DireccionIP", "Mascara", "Gateway", "DHCP");
                    return true;
                case "ConfigurarServidorCorreo":
                    SinDocumento();
                    Guardar("Correo", c, "DireccionIP", "Puerto", "DireccionRemitente", "Usuario", "Clave");
                    return true;
                case "ConsultarConfiguracionServidorCorreo":
                    Leer("Correo", f, "DireccionIP", "Puerto", "DireccionRemitente", "Usuario", "Clave");
                    if ((string)f[1].Value == "") f[1] = new KeyValuePair<string, object>("Puerto", 0);
                    return true;
                case "ConfigurarImpresoraFiscal":
                    SinDocumento();
                    Guardado("Configuracion")[Field(c, "Variable")] = Field(c, "Valor");
                    return true;
                case "ConsultarConfiguracionImpresoraFiscal":
                {
                    string v;
                    put("Valor", Guardado("Configuracion").TryGetValue(Field(c, "Variable"), out v) ? v : "");
                    return true;
                }
                case "ConfigurarZetaBorrable":
                    if (Int(c, "NumeroZeta") > zetas.Count) throw new FiscalError("ParametroInvalido", "Zeta inexistente", false, "NumeroZeta");
                    Guardar("ZetaBorrable", c, "NumeroZeta");
                    return true;
                case "ConsultarZetaBorrable":
                    Leer("ZetaBorrable", f, "NumeroZeta");
                    if ((string)f[0].Value == "") f[0] = new KeyValuePair<string, object>("NumeroZeta", 0);
                    return true;

                case "ConfigurarZona":
                case "ConsultarZona":
                {
                    string zona = Field(c, "IdentificadorZona");
                    int max;
                    if (!LineasPorZona.TryGetValue(zona, out max)) throw new FiscalError("ParametroInvalido", "Zona inexistente", false, "IdentificadorZona");
                    int linea = Int(c, "NumeroLinea");
                    if (linea < 0 || linea > max) throw new FiscalError("ParametroInvalido", "Linea fuera de rango", false, "NumeroLinea");
                    string clave = zona + "/" + Field(c, "Estacion") + "/" + linea;
                    if (name == "ConfigurarZona")
                    {
                        SinDocumento();
                        List<string> atributos = ListField(c, "Atributos");
                        textoZona[clave] = atributos.Contains("BorradoTexto") ? "" : Field(c, "Descripcion");
                        atributosZona[clave] = atributos.Where(a => a != "BorradoTexto").ToList();
                        return true;
                    }
                    string texto;
                    List<string> attrs;
                    put("Atributos", atributosZona.TryGetValue(clave, out attrs) ? attrs : new List<string>());
                    put("Descripcion", textoZona.TryGetValue(clave, out texto) ? texto : "");
                    put("MaximaCantidadLineas", max);
                    return true;
                }

                case "CargarDatosCliente":
                    SinDocumento();
                    Guardar("Cliente", c, "RazonSocial", "NumeroDocumento", "ResponsabilidadIVA", "TipoDocumento", "Domicilio");
                    datosCliente = true;
                    return true;
                case "CargarBeneficiario":
                    SinDocumento();
                    Guardar("Beneficiario", c, "RazonSocial", "NumeroDocumento", "TipoDocumento", "Domicilio");
                    return true;
                case "CargarTransportista":
                    SinDocumento();
                    Guardar("Transportista", c, "RazonSocial", "Cuit", "Domicilio", "NombreChofer");
                    return true;
                case "CargarCodigoBarras":
                    Guardar("CodigoBarras", c, "TipoCodigo", "Numero");
                    codigoBarras = true;
                    return true;
                case "CargarDocumentoAsociado":
                {
                    SinDocumento();
                    int linea = Int(c, "NumeroLinea");
                    if (linea < 1 || linea > 3) throw new FiscalError("ParametroInvalido", "Linea fuera de rango", false, "NumeroLinea");
                    documentosAsociados[linea] = new[] { "CodigoComprobante", "NumeroPos", "NumeroComprobante", "FechaComprobante" }.ToDictionary(n => n, n => Field(c, n));
                    return true;
                }
                case "ConsultarDocumentoAsociado":
                {
                    Dictionary<string, string> asociado;
                    if (!documentosAsociados.TryGetValue(Int(c, "NumeroLinea"), out asociado))
                        throw new FiscalError("ParametroInvalido", "Linea sin documento asociado", false, "NumeroLinea");
                    foreach (var kv in asociado) put(kv.Key, kv.Value);
                    return true;
                }

                case "AbrirDocumento":
                {
                    SinDocumento();
                    string tipo = Field(c, "CodigoComprobante");
                    string clase = Clase(tipo);
                    if (clase == null) throw new FiscalError("ParametroInvalido", "Tipo de comprobante invalido", false, "CodigoComprobante");
                    int ultimo;
                    ultimoNumero.TryGetValue(tipo, out ultimo);
                    documento = new Document
                    {
                        Tipo = tipo, Clase = clase, Numero = ultimo + 1,
                        Estado = tipo == "Generico" ? "ImprimiendoTextoNoFiscal" : tipo.StartsWith("Recibo") ? "ImprimiendoLineasRecibo" : "VendiendoItems",
                    };
                    put("NumeroComprobante", documento.Numero); put("IndiceAuditoria", ++indiceAuditoria);
                    return true;
                }
                case "ImprimirTextoFiscal":
                    d = EnVenta();
                    d.Estado = "ImprimiendoTextoFiscal";
                    return true;
                case "ImprimirTextoGenerico":
                    d = ConDocumento("DNFH");
                    d.Estado = "ImprimiendoTextoNoFiscal";
                    return true;
                case "ImprimirConceptoRecibo":
                    d = EnVenta();
                    if (!d.Tipo.StartsWith("Recibo")) throw FueraDeEstado("El documento abierto no es un recibo");
                    d.Estado = "ImprimiendoLineasRecibo";
                    return true;
                case "ImprimirItem":
                {
                    d = EnVenta();
                    if (d.Tipo.StartsWith("Recibo")) throw FueraDeEstado("Comando invalido para el documento abierto");
                    double cantidad = Num(c, "Cantidad"), precio = Num(c, "PrecioUnitario");
                    if (cantidad <= 0) throw new FiscalError("ParametroInvalido", "Valor fuera de rango", false, "Cantidad");
                    if (precio < 0) throw new FiscalError("ParametroInvalido", "Valor fuera de rango", false, "PrecioUnitario");
                    string condicion = OneOf(c, "CondicionIVA", "Gravado", "Exento", "NoGravado");
                    int signo = OneOf(c, "OperacionMonto", "ModoSumaMonto", "ModoRestaMonto") == "ModoRestaMonto" ? -1 : 1;
                    Line l = Signo(Importe(c, cantidad, precio, condicion, Num(c, "AlicuotaIVA")), signo);
                    l.EsItem = true;
                    d.Estado = "VendiendoItems";
                    put("IndiceAuditoria", l.Indice);
                    return true;
                }
                case "ImprimirDescuentoItem":
                {
                    d = EnVenta();
                    Line item = d.Lines.LastOrDefault(x => x.EsItem);
                    if (item == null) throw FueraDeEstado("No hay un item para descontar");
                    double monto = Num(c, "Monto");
                    if (monto <= 0) throw new FiscalError("ParametroInvalido", "Valor fuera de rango", false, "Monto");
                    Line l = Signo(Importe(c, 1, monto, item.Condicion, item.Alicuota), -1);
                    d.Estado = "VendiendoItems";
                    put("IndiceAuditoria", l.Indice);
                    return true;
                }
                case "AnularItem":
                {
                    d = EnVenta();
                    int indice = Int(c, "IndiceAuditoria");
                    Line item = d.Lines.FirstOrDefault(x => x.EsItem && x.Indice == indice);
                    if (item == null) throw new FiscalError("ParametroInvalido", "Item inexistente", false, "IndiceAuditoria");
                    d.Lines.Remove(item);
                    put("IndiceAuditoria", ++indiceAuditoria);
                    return true;
                }
                case "ImprimirAjuste":
                {
                    d = EnVenta();
                    var grupos = d.Lines.GroupBy(x => x.Condicion + "/" + x.Alicuota).ToList();
                    double total = d.Lines.Sum(x => x.Total);
                    if (grupos.Count == 0 || total <= 0) throw FueraDeEstado("No hay importe para ajustar");
                    double monto = Num(c, "Monto");
                    int signo = OneOf(c, "Operacion", "AjusteNeg", "AjustePos", "BonificacionGeneral") == "AjustePos" ? 1 : -1;
                    // The adjustment is shared among the document's VAT rates in proportion to their totals.
                    Line ultima = null;
                    foreach (var g in grupos)
                    {
                        Line first = g.First();
                        ultima = Signo(Importe(c, 1, monto * g.Sum(x => x.Total) / total, first.Condicion, first.Alicuota), signo);
                    }
                    d.Estado = "RealizandoOperacionAjuste";
                    put("IndiceAuditoria", ultima.Indice); put("CantidadIVAs", grupos.Count);
                    return true;
                }
                case "ImprimirAnticipoBonificacionEnvases":
                {
                    d = EnVenta();
                    string operacion = OneOf(c, "Operacion", "BonificacionIVA", "RecargoIVA", "DevolucionEnvases", "CobroAnticipo", "DescuentoAnticipo");
                    double monto = Num(c, "Monto");
                    if (monto <= 0) throw new FiscalError("ParametroInvalido", "Valor fuera de rango", false, "Monto");
                    string condicion = OneOf(c, "CondicionIVA", "Gravado", "Exento", "NoGravado");
                    int signo = operacion == "RecargoIVA" || operacion == "CobroAnticipo" ? 1 : -1;
                    Line l = Signo(Importe(c, 1, monto, condicion, Num(c, "AlicuotaIVA")), signo);
                    d.Estado = operacion.EndsWith("IVA") ? "RealizandoOperacionGlobalIVA" : "RealizandoOperacionAnticipo";
                    put("IndiceAuditoria", l.Indice);
                    return true;
                }
                case "ImprimirOtrosTributos":
                {
                    d = EnVenta();
                    double importe = Num(c, "Importe");
                    if (importe < 0) throw new FiscalError("ParametroInvalido", "Valor fuera de rango", false, "Importe");
                    Num(c, "BaseImponible");
                    d.Tributos.Add(new KeyValuePair<string, double>(Field(c, "Codigo"), importe));
                    d.Estado = "IngresandoOtrosTributos";
                    return true;
                }
                case "ConsultarCantidadIvasOtrosTributos":
                    d = ConDocumento("DF", "NC", "DNFH");
                    put("CantidadAlicuotasIVA", d.Lines.Select(x => x.Condicion + "/" + x.Alicuota).Distinct().Count());
                    put("CantidadOtrosTributos", d.Tributos.Count);
                    return true;
                case "ConsultarSubtotal":
                {
                    d = ConDocumento("DF", "NC", "DNFH");
                    double iva = d.Lines.Sum(x => x.Iva), ii = d.Lines.Sum(x => x.ImpInternos);
                    put("CantidadItems", R(d.Lines.Where(x => x.EsItem).Sum(x => x.Cantidad)));
                    put("Subtotal", R(d.Total)); put("MontoIVA", R(iva)); put("MontoPagado", R(d.Pagado));
                    put("MontoOtrosTributos", R(d.OtrosTributos)); put("MontoImpInternos", R(ii));
                    put("MontoBase", R(d.Lines.Sum(x => x.Neto))); put("AjusteRedondeo", Math.Round(R(d.Total) - d.Total, 4));
                    return true;
                }
                case "ImprimirPago":
                {
                    d = ConDocumento("DF", "NC");
                    if (!d.Lines.Any()) throw FueraDeEstado("No hay importe a pagar");
                    double monto = Num(c, "Monto");
                    if (monto <= 0) throw new FiscalError("ParametroInvalido", "Valor fuera de rango", false, "Monto");
                    if (OneOf(c, "Operacion", "Pagar", "Anular") == "Pagar")
                        d.Pagado += monto;
                    else if (monto > d.Pagado + 0.005)
                        throw new FiscalError("ParametroInvalido", "Monto mayor que lo pagado", false, "Monto");
                    else
                        d.Pagado -= monto;
                    d.Pagando = true;
                    d.Estado = "Pagando";
                    put("Saldo", Math.Max(0, R(d.Total - d.Pagado)));
                    return true;
                }
                case "CerrarDocumento":
                {
                    d = ConDocumento();
                    if (d.Clase != "DNFH")
                    {
                        if (!d.Lines.Any()) throw FueraDeEstado("Documento sin items");
                        if (R(d.Total - d.Pagado) > 0) throw FueraDeEstado("Falta registrar el pago");
                    }
                    int copias = Field(c, "Copias") == "" ? 0 : Int(c, "Copias");
                    Closed cerrado = Terminar(false);
                    cortes += 1 + Math.Max(0, copias);
                    put("NumeroComprobante", d.Numero); put("CantidadDePaginas", 1 + Math.Max(0, copias)); put("IndiceAuditoria", cerrado.Indice);
                    return true;
                }
                case "Cancelar":
                    ConDocumento();
                    Terminar(true);
                    return true;
                case "PedirReimpresion":
                    SinDocumento();
                    Closed reimpreso = cerrados.LastOrDefault(x => !x.Cancelado);
                    if (reimpreso == null) throw FueraDeEstado("No hay comprobante para reimprimir");
                    put("NumeroDeCopia", ++reimpreso.Copias);
                    return true;
                case "CopiarComprobante":
                case "EnviarDocumentoCorreo":
                {
                    SinDocumento();
                    string tipo = Field(c, "CodigoComprobante");
                    int numero = Int(c, "NumeroComprobante");
                    Closed cerrado = cerrados.LastOrDefault(x => !x.Cancelado && x.Tipo == tipo && x.Numero == numero);
                    if (cerrado == null) throw new FiscalError("ParametroInvalido", "Comprobante inexistente", false, "NumeroComprobante");
                    if (name == "CopiarComprobante") { put("Zeta", cerrado.Zeta); put("Indice", cerrado.Indice); }
                    return true;
                }

                case "ObtenerPrimerBloqueDocumento":
                {
                    string tipo = Field(c, "CodigoComprobante");
                    int desde = Int(c, "NumeroInicial"), hasta = Int(c, "NumeroFinal");
                    Bloques("Documento", Documentos(cerrados.Where(x => x.Tipo == tipo && x.Numero >= desde && x.Numero <= hasta)), f);
                    return true;
                }
                case "ObtenerPrimerBloqueAuditoria":
                {
                    List<int> numeros = ZetasEntre(Field(c, "TipoReporte"), Field(c, "ZetaFechaInicial"), Field(c, "ZetaFechaFinal")).Select(z => z.Numero).ToList();
                    if (numeros.Count == 0) throw new FiscalError("ParametroInvalido", "Sin cierres Z en el rango", false, "ZetaFechaInicial");
                    Bloques("Auditoria", Documentos(cerrados.Where(x => numeros.Contains(x.Zeta))), f);
                    return true;
                }
                case "ObtenerPrimerBloqueReporteElectronico":
                {
                    List<int> numeros = ZetasEntre("ReporteZFecha", Field(c, "FechaInicial"), Field(c, "FechaFinal")).Select(z => z.Numero).ToList();
                    if (numeros.Count == 0) throw new FiscalError("ParametroInvalido", "Sin cierres Z en el rango", false, "FechaInicial");
                    Bloques("ReporteElectronico", Documentos(cerrados.Where(x => numeros.Contains(x.Zeta))), f);
                    return true;
                }
                case "ObtenerPrimerBloqueLog":
                {
                    var xml = new XmlDocument();
                    XmlElement log = xml.CreateElement("Log");
                    xml.AppendChild(log);
                    foreach (string entrada in bitacora) Add(log, "Comando", entrada);
                    Bloques("Log", xml.OuterXml, f);
                    return true;
                }
                case "ObtenerSiguienteBloqueDocumento":
                case "ObtenerSiguienteBloqueAuditoria":
                case "ObtenerSiguienteBloqueReporteElectronico":
                case "ObtenerSiguienteBloqueLog":
                    SiguienteBloque(name.Substring("ObtenerSiguienteBloque".Length), f);
                    return true;

                // The cutter count counts only the documents, copies and X or Z reports handled
                // here, and the hours run from when this object was created. Paper, print head and
                // battery readings are always 0 rather than measured values.
                case "ConsultarParametroHardware":
                    switch (OneOf(c, "Parametro", "CargandoBateria", "NivelBateria", "UsoCabezal", "UsoPapel", "UsoCuchilla", "TiempoOperacion"))
                    {
                        case "UsoCuchilla": put("Unidades", "Cortes"); put("Actual", cortes); put("Acumulado", cortes); break;
                        case "TiempoOperacion":
                            int horas = (int)(DateTime.Now - encendido).TotalHours;
                            put("Unidades", "Horas"); put("Actual", horas); put("Acumulado", horas); break;
                        case "UsoPapel": put("Unidades", "Milimetros"); put("Actual", 0); put("Acumulado", 0); break;
                        case "UsoCabezal": put("Unidades", "Caracteres"); put("Actual", 0); put("Acumulado", 0); break;
                        default: put("Unidades", "EstadoBinario"); put("Actual", 0); put("Acumulado", 0); break;
                    }
                    put("Referencia", 0);
                    return true;
                case "ConsultarCapacidadesImpresoraFiscal":
                {
                    string capacidad = OneOf(c, "Capacidad", "SoportaEstacion", "SoportaComprobante", "SoportaCajon", "AnchoTotalImpresion", "AnchoRazonSocial", "AnchoTextoFiscal", "AnchoTextoVenta");
                    string valor = capacidad == "SoportaEstacion" ? (Field(c, "Estacion") == "EstacionSlip" ? "No" : "Si")
                        : capacidad == "SoportaComprobante" ? (Clase(Field(c, "CodigoComprobante")) != null ? "Si" : "No")
                        : capacidad == "SoportaCajon" ? "Si"
                        : capacidad == "AnchoTotalImpresion" ? "48" : "40";
                    put("Valor", valor);
                    return true;
                }
                // This always reports that the printer is not blocked, whatever state the commands
                // have left it in.
                case "ConsultarInformacionBloqueo":
                    put("CodigoBloqueo", "SinBloqueo"); put("Descripcion", ""); put("Contexto", "");
                    put("BloqueosAnteriores", 0); put("MaximaCantidadBloqueos", 0);
                    return true;
                // No electronic-invoice server or certificate is configured in this stand-in.
                case "ConsultarVigenciaCertificados":
                    put("Nombre", ""); put("FechaDesde", ""); put("HoraDesde", "000000"); put("FechaHasta", ""); put("HoraHasta", "000000");
                    put("CRTValido", "No"); put("CadenaAFIPValida", "No");
                    return true;
                case "ConsultarDatosFacturaElectronica":
                    put("CodigoAutorizacion", ""); put("TipoAutorizacion", "NO_AUTORIZADO"); put("PuntoVentaAutorizacion", datosInicializacion["NumeroPos"]);
                    put("VigenciaDesde", ""); put("VigenciaHasta", ""); put("NumeroComprobanteAutorizado", 0);
                    foreach (string n in new[] { "Observaciones1", "Observaciones2", "Observaciones3", "Errores1", "Errores2", "Errores3", "URLComprobante" })
                        put(n, "");
                    return true;
                case "ConsultarEstadoFacturaElectronica":
                    put("Modo", "Homologacion"); put("ComunicacionServidorLocal", "NoComprobado"); put("ComunicacionServidorAFIP", "NoComprobado");
                    put("ServidorAFIPOperando", "NoComprobado"); put("DescripcionEstado", "Sin servidor de factura electronica");
                    return true;

                case "CerrarJornadaFiscal":
                {
                    SinDocumento();
                    cortes++;
                    string reporte = OneOf(c, "Reporte", "ReporteX", "ReporteZ");
                    Totals df = new Totals(Dia.Where(x => x.Clase == "DF")), nc = new Totals(Dia.Where(x => x.Clase == "NC")), dnfh = new Totals(Dia.Where(x => x.Clase == "DNFH"));
                    DateTime ahora = Ahora;
                    put("Reporte", reporte);
                    if (reporte == "ReporteX")
                    {
                        put("Numero", ++numeroX);
                        put("FechaInicio", Fecha(inicioJornada)); put("HoraInicio", Hora(inicioJornada));
                        put("FechaCierre", Fecha(ahora)); put("HoraCierre", Hora(ahora));
                        put("DF_Total", R(df.Total)); put("DF_TotalIVA", R(df.Iva)); put("DF_TotalTributos", R(df.Tributos)); put("DF_CantidadEmitidos", df.Emitidos);
                        put("NC_Total", R(nc.Total)); put("NC_TotalIVA", R(nc.Iva)); put("NC_TotalTributos", R(nc.Tributos)); put("NC_CantidadEmitidos", nc.Emitidos);
                        put("DNFH_CantidadEmitidos", dnfh.Emitidos);
                        return true;
                    }
                    var z = new Zeta { Numero = zetas.Count + 1, Fecha = ahora };
                    put("Numero", z.Numero); put("Fecha", Fecha(ahora));
                    foreach (var p in new[] { new { K = "DF", T = df }, new { K = "NC", T = nc } })
                    {
                        put(p.K + "_Total", R(p.T.Total)); put(p.K + "_TotalGravado", R(p.T.Gravado)); put(p.K + "_TotalNoGravado", R(p.T.NoGravado));
                        put(p.K + "_TotalExento", R(p.T.Exento)); put(p.K + "_TotalIVA", R(p.T.Iva)); put(p.K + "_TotalTributos", R(p.T.Tributos));
                        put(p.K + "_CantidadEmitidos", p.T.Emitidos); put(p.K + "_CantidadCancelados", p.T.Cancelados);
                    }
                    put("DNFH_Total", R(dnfh.Total)); put("DNFH_CantidadEmitidos", dnfh.Emitidos);
                    zetas.Add(z);
                    ultimoCancelado = false;
                    inicioJornada = ahora;
                    return true;
                }
                case "ReportarZetasPorFecha":
                case "ReportarZetasPorNumeroZeta":
                    SinDocumento();
                    if (zetas.Count == 0) throw FueraDeEstado("No hay cierres Z");
                    return true;
                case "ObtenerRangoZetasPorFechas":
                {
                    string desde = Field(c, "FechaInicial"), hasta = Field(c, "FechaFinal");
                    var enRango = zetas.Where(x => string.CompareOrdinal(Fecha(x.Fecha), desde) >= 0 && string.CompareOrdinal(Fecha(x.Fecha), hasta) <= 0).ToList();
                    if (enRango.Count == 0) throw new FiscalError("ParametroInvalido", "Sin cierres Z en el rango", false, "FechaInicial");
                    put("ZetaInicial", enRango.First().Numero); put("ZetaFinal", enRango.Last().Numero);
                    return true;
                }
                case "ObtenerRangoFechasPorZetas":
                {
                    int desde = Int(c, "ZetaInicial"), hasta = Int(c, "ZetaFinal");
                    if (desde < 1 || hasta > zetas.Count || desde > hasta) throw new FiscalError("ParametroInvalido", "Zeta inexistente", false, "ZetaInicial");
                    put("FechaInicial", Fecha(zetas[desde - 1].Fecha)); put("FechaFinal", Fecha(zetas[hasta - 1].Fecha));
                    return true;
                }
                case "ConsultarAcumuladosComprobante":
                {
                    string tipo = Field(c, "CodigoComprobante");
                    int numero = Int(c, "NumeroComprobante");
                    List<Closed> docs = cerrados.Where(x => x.Tipo == tipo && x.Numero == numero).ToList();
                    if (docs.Count == 0) throw new FiscalError("ParametroInvalido", "Comprobante inexistente", false, "NumeroComprobante");
                    Acumulados(docs, tipo, false, f);
                    return true;
                }
                case "ConsultarAcumuladosMemoriaDeTrabajo":
                    Acumulados(Dia, Field(c, "CodigoComprobante"), true, f);
                    return true;
                case "ConsultarAcumuladosCierreZeta":
                {
                    string clave = Field(c, "NumeroZetaFecha");
                    Zeta z = OneOf(c, "TipoReporte", "ReporteZNumero", "ReporteZFecha") == "ReporteZNumero"
                        ? zetas.FirstOrDefault(x => x.Numero.ToString(CultureInfo.InvariantCulture) == clave)
                        : zetas.LastOrDefault(x => Fecha(x.Fecha) == clave);
                    if (z == null) throw new FiscalError("ParametroInvalido", "Zeta inexistente", false, "NumeroZetaFecha");
                    Acumulados(cerrados.Where(x => x.Zeta == z.Numero), Field(c, "CodigoComprobante"), true, f);
                    return true;
                }
                case "ContinuarConsultaAcumulados":
                    SiguienteRegistro(f);
                    return true;
                case "ConsultarInformacionAritmetica":
                {
                    d = ConDocumento("DF", "NC", "DNFH");
                    int indice = Int(c, "IndiceAuditoria");
                    Line l = d.Lines.FirstOrDefault(x => x.Indice == indice);
                    if (l == null) throw new FiscalError("ParametroInvalido", "Linea inexistente", false, "IndiceAuditoria");
                    put("Cantidad", l.Cantidad); put("PrecioUnitarioBase", l.Neto / l.Cantidad); put("PrecioUnitarioTotal", l.Total / l.Cantidad);
                    put("CondicionIVA", l.Condicion); put("TasaIVA", l.Alicuota); put("MontoIVA", l.Iva);
                    put("MontoImpuestosInternos", l.ImpInternos); put("ImpuestosInternosFijos", l.IIFijos ? "Si" : "No");
                    put("MontoBase", l.Neto); put("MontoTotal", l.Total);
                    put("MontoIVAImpreso", R(l.Iva)); put("MontoImpuestosInternosImpreso", R(l.ImpInternos));
                    put("MontoBaseImpreso", R(l.Neto)); put("MontoTotalImpreso", R(l.Total));
                    return true;
                }
                case "ConsultarCapacidadZetas":
                {
                    string borrable;
                    Guardado("ZetaBorrable").TryGetValue("NumeroZeta", out borrable);
                    put("CantidadDeZetasRemanentes", CapacidadZetas - zetas.Count); put("UltimaZeta", zetas.Count);
                    put("UltimaZetaBajada", 0); put("UltimaZetaBorrable", string.IsNullOrEmpty(borrable) ? "0" : borrable);
                    put("FechaUltimaBajada", ""); put("FechaUltimaZetaBajada", "");
                    put("DigestosGrabados", zetas.Count); put("DigestosDisponibles", CapacidadZetas - zetas.Count);
                    put("FechaJornadaActual", Fecha(inicioJornada));
                    put("UmbralMemoriaFiscalLlena", CapacidadZetas); put("UmbralMemoriaFiscalCasiLlena", CapacidadZetas - 100);
                    put("PrimeraZetaEnMemoriaAuditoria", zetas.Count == 0 ? 0 : 1); put("UltimaZetaEnMemoriaAuditoria", zetas.Count);
                    put("AlmacenamientoTotalMemoriaAuditoria", CapacidadZetas); put("AlmacenamientoLibreMemoriaAuditoria", CapacidadZetas - zetas.Count);
                    put("UmbralMemoriaAuditoriaLlena", CapacidadZetas); put("UmbralMemoriaAuditoriaCasiLlena", CapacidadZetas - 100);
                    put("AlmacenamientoSecundario", "AlmacenamientoSecundarioAusente"); put("BajasAnteriores", 0);
                    foreach (string n in new[] { "BytesMemoriaDinamicaUsada", "BytesMemoriaDinamicaLibre", "BytesAlmacenamientoPrincipal", "BytesAlmacenamientoPrincipalLibre", "BytesAlmacenamientoSecundario", "BytesAlmacenamientoSecundarioLibre" })
                        put(n, 0);
                    return true;
                }
            }
            return false;
        }
    }
}
