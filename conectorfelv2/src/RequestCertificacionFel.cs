/*
 * Builds a tax document made of general data, parties, lines, taxes, totals, phrases, addenda and
 * complements, then has it signed and certified over HTTPS. Each builder call fills or appends to
 * the shared documento_fel. Abonos_factura_cambiaria feeds the complemento_cambiaria field and
 * Adendas feeds the hash_adendas table, and these reach the document through Complemento_cambiaria
 * and Agregar_adendas. enviar_peticion_fel turns the document into XML and has Firma_Xml_Emisor
 * sign it. It then posts the signed result to the certifier and reports back in one
 * comma-separated key:value text. Once a send runs to its end the three shared fields are null, so
 * the next document needs a new instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;
using System.Security.Authentication;

namespace conectorfelv2
{
    public class RequestCertificacionFel : IApifel
    {
        /// <summary>
        /// SslProtocols counterpart of Tls12; the requests below use the SecurityProtocolType
        /// constant.
        /// </summary>
        public const SslProtocols _Tls12 = SslProtocols.Tls12;
        /// <summary>
        /// Assigned to ServicePointManager.SecurityProtocol before each request. That property is
        /// process-wide, so later requests elsewhere in the application are also limited to TLS
        /// 1.2.
        /// </summary>
        public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;
        /// <summary>
        /// Addresses of the signing and certifying services. The annulment sends its signature
        /// request to UrlFirma too; a host may point both at another server.
        /// </summary>
        public static string UrlFirma = "https://signer-emisores.feel.com.gt/sign_solicitud_firmas/firma_xml";
        /// <summary>
        /// enviar_peticion_fel posts the signed document here. The field is static, so a change
        /// applies to every instance.
        /// </summary>
        public static string UrlCertificacion = "https://certificador.feel-rarp.com/fel/certificacion/v2/dte";
        /// <summary>
        /// The document under construction: every builder method writes into it, and
        /// enviar_peticion_fel reads it and then sets it to null.
        /// </summary>
        DocumentoFel documento_fel = new DocumentoFel();
        
        /// <summary>
        /// Addendum key/value pairs collected by Adendas; they reach the document only when
        /// Agregar_adendas wraps this table in an Adenda.
        /// </summary>
        Hashtable hash_adendas = new Hashtable();
        
        /// <summary>
        /// Shared cambiaria complement. Abonos_factura_cambiaria fills its abono list, and
        /// Complemento_cambiaria sets its identifiers and adds it to the complements.
        /// </summary>
        ComplementoCambiaria complemento_cambiaria = new ComplementoCambiaria();
        
        
        public RequestCertificacionFel()
        {
            

        }

        /// <summary>
        /// Returns the same fixed text for any nombre and has no other effect.
        /// </summary>
        public string test_dll(string nombre)
        {
            return "Libreria de Traduccion para el API FEL de BRIVINEX";
        }

        /// <summary>
        /// Replaces any earlier general data. FechaHoraEmision is parsed by DateTime.Parse under
        /// the current culture and rewritten with a fixed -06:00 suffix, with no time zone
        /// conversion: an input time of 14:30 is sent as T14:30:00-06:00. Empty Exportacion,
        /// NumeroAcceso or TipoPersoneria leave those properties unset. A null NumeroAcceso is not
        /// empty, and Convert.ToInt32 turns it into 0. Always returns true; bad input throws
        /// instead.
        /// </summary>
        public bool Datos_generales(string CodigoMoneda, string FechaHoraEmision, string Tipo, string Exportacion, string NumeroAcceso, string TipoPersoneria)
        {
            bool Respuesta = true;

            DateTime fecha_generada = DateTime.Parse(FechaHoraEmision);
            
            DatosGenerales datosGenerales = new DatosGenerales();

            datosGenerales.CodigoMoneda = CodigoMoneda;
            datosGenerales.FechaHoraEmision = fecha_generada.ToString("yyyy-MM-ddTHH:mm:ss-06:00");
            datosGenerales.Tipo = Tipo;
            if(Exportacion != ""){
                datosGenerales.Exportacion = Exportacion;
            }
            if(NumeroAcceso != ""){ 
                datosGenerales.NumeroAcceso = Convert.ToInt32(NumeroAcceso);
            }
            if(TipoPersoneria != ""){
                datosGenerales.TipoPersoneria = TipoPersoneria;
            }
            documento_fel.datos_generales = datosGenerales;
            return Respuesta;
        }

        /// <summary>
        /// Replaces any earlier issuer data. Only CorreoEmisor is optional and is left unset when
        /// empty; every other argument is copied as given. enviar_peticion_fel reads NITEmisor from
        /// here to fill the nit_emisor field of the certification request.
        /// </summary>
        public bool Datos_emisor(
            string AfiliacionIVA, 
            int CodigoEstablecimiento, 
            string CodigoPostal,
            string CorreoEmisor, 
            string Pais, 
            string Departamento, 
            string Municipio, 
            string Direccion, 
            string NITEmisor,
            string NombreEmisor, 
            string NombreComercial)
        {
            bool Respuesta = true;

            DatosEmisor datosEmisor = new DatosEmisor();

            datosEmisor.AfiliacionIVA = AfiliacionIVA;
            datosEmisor.CodigoEstablecimiento = CodigoEstablecimiento;
            datosEmisor.CodigoPostal = CodigoPostal;
            if(CorreoEmisor != ""){
                datosEmisor.CorreoEmisor = CorreoEmisor;
            }
            datosEmisor.Departamento = Departamento;
            datosEmisor.Direccion = Direccion;
            datosEmisor.Municipio = Municipio;
            datosEmisor.NITEmisor = NITEmisor;
            datosEmisor.NombreComercial = NombreComercial;
            datosEmisor.NombreEmisor = NombreEmisor;
            datosEmisor.Pais = Pais;
            
            documento_fel.datos_emisor = datosEmisor;

            return Respuesta;
        }

        /// <summary>
        /// Replaces any earlier receiver data. CorreoReceptor and TipoEspecial are left unset when
        /// passed as empty strings, and all other values are copied unchanged.
        /// </summary>
        public bool Datos_receptor(
            string IDReceptor, 
            string NombreReceptor, 
            string CodigoPostal,
            string CorreoReceptor, 
            string Pais, 
            string Departamento, 
            string Municipio, 
            string Direccion, 
            string TipoEspecial)
        {
            bool Respuesta = true;

            DatosReceptor datosReceptor = new DatosReceptor();

            datosReceptor.CodigoPostal = CodigoPostal;
            if (CorreoReceptor != ""){
                datosReceptor.CorreoReceptor = CorreoReceptor;
            }
            datosReceptor.Departamento = Departamento;
            datosReceptor.Direccion = Direccion;
            datosReceptor.IDReceptor = IDReceptor;
            datosReceptor.Municipio = Municipio;
            datosReceptor.NombreReceptor = NombreReceptor;
            datosReceptor.Pais = Pais;
            if(TipoEspecial != ""){
                datosReceptor.TipoEspecial = TipoEspecial;
            }

            documento_fel.datos_receptor = datosReceptor;

            return Respuesta;
        }

        /// <summary>
        /// Appends one phrase per call, in call order, with no check for repeats. NumeroResolucion
        /// and FechaResolucion are skipped when empty, and FechaResolucion is passed on as text
        /// without parsing.
        /// </summary>
        public bool Frases(int frase, int escenario, string NumeroResolucion, string FechaResolucion)
        {
            bool Respuesta = true;

            Frases frases_para_agregar = new Frases();
            frases_para_agregar.TipoFrase = frase;
            frases_para_agregar.CodigoEscenario = escenario;

            if(NumeroResolucion != ""){
                frases_para_agregar.NumeroResolucion = NumeroResolucion;
            }
            if(FechaResolucion != ""){
                frases_para_agregar.FechaResolucion = FechaResolucion;
            }
            documento_fel.frases.Add(frases_para_agregar);
            
            return Respuesta;
        }

        public bool Item_un_impuesto(
            string BienOServicio, 
            string UnidadMedida, 
            string Cantidad, 
            string Descripcion,
            int NumeroLinea, 
            string PrecioUnitario,
            string Precio, 
            string Descuento, 
            string Total, 
            string NombreCorto1, 
            int CodigoUnidadGravable1,
            string CantidadUnidadesGravables1,
            string MontoGravable1,
            string MontoImpuesto1)
        {
            bool Respuesta = true;

            Items LineaItems = new Items();

            //DATOS DE CADA DETALLE           
            LineaItems.BienOServicio = BienOServicio;
            LineaItems.Cantidad = Convert.ToDouble(Cantidad);
            LineaItems.Descripcion = Descripcion;
            if(Descuento != ""){
                LineaItems.Descuento = Convert.ToDouble(Descuento);
            }
            LineaItems.NumeroLinea = NumeroLinea;
            LineaItems.Precio = Convert.ToDouble(Precio);
            LineaItems.PrecioUnitario = Convert.ToDouble(PrecioUnitario);
            LineaItems.UnidadMedida = UnidadMedida;
            LineaItems.Total = Convert.ToDouble(Total);

            //IMPUESTOS DE CADA DETALLE 
            ImpuestosDetalle impuestos1 = new ImpuestosDetalle();
            impuestos1.NombreCorto = NombreCorto1;
            impuestos1.CodigoUnidadGravable = CodigoUnidadGravable1;
            //Grupo opcional: Para gravables por unidad
            if (CantidadUnidadesGravables1 != ""){
                impuestos1.CantidadUnidadesGravables = Convert.ToDouble(CantidadUnidadesGravables1);
            }
            //Grupo opcional: Para exentos sin derecho a credito
            if (MontoGravable1 != ""){
                impuestos1.MontoGravable = Convert.ToDouble(MontoGravable1);
            }
            impuestos1.MontoImpuesto = Convert.ToDouble(MontoImpuesto1);

            //Articulo con un impuesto
            impuestos1.Total = Convert.ToDouble(Total);
            LineaItems.impuestos_detalle.Add(impuestos1);

            //AGREGAR DETALLE A LA FACTURA
            documento_fel.items.Add(LineaItems);

            return Respuesta;
        }

        /// <summary>
        /// Works like Item_un_impuesto but attaches two tax entries, first then second. Both
        /// entries receive the whole line Total. Each entry's optional unit quantity and taxable
        /// amount are skipped independently when empty.
        /// </summary>
        public bool Item_dos_impuestos(
            string BienOServicio, 
            string UnidadMedida, 
            string Cantidad, 
            string Descripcion,
            int NumeroLinea, 
            string PrecioUnitario,
            string Precio, 
            string Descuento, 
            string Total, 
            string NombreCorto1, 
            int CodigoUnidadGravable1,
            string CantidadUnidadesGravables1,
            string MontoGravable1,
            string MontoImpuesto1,
            string NombreCorto2, 
            int CodigoUnidadGravable2,
            string CantidadUnidadesGravables2,
            string MontoGravable2,
            string MontoImpuesto2)
        {
            bool Respuesta = true;

            Items LineaItems = new Items();

            //DATOS DE CADA DETALLE           
            LineaItems.BienOServicio = BienOServicio;
            LineaItems.Cantidad = Convert.ToDouble(Cantidad);
            LineaItems.Descripcion = Descripcion;
            if(Descuento != ""){
                LineaItems.Descuento = Convert.ToDouble(Descuento);
            }
            LineaItems.NumeroLinea = NumeroLinea;
            LineaItems.Precio = Convert.ToDouble(Precio);
            LineaItems.PrecioUnitario = Convert.ToDouble(PrecioUnitario);
            LineaItems.UnidadMedida = UnidadMedida;
            LineaItems.Total = Convert.ToDouble(Total);
            //IMPUESTOS DE CADA DETALLE 
            ImpuestosDetalle impuestos1 = new ImpuestosDetalle();
            impuestos1.NombreCorto = NombreCorto1;
            impuestos1.CodigoUnidadGravable = CodigoUnidadGravable1;
            //Grupo opcional: Para gravables por unidad
            if (CantidadUnidadesGravables1 != ""){
                impuestos1.CantidadUnidadesGravables = Convert.ToDouble(CantidadUnidadesGravables1);
            }
            //Grupo opcional: Para exentos sin derecho a credito
            if (MontoGravable1 != ""){
                impuestos1.MontoGravable = Convert.ToDouble(MontoGravable1);
            }
            impuestos1.MontoImpuesto = Convert.ToDouble(MontoImpuesto1);
            //Articulo con un impuesto
            impuestos1.Total = Convert.ToDouble(Total);
            LineaItems.impuestos_detalle.Add(impuestos1);
            //O con dos impuestos:
            ImpuestosDetalle impuestos2 = new ImpuestosDetalle();
            impuestos2.NombreCorto = NombreCorto2;
            impuestos2.CodigoUnidadGravable = CodigoUnidadGravable2;
            //Grupo opcional: Para gravables por unidad
            if (CantidadUnidadesGravables2 != ""){
                impuestos2.CantidadUnidadesGravables = Convert.ToDouble(CantidadUnidadesGravables2);
            }
            //Grupo opcional: Para exentos sin derecho a credito
            if (MontoGravable2 != ""){
                impuestos2.MontoGravable = Convert.ToDouble(MontoGravable2);
            }
            impuestos2.MontoImpuesto = Convert.ToDouble(MontoImpuesto2);
            impuestos2.Total = Convert.ToDouble(Total);
            LineaItems.impuestos_detalle.Add(impuestos2);
            //AGREGAR DETALLE A LA FACTURA
            documento_fel.items.Add(LineaItems);

            return Respuesta;
        }

        /// <summary>
        /// Appends a line without adding any tax entry. Only Descuento may be empty; every other
        /// amount must parse as a number.
        /// </summary>
        public bool Item_sin_impuesto(
            string BienOServicio, 
            string UnidadMedida, 
            string Cantidad, 
            string Descripcion,
            int NumeroLinea, 
            string PrecioUnitario,
            string Precio, 
            string Descuento, 
            string Total)
        {
            bool Respuesta = true;

            Items LineaItems = new Items();

            //DATOS DE CADA DETALLE           
            LineaItems.BienOServicio = BienOServicio;
            LineaItems.Cantidad = Convert.ToDouble(Cantidad);
            LineaItems.Descripcion = Descripcion;
            if(Descuento != ""){
                LineaItems.Descuento = Convert.ToDouble(Descuento);
            }
            LineaItems.NumeroLinea = NumeroLinea;
            LineaItems.Precio = Convert.ToDouble(Precio);
            LineaItems.PrecioUnitario = Convert.ToDouble(PrecioUnitario);
            LineaItems.UnidadMedida = UnidadMedida;
            LineaItems.Total = Convert.ToDouble(Total);

            
            //AGREGAR DETALLE A LA FACTURA
            documento_fel.items.Add(LineaItems);

            return Respuesta;
        }

        /// <summary>
        /// Appends one tax summary entry per call. Nothing here sums the line taxes, so the caller
        /// supplies TotalMontoImpuesto, and a repeated NombreCorto produces a second entry.
        /// </summary>
        public bool total_impuestos(string NombreCorto, string TotalMontoImpuesto)
        {
            bool Respuesta = true;

            ImpuestosResumen impuestos1 = new ImpuestosResumen();

            impuestos1.NombreCorto = NombreCorto;
            impuestos1.TotalMontoImpuesto = Convert.ToDouble(TotalMontoImpuesto);
            documento_fel.impuestos_resumen.Add(impuestos1);
            
            return Respuesta;
        }

        /// <summary>
        /// Replaces any earlier totals. GranTotal is taken as given and is not compared with the
        /// items or taxes here.
        /// </summary>
        public bool Totales(string GranTotal)
        {
            bool Respuesta = true;

            Totales totales = new Totales();

            totales.GranTotal = Convert.ToDouble(GranTotal);
            

            documento_fel.totales = totales;
            return Respuesta;
        }

        /// <summary>
        /// Stores one addendum pair. Hashtable.Add throws ArgumentException when LLave is already
        /// present and ArgumentNullException when it is null, so each key can be given only once
        /// per document.
        /// </summary>
        public bool Adendas(string LLave, string Valor)
        {
            bool Respuesta = true;
            hash_adendas.Add(LLave, Valor);
            return Respuesta;
        }

        /// <summary>
        /// Wraps the collected pairs in one Adenda and appends it, so call it after the Adendas
        /// calls. Calling it again appends another Adenda holding hash_adendas.
        /// </summary>
        public bool Agregar_adendas()
        {
            bool Respuesta = true;

            Adenda nuevas_adendas = new Adenda();
            nuevas_adendas.adenda = hash_adendas;
            documento_fel.adendas.Add(nuevas_adendas);
            return Respuesta;
        }

        /// <summary>
        /// Appends an export complement. The three codes, buyer address, buyer name, exporter name
        /// and OtraReferencia are skipped when empty. DireccionConsignatarioODestinatario,
        /// NombreConsignatarioODestinatario and Incoterm are always copied, even when empty.
        /// </summary>
        public bool Complemento_exportacion(
            string IDComplemento, 
            string NombreComplemento, 
            string URIComplemento,
            string CodigoComprador, 
            string CodigoConsignatarioODestinatario,
            string CodigoExportador, 
            string DireccionComprador, 
            string DireccionConsignatarioODestinatario,     
            string Incoterm, 
            string NombreComprador, 
            string NombreConsignatarioODestinatario,
            string NombreExportador, 
            string OtraReferencia)
        {
            bool Respuesta = true; 

            ComplementoExportacion exportacion = new ComplementoExportacion();

            exportacion.IDComplemento = IDComplemento;
            exportacion.NombreComplemento = NombreComplemento;
            exportacion.URIComplemento = URIComplemento;

            if (CodigoComprador != ""){
                exportacion.CodigoComprador = CodigoComprador;
            }
            if (CodigoConsignatarioODestinatario != ""){
                exportacion.CodigoConsignatarioODestinatario = CodigoConsignatarioODestinatario;
            }
            if (CodigoExportador != ""){
                exportacion.CodigoExportador = CodigoExportador;
            }
            if (DireccionComprador != ""){
                exportacion.DireccionComprador = DireccionComprador;
            }

            exportacion.DireccionConsignatarioODestinatario = DireccionConsignatarioODestinatario;
            exportacion.Incoterm = Incoterm;
            
            if (NombreComprador != ""){
                exportacion.NombreComprador = NombreComprador;
            }
            exportacion.NombreConsignatarioODestinatario = NombreConsignatarioODestinatario;
            if (NombreExportador != ""){
                exportacion.NombreExportador = NombreExportador;
            }

            if (OtraReferencia != ""){
                exportacion.OtraReferencia = OtraReferencia;
            }
            
            documento_fel.complementos.Add(exportacion);
            
            return Respuesta;
        }

        /// <summary>
        /// Sets the identifiers on the complemento_cambiaria field and appends that field to the
        /// complements; abonos from Abonos_factura_cambiaria are kept in the same field. A second
        /// call appends the field again.
        /// </summary>
        public bool Complemento_cambiaria(string IDComplemento, string NombreComplemento, string URIComplemento)
        {
            bool Respuesta = true;

            complemento_cambiaria.IDComplemento = IDComplemento;
            complemento_cambiaria.NombreComplemento = NombreComplemento;
            complemento_cambiaria.URIComplemento = URIComplemento;

            documento_fel.complementos.Add(complemento_cambiaria);
            
            return Respuesta;
        }

        /// <summary>
        /// Appends the special-invoice complement. RetencionISR and TotalMenosRetenciones must
        /// parse as numbers, while RetencionIVA is optional. No arithmetic links the three values
        /// here.
        /// </summary>
        public bool Complemento_especial(
            string IDComplemento, 
            string NombreComplemento, 
            string URIComplemento,
            string RetencionISR, 
            string RetencionIVA,  
            string TotalMenosRetenciones
            )
        {
            bool Respuesta = true;
            ComplementoFacturaEspecial special = new ComplementoFacturaEspecial();
            special.IDComplemento = IDComplemento;
            special.NombreComplemento = NombreComplemento;
            special.URIComplemento = URIComplemento;
            special.RetencionISR = Convert.ToDouble(RetencionISR);
            
            if (RetencionIVA != ""){
                special.RetencionIVA = Convert.ToDouble(RetencionIVA);
            }

            special.TotalMenosRetenciones = Convert.ToDouble(TotalMenosRetenciones);
            
            documento_fel.complementos.Add(special);
            
            return Respuesta;
        }

        /// <summary>
        /// Appends the notes complement. FechaEmisionDocumentoOrigen is parsed with DateTime.Parse
        /// and kept as yyyy-MM-dd, which drops any time part. NumeroAutorizacionDocumentoOrigen is
        /// always copied. MotivoAjuste, NumeroDocumentoOrigen, RegimenAntiguo and
        /// SerieDocumentoOrigen are skipped when empty.
        /// </summary>
        public bool Complemento_notas(
            string IDComplemento, 
            string NombreComplemento, 
            string URIComplemento,
            string FechaEmisionDocumentoOrigen, 
            string MotivoAjuste,
            string NumeroAutorizacionDocumentoOrigen
            ,
            string RegimenAntiguo, 
            string SerieDocumentoOrigen, 
            string NumeroDocumentoOrigen)
        {
            bool Respuesta = true;
            ComplementoNotas notas = new ComplementoNotas();
            notas.IDComplemento = IDComplemento;
            notas.NombreComplemento = NombreComplemento;
            notas.URIComplemento = URIComplemento;
            DateTime fecha = DateTime.Parse(FechaEmisionDocumentoOrigen);
            notas.FechaEmisionDocumentoOrigen = fecha.ToString("yyyy-MM-dd");

            if (MotivoAjuste != ""){
                notas.MotivoAjuste = MotivoAjuste;
            }
            notas.NumeroAutorizacionDocumentoOrigen = NumeroAutorizacionDocumentoOrigen;
            
            if (NumeroDocumentoOrigen != ""){
                notas.NumeroDocumentoOrigen = NumeroDocumentoOrigen;
            }
            
            if (RegimenAntiguo != ""){
                notas.RegimenAntiguo = RegimenAntiguo;
            }
            if (SerieDocumentoOrigen != ""){
                notas.SerieDocumentoOrigen = SerieDocumentoOrigen;
            }
            
            
            documento_fel.complementos.Add(notas);
            
            return Respuesta;
        }

        /// <summary>
        /// Runs the whole send. Every branch that completes returns text shaped as respuesta,
        /// origen, cantidad_errores, descripcion, uuid, serie, numero and a quoted detalle. There
        /// are four outcomes: XML errors with no network call, a signing failure, a certifier
        /// rejection, and success with uuid, serie and numero filled. prefijo, llave and
        /// identificador become request headers, while alias_pfx and llave_pfx go to the signer.
        /// Exceptions from parsing, HTTP or file access are not caught.
        /// </summary>
        public string enviar_peticion_fel(string prefijo, string llave, string identificador, string correo_copia,
        string alias_pfx, string llave_pfx, bool GeneraTransaccion)
        {
            string Respuesta = "";
            string json = "";
            GenerarXml xml = new GenerarXml();
            // ToXml reports problems through cantidad_errores instead of throwing; the document
            // goes out only when that count is zero.
            Respuesta certificacion = xml.ToXml(documento_fel);
            if (certificacion.cantidad_errores >= 1)
            {
                Respuesta = @"respuesta:false, ";
                Respuesta += "origen:Traduccion de Objecto a XML, ";
                Respuesta += "cantidad_errores:" + certificacion.cantidad_errores + ", ";
                Respuesta +="descripcion:XML no generado por error en la entrada de datos., ";
                Respuesta += "uuid:" + ", ";
                Respuesta += "serie:" + ", ";
                Respuesta += "numero:" + ", "; 
                Respuesta +="detalle:\"";
                // The detail lists every XML error, separated by spaces, inside one pair of
                // quotes.
                for (int i = 0; i < certificacion.cantidad_errores; i++)
                {
                    Respuesta += certificacion.errores[i] + " ";
                }
                Respuesta += "\"";

            } else {
                Respuesta resp = new Respuesta();
                // Signing comes before any certifier call; if it fails, the method returns without
                // contacting UrlCertificacion.
                resp = Firma_Xml_Emisor(certificacion.xml, certificacion.tipo_operacion, alias_pfx, llave_pfx);
                if (resp.resultado) 
                {
                    // The signer's archivo value is placed into xml_dte as is. All values are
                    // joined as plain text, not through a serializer.
                    json = (@"{
   ""nit_emisor"":""" + documento_fel.datos_emisor.NITEmisor +@""",
   ""correo_copia"":""" + correo_copia + @""",
   ""xml_dte"":""" + resp.xml + @"""
}");
                    // Only server certificates with no SSL policy errors are accepted. The
                    // callback and the protocol are process-wide ServicePointManager settings.
                    ServicePointManager.ServerCertificateValidationCallback = new
                    System.Net.Security.RemoteCertificateValidationCallback(TrustCertificate);
                    ServicePointManager.SecurityProtocol = Tls12;
                    WebRequest request = WebRequest.Create(UrlCertificacion);
                    request.Method = "POST";
                    string postData = json;
                    // File.AppendText adds to an existing file, so reusing an identificador grows
                    // the same logs. The C:/FEL folder must exist, or the call throws
                    // DirectoryNotFoundException.
                    if(GeneraTransaccion){
                        using (StreamWriter w = File.AppendText(Ruta_transaccion(identificador, "_PETICION.json")))
                        {
                            w.WriteLine(json);
                        }
                    }
                    // ContentLength has to be the UTF-8 byte count rather than the character
                    // count, because the JSON may hold non-ASCII text.
                    byte[] byteArray = Encoding.UTF8.GetBytes(postData);
                    request.ContentType = "application/json";
                    // Credentials travel as custom headers: prefijo as usuario, llave as llave,
                    // and identificador as identificador.
                    request.Headers.Add("usuario", prefijo);
                    request.Headers.Add("llave", llave);
                    request.Headers.Add("identificador", identificador);
                    
                    request.ContentLength = byteArray.Length;
                    Stream dataStream = request.GetRequestStream();
                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();
                    // GetResponse throws WebException for HTTP error statuses, and the method then
                    // exits without resetting the shared fields at its end.
                    WebResponse response = request.GetResponse();
                    dataStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    string responseFromServer = reader.ReadToEnd();
                    reader.Close();
                    dataStream.Close();
                    response.Close();
                    var jsSerializer = new JavaScriptSerializer();
                    // JavaScriptSerializer maps JSON true to a bool whose ToString is "True",
                    // which matches the comparison below; a missing key throws
                    // KeyNotFoundException.
                    var dictionary = jsSerializer.Deserialize<Dictionary<object, object>>(responseFromServer);
                    if  (dictionary["resultado"].ToString() == "True")
                    {
                        Respuesta = @"respuesta:true, ";
                        Respuesta += "origen:" + dictionary["origen"] + ", ";
                        Respuesta +="cantidad_errores:" + dictionary["cantidad_errores"] + ", ";
                        Respuesta +="descripcion:" + dictionary["descripcion"] + ", ";
                        Respuesta +="uuid:" + dictionary["uuid"] + ", ";
                        Respuesta +="serie:" + dictionary["serie"] + ", ";
                        Respuesta +="numero:" + dictionary["numero"] + ", ";
                        // On success detalle carries the raw certifier JSON, and the summary
                        // fields before it are copied from the parsed dictionary.
                        Respuesta +="detalle:\"";
                        Respuesta += responseFromServer;
                        Respuesta +="\"";
                        if (GeneraTransaccion)
                        {
                            // xml_certificado holds Base64 text of UTF-8 bytes; it is decoded and
                            // stored as readable XML only when logging is on.
                            var byteRecibidoCertificador = Convert.FromBase64String(dictionary["xml_certificado"].ToString());
                            var svcCertificado = Encoding.UTF8.GetString(byteRecibidoCertificador);
                            // Up to three log files exist per identificador: _PETICION.json,
                            // _XML_CERTIFICADO.xml and _RESPUESTA.json. The certificate file is
                            // written only on success.
                            using (StreamWriter w = File.AppendText(Ruta_transaccion(identificador, "_XML_CERTIFICADO.xml")))
                            {
                                w.WriteLine(svcCertificado);
                            }
                            using (StreamWriter w = File.AppendText(Ruta_transaccion(identificador, "_RESPUESTA.json")))
                            {
                                w.WriteLine(responseFromServer);
                            }
                        }
                    }
                    else
                    {
                        // On rejection uuid, serie and numero stay blank, while origen,
                        // cantidad_errores and descripcion come from the certifier.
                        Respuesta = @"respuesta:false, ";
                        Respuesta += "origen:" + dictionary["origen"] + ", ";
                        Respuesta +="cantidad_errores:" + dictionary["cantidad_errores"] + ", ";
                        Respuesta +="descripcion:" + dictionary["descripcion"] + ", ";
                        Respuesta += "uuid:" + ", ";
                        Respuesta += "serie:" + ", ";
                        Respuesta += "numero:" + ", "; 
                        Respuesta +="detalle:\"";
                        Respuesta += responseFromServer;
                        Respuesta +="\"";
                        if (GeneraTransaccion)
                        {
                            using (StreamWriter w = File.AppendText(Ruta_transaccion(identificador, "_RESPUESTA.json")))
                            {
                                w.WriteLine(responseFromServer);
                            }
                        }
                    }
                } else {
                    // A signing failure always reports exactly one error, with descripcion taken
                    // from the signer.
                    Respuesta = @"respuesta:false, ";
                    Respuesta += "origen:Firma por parte del Emisor, ";
                    Respuesta += "cantidad_errores:1, ";
                    Respuesta +="descripcion:" + resp.descripcion + ", ";
                    Respuesta += "uuid:" + ", ";
                    Respuesta += "serie:" + ", ";
                    Respuesta += "numero:" + ", "; 
                    Respuesta +="detalle:\"";
                    Respuesta +="El documento no ha podido ser firmado por parte del Emisor, por favor revise.";
                    Respuesta +="\"";
                }  
            }

            // Clearing the shared state ends this instance's use. Any later builder call throws
            // NullReferenceException, so each document needs a new instance.
            documento_fel = null;
            hash_adendas = null;
            complemento_cambiaria = null;
            return Respuesta;
        }

        /// <summary>
        /// Builds a log path under C:/FEL/ and rejects any identificador that leads outside it.
        /// Both paths go through Path.GetFullPath, so ".." segments are resolved before the prefix
        /// test. For example, identificador "..\x" with "_PETICION.json" resolves to
        /// C:\x_PETICION.json, fails StartsWith and throws ArgumentException. A rooted
        /// identificador also lands outside the folder and is rejected.
        /// </summary>
        private static string Ruta_transaccion(string identificador, string sufijo)
        {
            string carpeta = Path.GetFullPath("C:/FEL/");
            string ruta = Path.GetFullPath(Path.Combine(carpeta, identificador + sufijo));
            if (!ruta.StartsWith(carpeta, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("El identificador no es valido para un nombre de archivo.", "identificador");
            }
            return ruta;
        }

        /// <summary>
        /// Returns true only when the SSL policy reported no errors, the same test TrustCertificate
        /// applies.
        /// </summary>
        public bool AcceptAllCertifications(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Registered as the certificate validation callback before both POSTs. It accepts a server
        /// certificate only when SslPolicyErrors is None, so a name mismatch or an untrusted chain
        /// fails the request.
        /// </summary>
        static bool TrustCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate x509Certificate, System.Security.Cryptography.X509Certificates.X509Chain x509Chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
           return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        public bool Abonos_factura_cambiaria(
            string fecha_vencimiento, 
            int numero_abono,
            string monto_abono)
        {
            bool Respuesta = true;

            AbonosFacturaCambiaria abonos_cambiaria = new AbonosFacturaCambiaria();
            DateTime fecha_envio_cambiaria = DateTime.Parse(fecha_vencimiento);
            abonos_cambiaria.FechaVencimiento = fecha_envio_cambiaria.ToString("yyyy-MM-dd");
            abonos_cambiaria.NumeroAbono = numero_abono;
            abonos_cambiaria.MontoAbono = Convert.ToDouble(monto_abono);

            complemento_cambiaria.abono.Add(abonos_cambiaria);
            return Respuesta;
        }

        /// <summary>
        /// Encodes the UTF-8 bytes as Base64: "ab" gives bytes 0x61 0x62 and then "YWI=", where one
        /// padding sign completes the last three-byte group.
        /// </summary>
        public static string Base64Encode(string plainText) {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Sends the XML to UrlFirma for the issuer's signature and maps the reply into a
        /// Respuesta. The XML travels Base64-encoded in archivo, with llave_pfx and alias_pfx
        /// passed as llave and alias, codigo fixed at N/A and es_anulacion at N. No credential
        /// headers are sent. On success xml holds the signer's archivo value; on failure one error
        /// with the signer's descripcion is recorded and xml is empty.
        /// </summary>
        private Respuesta Firma_Xml_Emisor(string xml_a_firmar, string tipo_operacion, string alias_pfx, string llave_pfx){
            
            Respuesta resp = new Respuesta();
            string planoCodificado = Base64Encode(xml_a_firmar);
            var json =
            "{ \n" +
            "\t\"llave\":\"" + llave_pfx + "\", \n" +
            "\t\"archivo\": \"" + planoCodificado + "\", \n" +
            "\t\"codigo\": \"N/A\", \n" +
            "\t\"alias\":  \"" + alias_pfx + "\", \n" +
            "\t\"es_anulacion\": \"N\" \n" +
            "\t\n" +
            "}";
            ServicePointManager.ServerCertificateValidationCallback = new
                    System.Net.Security.RemoteCertificateValidationCallback(TrustCertificate);
            ServicePointManager.SecurityProtocol = Tls12;
            WebRequest request =
                    WebRequest.Create(UrlFirma);
            request.Method = "POST";
            string postData = json;
            byte[] byteArray = Encoding.UTF8.GetBytes(postData);
            request.ContentType = "application/json";
            request.ContentLength = byteArray.Length;
            Stream dataStream = request.GetRequestStream();
            dataStream.Write(byteArray, 0, byteArray.Length);
            dataStream.Close();
            WebResponse response = request.GetResponse();
            dataStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(dataStream);
            string responseFromServer = reader.ReadToEnd();
            reader.Close();
            dataStream.Close();
            response.Close();
            var jsSerializer = new JavaScriptSerializer();
            var dictionary = jsSerializer.Deserialize<Dictionary<object, object>>(responseFromServer);
            // Both branches read descripcion, so a reply without it throws KeyNotFoundException
            // instead of returning a failed Respuesta.
            if  (dictionary["resultado"].ToString() == "True")
            {
               resp.resultado = true;
               resp.cantidad_errores = 0;
               resp.descripcion = dictionary["descripcion"].ToString();
               resp.errores = null;
               resp.xml = dictionary["archivo"].ToString();
               
               
            } else {
                resp.resultado = false;
                resp.cantidad_errores = 1;
                resp.descripcion = dictionary["descripcion"].ToString();
                List<string> errores = new List<string>();
                errores.Add(dictionary["descripcion"].ToString());
                resp.errores = errores;
                resp.xml = "";
                
            }

            return resp;
        }

        

        /// <summary>
        /// Sets the WM complement on the document, replacing any earlier one. All four values end
        /// up copied as given, including empty strings.
        /// </summary>
        public bool Complemento_walmart(string WMNumeroVendedor,
            string WMNumeroOrden,
            string WMEnviarGLN,
            string WMFechaOrden)
        {
            bool Respuesta = true;
            ComplementoWalmart walmart = new ComplementoWalmart();
            walmart.WMNumeroVendedor = WMNumeroVendedor;
            walmart.WMNumeroOrden = WMNumeroOrden;
            walmart.WMEnviarGLN = WMEnviarGLN;
            walmart.WMFechaOrden = WMFechaOrden;
                
            if (WMNumeroVendedor != ""){
                walmart.WMNumeroVendedor = WMNumeroVendedor;
            }
            if (WMNumeroOrden != ""){
                walmart.WMNumeroOrden = WMNumeroOrden;
            }
            if (WMEnviarGLN != ""){
                walmart.WMEnviarGLN = WMEnviarGLN;
            }
            if (WMFechaOrden != ""){
                walmart.WMFechaOrden = WMFechaOrden;
            }

            documento_fel.complemento_walmart = walmart;
            
            return Respuesta;
        }
    }
}
