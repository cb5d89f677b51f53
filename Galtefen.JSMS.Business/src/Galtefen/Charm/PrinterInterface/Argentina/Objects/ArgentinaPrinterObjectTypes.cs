/*
 * Enums for an Argentine fiscal printer. Ticket, client document and tax responsibility codes are
 * single characters stored as their int codes, while payment types are plain sequential numbers.
 */
namespace Galtefen.Charm.PrinterInterface.Argentina.Objects
{
    public enum ArPrinterTicketType
    {
        /// <summary>
        /// Each value is a character cast to int, so ReciboB is 9, ReciboA is 4 and FacturaA ('Q')
        /// is 81; casting a value back to char recovers the character.
        /// </summary>
        ReciboB = (int)'\x0009',
        ReciboA = (int)'\x0004',
        FacturaA = (int)'Q',
        FacturaB = (int)'R',
        NotaCreditoA = (int)'p',
        NotaCreditoB = (int)'q'
    }

    public enum ArPrinterClientDocumentType
    {
        None = (int)'\x0020',
        Le = (int)'0',
        Lc = (int)'1',
        Dni = (int)'2',
        Pasaporte = (int)'3',
        Ci = (int)'4',
        Cuit = (int)'C',
        Cuil = (int)'L'
    }

    public enum ArPrinterResponsabilidadIVA
    {
        NoResponsable = (int)'A',
        ConsumedorFinal = (int)'C',
        ResponsableExento = (int)'E',
        ResponsableInscripto = (int)'I',
        Monotributo = (int)'M',
        MonotributoSocial = (int)'S',
        NoCategorizado = (int)'T',
        Eventual = (int)'V',
        EventualSocial = (int)'W'
    }

    /// <summary>
    /// Members without initializers count up from 0, from CAMBIO at 0 to TRANSFERENCIA_NO_BANCARIA
    /// at 24, so inserting a member shifts every later value; only OTROS_MEDIOS_PAGO is pinned, at
    /// 99.
    /// </summary>
    public enum ArPrinterPaymentType
    {
        CAMBIO,
        CARTA_DE_CREDITO_DOCUMENTARIO,
        CARTA_DE_CREDITO_SIMPLE,
        CHEQUE,
        CHEQUE_CANCELATORIOS,
        CREDITO_DOCUMENTARIO,
        CUENTA_CORRIENTE,
        DEPOSITO,
        EFECTIVO,
        ENDOSO_DE_CHEQUE,
        FACTURA_DE_CREDITO,
        GARANTIA_BANCARIA,
        GIRO,
        LETRA_DE_CAMBIO,
        MEDIO_DE_PAGO_DE_COMERCIO_EXTERIOR,
        ORDEN_DE_PAGO_DOCUMENTARIA,
        ORDEN_DE_PAGO_SIMPLE,
        PAGO_CONTRA_REEMBOLSO,
        REMESA_DOCUMENTARIA,
        REMESA_SIMPLE,
        TARJETA_DE_CREDITO,
        TARJETA_DE_DEBITO,
        TICKET,
        TRANSFERENCIA_BANCARIA,
        TRANSFERENCIA_NO_BANCARIA,
        OTROS_MEDIOS_PAGO = 99
    }
}
