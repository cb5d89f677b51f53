/*
 * Checks a DocumentoFel or an AnulacionFel for missing or empty required values, collecting
 * messages instead of throwing for bad data. ValidarDatos picks its checks from the runtime type's
 * simple name. It tests each required section with comprobacion_nodos_nulos and passes each
 * required field to comprobacion_datos_vacios. comprobacion_datos_vacios appends a message to the
 * shared lista_errores when a value is null or an empty string. Complements on a document go one
 * by one through valida_complementos, which also dispatches on type name. All messages land in the
 * single instance list that ValidarDatos returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace conectorfelv2
{
    class ValidacionGeneralDatos
    {

        /// <summary>
        /// Created once and never cleared here, so validating twice with the same instance returns
        /// the first call's messages plus the second's. ValidarDatos returns this very list, so
        /// later calls also change a list a caller already holds.
        /// </summary>
        public List<string> lista_errores { get; set; } = new List<string>();

        /// <summary>
        /// A null argument throws at GetType. An object whose type has any other name runs no
        /// checks, and the list comes back unchanged.
        /// </summary>
        public List<string> ValidarDatos(Object transaccion)
        {

            Type t = transaccion.GetType();

            // Name is the simple type name without namespace, and the casts below rely on that
            // string alone.
            string objeto_validar = t.Name.ToString();

            if ("DocumentoFel".Equals(objeto_validar))
            {
                DocumentoFel documento = (DocumentoFel)transaccion;

                // comprobacion_nodos_nulos returns true when the section is missing, hence the
                // negation. A missing section adds one summary message instead of one per field.
                bool dg_i = comprobacion_nodos_nulos(documento.datos_generales);
                if (!dg_i)
                {
                    string FechaHoraEmision = documento.datos_generales.FechaHoraEmision;
                    int? NumeroAcceso = documento.datos_generales.NumeroAcceso;
                    string CodigoMoneda = documento.datos_generales.CodigoMoneda;
                    string Tipo = documento.datos_generales.Tipo;
                    string Exportacion = documento.datos_generales.Exportacion;


                    // Only these three header strings are required, each non-null and non-empty.
                    comprobacion_datos_vacios(FechaHoraEmision, "FechaHoraEmision");
                    comprobacion_datos_vacios(CodigoMoneda, "CodigoMoneda");
                    comprobacion_datos_vacios(Tipo, "Tipo");

                }
                else
                {
                    lista_errores.Add("Error, no esta presente el objecto [DatosGenerales] ");
                }


                bool emidor_i = comprobacion_nodos_nulos(documento.datos_emisor);
                if (!emidor_i)
                {
                    string CorreoEmisor = documento.datos_emisor.CorreoEmisor;
                    int CodigoEstablecimiento = documento.datos_emisor.CodigoEstablecimiento;
                    string NITEmisor = documento.datos_emisor.NITEmisor;
                    string NombreComercial = documento.datos_emisor.NombreComercial;
                    string AfiliacionIVA = documento.datos_emisor.AfiliacionIVA;
                    string NombreEmisor = documento.datos_emisor.NombreEmisor;
                    string Direccion = documento.datos_emisor.Direccion;
                    string CodigoPostal = documento.datos_emisor.CodigoPostal;
                    string Municipio = documento.datos_emisor.Municipio;
                    string Departamento = documento.datos_emisor.Departamento;
                    string Pais = documento.datos_emisor.Pais;

                    // Passed with validar_vacio false because the value is an int. With the
                    // default true, comprobacion_datos_vacios would cast it to string and throw
                    // InvalidCastException, so every non-string field must pass false.
                    comprobacion_datos_vacios(CodigoEstablecimiento, "CodigoEstablecimiento", false);
                    comprobacion_datos_vacios(NITEmisor, "NITEmisor");
                    comprobacion_datos_vacios(NombreComercial, "NombreComercial");
                    comprobacion_datos_vacios(AfiliacionIVA, "AfiliacionIVA");
                    comprobacion_datos_vacios(NombreEmisor, "NombreEmisor");
                    comprobacion_datos_vacios(Direccion, "Direccion");
                    comprobacion_datos_vacios(CodigoPostal, "CodigoPostal");
                    comprobacion_datos_vacios(Municipio, "Municipio");
                    comprobacion_datos_vacios(Departamento, "Departamento");
                    comprobacion_datos_vacios(Pais, "Pais");



                }
                else
                {
                    lista_errores.Add("Error, no esta presente el objecto [DatosEmisor] ");
                }

                bool receptor_i = comprobacion_nodos_nulos(documento.datos_receptor);
                if (!receptor_i)
                {
                    string IDReceptor = documento.datos_receptor.IDReceptor;
                    string CorreoReceptor = documento.datos_receptor.CorreoReceptor;
                    string NombreReceptor = documento.datos_receptor.NombreReceptor;
                    string Direccion = documento.datos_receptor.Direccion;
                    string CodigoPostal = documento.datos_receptor.CodigoPostal;
                    string Municipio = documento.datos_receptor.Municipio;
                    string Departamento = documento.datos_receptor.Departamento;
                    string Pais = documento.datos_receptor.Pais;
                    string TipoEspecial = documento.datos_receptor.TipoEspecial;

                    comprobacion_datos_vacios(IDReceptor, "IDReceptor");
                    comprobacion_datos_vacios(NombreReceptor, "NombreReceptor");
                    // The suffix "del Receptor" separates these messages from the issuer's, which
                    // use the same field names.
                    comprobacion_datos_vacios(Direccion, "Direccion del Receptor");
                    comprobacion_datos_vacios(CodigoPostal, "CodigoPostal del Receptor");
                    comprobacion_datos_vacios(Municipio, "Municipio del Receptor");
                    comprobacion_datos_vacios(Departamento, "Departamento del Receptor");
                    comprobacion_datos_vacios(Pais, "Pais del Receptor");
                }
                else
                {
                    lista_errores.Add("Error, no esta presente el objecto [DatosReceptor] ");
                }

                // frases itself must be non-null because Count is read directly, and the same
                // holds for items, impuestos_resumen and complementos. An empty list is accepted.
                // Each phrase is checked for null only, and index 0 reports as "Frase No. 1".
                int tamaño_frases = documento.frases.Count;

                if (tamaño_frases > 0)
                {
                    for (int a = 0; a < documento.frases.Count; a++)
                    {
                        comprobacion_datos_vacios(documento.frases[a].TipoFrase, "TipoFrase, de la Frase No. " + (a + 1), false);
                        comprobacion_datos_vacios(documento.frases[a].CodigoEscenario, "CodigoEscenario de la Frase No. " + (a + 1), false);
                    }

                }



                // Unlike frases, at least one item is required; an empty list adds a single error
                // and skips all per-item checks.
                int tamaño_items = documento.items.Count;

                if (tamaño_items > 0)
                {
                    for (int a = 0; a < documento.items.Count; a++)
                    {
                        // Only BienOServicio and Descripcion are checked for emptiness; the other
                        // item fields are checked for null only.
                        comprobacion_datos_vacios(documento.items[a].BienOServicio, "BienOServicio, del Detalle No. " + (a + 1));
                        comprobacion_datos_vacios(documento.items[a].Cantidad, "Cantidad, del Detalle No. " + (a + 1), false);
                        comprobacion_datos_vacios(documento.items[a].Descripcion, "Descripcion, del Detalle No. " + (a + 1));
                        comprobacion_datos_vacios(documento.items[a].NumeroLinea, "NumeroLinea, del Detalle No. " + (a + 1), false);
                        comprobacion_datos_vacios(documento.items[a].Precio, "Precio, del Detalle No. " + (a + 1), false);
                        comprobacion_datos_vacios(documento.items[a].PrecioUnitario, "PrecioUnitario, del Detalle No. " + (a + 1), false);
                        comprobacion_datos_vacios(documento.items[a].Total, "Total, del Detalle No. " + (a + 1), false);

                        // Per-item taxes are optional. Labels carry both 1-based indexes, so tax
                        // b=1 on item a=0 reports as "Impuesto No. 2 del Detalle No. 1".
                        int tamaño_i = documento.items[a].impuestos_detalle.Count;

                        if (tamaño_i > 0)
                        {
                            for (int b = 0; b < documento.items[a].impuestos_detalle.Count; b++)
                            {
                                comprobacion_datos_vacios(documento.items[a].impuestos_detalle[b].NombreCorto, "NombreCorto del Impuesto No. " + (b + 1) + " del Detalle No. " + (a + 1));
                                comprobacion_datos_vacios(documento.items[a].impuestos_detalle[b].MontoImpuesto, "MontoImpuesto del Impuesto No. " + (b + 1) + " del Detalle No. " + (a + 1), false);
                                comprobacion_datos_vacios(documento.items[a].impuestos_detalle[b].CodigoUnidadGravable, "CodigoUnidadGravable del Impuesto No. " + (b + 1) + " del Detalle No. " + (a + 1), false);
                            }
                        }

                    }
                }
                else
                {
                    lista_errores.Add("Error, debe de existir al menos un Detalle.");
                }




                // Summary taxes are optional; when present, each needs a non-empty NombreCorto and
                // a non-null TotalMontoImpuesto.
                int tamaño = documento.impuestos_resumen.Count;

                if (tamaño > 0)
                {
                    for (int a = 0; a < documento.impuestos_resumen.Count; a++)
                    {
                        comprobacion_datos_vacios(documento.impuestos_resumen[a].NombreCorto, "NombreCorto, de la seccion TotalImpuestos No. " + (a + 1));
                        comprobacion_datos_vacios(documento.impuestos_resumen[a].TotalMontoImpuesto, "MontoImpuesto, de la seccion TotalImpuestos No. " + (a + 1), false);
                    }

                }



                bool totales_i = comprobacion_nodos_nulos(documento.totales);
                if (!totales_i)
                {
                    // validar_vacio false avoids the string cast on this double. A boxed double is
                    // never null, so a GranTotal of 0 also passes.
                    double GranTotal = documento.totales.GranTotal;
                    comprobacion_datos_vacios(GranTotal, "GranTotal", false);

                }
                else
                {
                    lista_errores.Add("Error, no esta presente el objecto obligatorio [totales]");
                }


                int tamaño_complementos = documento.complementos.Count;

                if (tamaño_complementos > 0)
                {

                    // Each complement goes in with its 0-based index, which the messages show as
                    // index + 1.
                    for (int a = 0; a < tamaño_complementos; a++)
                    {
                        valida_complementos(documento.complementos[a], a);
                    }
                }



            }



            if ("AnulacionFel".Equals(objeto_validar))
            {
                // There are no section-null checks here; all six fields sit directly on the object
                // and each must be a non-empty string.
                AnulacionFel anulacion = (AnulacionFel)transaccion;

                string FechaHoraAnulacion = anulacion.FechaHoraAnulacion;
                string NITEmisor = anulacion.NITEmisor;
                string FechaEmisionDocumentoAnular = anulacion.FechaEmisionDocumentoAnular;
                string IDReceptor = anulacion.IDReceptor;
                string NumeroDocumentoAAnular = anulacion.NumeroDocumentoAAnular;
                string MotivoAnulacion = anulacion.MotivoAnulacion;




                comprobacion_datos_vacios(FechaHoraAnulacion, "FechaHoraAnulacion");
                comprobacion_datos_vacios(NITEmisor, "NITEmisor");
                comprobacion_datos_vacios(FechaEmisionDocumentoAnular, "FechaEmisionDocumentoAnular");
                comprobacion_datos_vacios(IDReceptor, "IDReceptor");
                comprobacion_datos_vacios(NumeroDocumentoAAnular, "NumeroDocumentoAAnular");
                comprobacion_datos_vacios(MotivoAnulacion, "MotivoAnulacion");

            }



            // Returned even when the type matched neither branch; an empty list means no check on
            // this instance has failed so far.
            return lista_errores;
        }


        /// <summary>
        /// Like ValidarDatos, chooses its checks from the simple type name, and a null complemento
        /// throws at GetType. posicion is the 0-based index in documento.complementos.
        /// </summary>
        public void valida_complementos(object complemento, int posicion)
        {

            Type tipo_complemeto = complemento.GetType();

            string objeto_complemento = tipo_complemeto.Name.ToString();

            switch (objeto_complemento)
            {
                case "ComplementoExportacion":

                    ComplementoExportacion exportacion = (ComplementoExportacion)complemento;

                    // Besides the ID/name/URI triple, only the consignee address, consignee name
                    // and Incoterm are required here.
                    comprobacion_datos_vacios(exportacion.URIComplemento, "URIComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(exportacion.IDComplemento, "IDComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(exportacion.NombreComplemento, "NombreComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(exportacion.DireccionConsignatarioODestinatario, "DireccionConsignatarioODestinatario, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(exportacion.Incoterm, "Incoterm, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(exportacion.NombreConsignatarioODestinatario, "NombreConsignatarioODestinatario, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));


                    break;

                case "ComplementoCambiaria":

                    ComplementoCambiaria cambiaria = (ComplementoCambiaria)complemento;
                    comprobacion_datos_vacios(cambiaria.URIComplemento, "URIComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(cambiaria.IDComplemento, "IDComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(cambiaria.NombreComplemento, "NombreComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));


                    // Count() is the LINQ extension, which is why System.Linq is imported, and it
                    // throws ArgumentNullException if abono is null. An empty installment list is
                    // accepted. For each installment, FechaVencimiento must be non-empty, while
                    // NumeroAbono and MontoAbono are checked for null only.
                    int cambiaria_length = cambiaria.abono.Count();

                    if (cambiaria_length > 0)
                    {

                        for (int i = 0; i < cambiaria.abono.Count(); i++)
                        {

                            comprobacion_datos_vacios(cambiaria.abono[i].FechaVencimiento, "FechaVencimiento, del abono No. " + (i + 1) + " del complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                            comprobacion_datos_vacios(cambiaria.abono[i].NumeroAbono, "NumeroAbono, del abono No. " + (i + 1) + " del complemento (" + objeto_complemento + ")), Complemento No. " + (posicion + 1), false);
                            comprobacion_datos_vacios(cambiaria.abono[i].MontoAbono, "MontoAbono, del abono No. " + (i + 1) + " del Complemento No. " + (posicion + 1), false);
                        }


                    }


                    break;

                case "ComplementoFacturaEspecial":

                    // The two retention fields checked here skip the string cast and are tested
                    // for null only.
                    ComplementoFacturaEspecial especial = (ComplementoFacturaEspecial)complemento;

                    comprobacion_datos_vacios(especial.URIComplemento, "URIComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(especial.IDComplemento, "IDComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(especial.NombreComplemento, "NombreComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(especial.RetencionISR, "RetencionISR, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1), false);
                    comprobacion_datos_vacios(especial.TotalMenosRetenciones, "TotalMenosRetenciones, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1), false);


                    break;

                case "ComplementoNotas":

                    // Besides the triple, the origin issue date, adjustment reason and origin
                    // authorization number must be non-empty.
                    ComplementoNotas notas = (ComplementoNotas)complemento;

                    comprobacion_datos_vacios(notas.URIComplemento, "URIComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(notas.IDComplemento, "IDComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(notas.NombreComplemento, "NombreComplemento, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(notas.FechaEmisionDocumentoOrigen, "FechaEmisionDocumentoOrigen, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(notas.MotivoAjuste, "MotivoAjuste, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));
                    comprobacion_datos_vacios(notas.NumeroAutorizacionDocumentoOrigen, "NumeroAutorizacionDocumentoOrigen, para el complemento (" + objeto_complemento + "), Complemento No. " + (posicion + 1));

                    break;

                // Complement types not named above add no errors.
                default:



                    break;


            }




        }




        /// <summary>
        /// Returns false when it adds a message, but callers in this class ignore the result and
        /// rely on lista_errores. With validar_vacio true, campo must be a string or null, since
        /// anything else fails the cast. For example, ("", "Tipo") adds "El campo obligatorio
        /// [Tipo] esta vacio.", while (null, "Tipo") adds the "es nulo o no esta presente" message
        /// instead.
        /// </summary>
        public bool comprobacion_datos_vacios(Object campo, string nombre_campo, bool validar_vacio = true)
        {

            bool valido = true;

            var es_nulo = campo == null;

            if (!es_nulo)
            {

                if (validar_vacio)
                {
                    string aux = (string)campo;
                    // IsNullOrEmpty does not reject whitespace, so a value of " " passes.
                    bool esta_vacio = String.IsNullOrEmpty(aux);

                    if (esta_vacio)
                    {

                        lista_errores.Add("El campo obligatorio [" + nombre_campo + "] esta vacio.");
                        valido = false;
                    }
                }
            }
            else
            {
                lista_errores.Add("El campo obligatorio [" + nombre_campo + "] es nulo o no esta presente.");
                valido = false;
            }

            return valido;
        }

        /// <summary>
        /// Returns true when the node is missing, the opposite sense of comprobacion_datos_vacios'
        /// result. It adds no message, leaving the wording to the caller.
        /// </summary>
        public bool comprobacion_nodos_nulos(Object campo)
        {
            return campo == null;
        }
    }
}
