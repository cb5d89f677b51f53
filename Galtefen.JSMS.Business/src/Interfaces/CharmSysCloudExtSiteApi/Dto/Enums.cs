/*
 * Enums for order status, fiscal document kind, order type and tri-state e-commerce operation,
 * picking and pickup outcomes.
 */
using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public enum CharmOrderStatus
    {
        Received = 10,
        PaidInFull = 15,
        FiscalDocGenerated = 20,
        Fulfilled = 30,
        /// <summary>
        /// Erroring is -1, below every progress value.
        /// </summary>
        Erroring = -1,
    }

    public enum FiscalDocumentType
    {
        Factura = 1,
        FacturaA = 2,
        FacturaB = 3,
        Boleta = 4,
        /// <summary>
        /// Credit-note kinds start at 101, apart from invoice kinds below 100.
        /// </summary>
        NotaDeCredito = 101,
        NotaDeCreditoA = 102,
        NotaDeCreditoB = 103,
    }

    public enum OrderType
    {
        Sale = 1,
        Return = 2,
    }

    public enum SiteEComOrderOperationResult
    {
        /// <summary>
        /// In each result enum, -1 means none, 0 some, 1 all.
        /// </summary>
        NoneAffected = -1,
        SomeAffected = 0,
        AllAffected = 1,
    }

    public enum SiteEComOrderPickedUpResult
    {
        NothingPickedUp = -1,
        SomeItemsPickedUp = 0,
        AllItemsPickedUp = 1,
    }

    public enum SiteEComOrderPickingResult
    {
        NonPicked = -1,
        SomePicked = 0,
        AllPicked = 1,
    }

    public enum Status
    {
        SalReceived = 10,
        Fulfilled = 30,
    }
}
