/*
 * Declares two contracts built from document sections. IApifel takes a document one section per
 * call: header, issuer, receiver, phrases, items, tax totals, addenda and complements. Each
 * section call returns a bool, and enviar_peticion_fel returns a string. IApifelAnulacion follows
 * the same pattern for a cancellation, with one data call and one send call.
 */
namespace conectorfelv2
{
    /// <summary>
    /// Every section method takes flat parameters rather than model objects. Amounts, quantities
    /// and dates are passed as text, while line numbers, establishment codes and taxable-unit codes
    /// are ints.
    /// </summary>
    public interface IApifel
    {
        

        /// <summary>
        /// Takes and returns a single string and carries no document data.
        /// </summary>
        string test_dll(string nombre);
        /// <summary>
        /// The date, type, export flag and access number all arrive as text, so any parsing or
        /// format checking is left to the implementation.
        /// </summary>
        bool Datos_generales(string CodigoMoneda, string FechaHoraEmision, string Tipo, string Exportacion, string NumeroAcceso, string TipoPersoneria);
        bool Datos_emisor(string AfiliacionIVA, int CodigoEstablecimiento, string CodigoPostal, string CorreoEmisor, string Pais, string Departamento, string Municipio, string Direccion, string NITEmisor, string NombreEmisor, string NombreComercial);
        bool Datos_receptor(string IDReceptor, string NombreReceptor, string CodigoPostal, string CorreoReceptor, string Pais, string Departamento, string Municipio, string Direccion, string TipoEspecial);
        bool Frases(int frase, int escenario, string NumeroResolucion, string FechaResolucion);
        /// <summary>
        /// Item_un_impuesto, Item_dos_impuestos and Item_sin_impuesto share the same first nine
        /// parameters. They differ only in how many tax groups follow: one, two (suffixes 1 and 2)
        /// or none.
        /// </summary>
        bool Item_un_impuesto(string BienOServicio, string UnidadMedida, string Cantidad, string Descripcion, int NumeroLinea, string Precio, string PrecioUnitario, string Descuento, string Total, string NombreCorto1, int CodigoUnidadGravable1, string CantidadUnidadesGravables1, string MontoGravable1, string MontoImpuesto1);
        bool Item_dos_impuestos(string BienOServicio, string UnidadMedida, string Cantidad, string Descripcion, int NumeroLinea, string Precio, string PrecioUnitario, string Descuento, string Total, string NombreCorto1, int CodigoUnidadGravable1, string CantidadUnidadesGravables1, string MontoGravable1, string MontoImpuesto1, string NombreCorto2, int CodigoUnidadGravable2, string CantidadUnidadesGravables2, string MontoGravable2, string MontoImpuesto2);
        bool Item_sin_impuesto(string BienOServicio, string UnidadMedida, string Cantidad, string Descripcion, int NumeroLinea, string Precio, string PrecioUnitario, string Descuento, string Total);
        /// <summary>
        /// Summary tax per tax short name, kept apart from the per-item tax amounts given to the
        /// item methods.
        /// </summary>
        bool total_impuestos(string NombreCorto, string TotalMontoImpuesto);
        bool Totales(string GranTotal);
        /// <summary>
        /// Adendas takes one key/value pair per call, while Agregar_adendas takes no arguments at
        /// all.
        /// </summary>
        bool Adendas(string LLave, string Valor);
        bool Agregar_adendas();

        /// <summary>
        /// All complement methods except Complemento_walmart begin with the same ID, name and URI
        /// triple, followed by fields specific to that complement.
        /// </summary>
        bool Complemento_exportacion(string IDComplemento, string NombreComplemento, string URIComplemento, string CodigoComprador, string CodigoConsignatarioODestinatario, string CodigoExportador, string DireccionComprador, string DireccionConsignatarioODestinatario, string Incoterm, string NombreComprador, string NombreConsignatarioODestinatario, string NombreExportador, string OtraReferencia);
        bool Complemento_cambiaria(string IDComplemento, string NombreComplemento, string URIComplemento);
        /// <summary>
        /// One installment for the cambiaria complement, with its number as an int and its due date
        /// and amount as text.
        /// </summary>
        bool Abonos_factura_cambiaria(string fecha_vencimiento, int numero_abono, string monto_abono);
        bool Complemento_especial(string IDComplemento, string NombreComplemento, string URIComplemento , string RetencionISR, string RetencionIVA, string TotalMenosRetenciones);
        bool Complemento_notas(string IDComplemento, string NombreComplemento, string URIComplemento, string FechaEmisionDocumentoOrigen, string MotivoAjuste, string NumeroAutorizacionDocumentoOrigen , string RegimenAntiguo, string SerieDocumentoOrigen, string NumeroDocumentoOrigen);
        /// <summary>
        /// Unlike the other complement methods, takes no ID, name or URI.
        /// </summary>
        bool Complemento_walmart(string WMNumeroVendedor, string WMNumeroOrden, string WMEnviarGLN, string WMFechaOrden);

        /// <summary>
        /// Apart from test_dll, the only IApifel member returning a string. The prefix, key,
        /// identifier, pfx alias and pfx key are all given per call together with the
        /// GeneraTransaccion flag.
        /// </summary>
        string enviar_peticion_fel(string prefijo, string llave, string identificador, string correo_copia, string alias_pfx, string llave_pfx, bool GeneraTransaccion);


    }


    /// <summary>
    /// Its send method has the same parameter list as enviar_peticion_fel.
    /// </summary>
    public interface IApifelAnulacion
    {
        /// <summary>
        /// All six values are strings and match the AnulacionFel fields that ValidacionGeneralDatos
        /// requires to be non-empty.
        /// </summary>
        bool Datos_anulacion(string FechaHoraAnulacion, string FechaEmisionDocumentoAnular, string IDReceptor, string NITEmisor, string MotivoAnulacion, string NumeroDocumentoAAnular);
        string enviar_anulacion_fel(string prefijo, string llave, string identificador, string correo_copia, string alias_pfx, string llave_pfx, bool GeneraTransaccion);

    }


}
