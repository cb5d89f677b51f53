/*
 * Declares the Ultra POS calls that the business layer makes. Each returns the service's string
 * answer, and the two find calls hand back their records through out parameters.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.UltraPOSWebService;

namespace Galtefen.JSMS.Business.Services.UltraPOSInterface
{
    /// <summary>
    /// The calls to the Ultra POS web service.
    /// </summary>
    public interface IUltraWebServiceWrapper
    {
        string Charm2POS(Sale s, SaleDetail[] details);
        /// <summary>
        /// The store's sales come back through SR. ConfirmSale takes a store and a Charm ticket
        /// number.
        /// </summary>
        string findSold(string store, out SaleResponse[] SR);
        string ConfirmSale(string store, int ticketNumberCharm);
        /// <summary>
        /// Returns are looked up by store and operation date, and the records come back through
        /// fDev.
        /// </summary>
        string findDevol(string idStore, DateTime OpDate, out findDevol[] fDev);
        string ConfirmDevol(string IdCashBox, int TicketNrPOS);
    }
}
