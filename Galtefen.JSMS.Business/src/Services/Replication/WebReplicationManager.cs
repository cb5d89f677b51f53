/*
 * Marks web orders as shipped, cancelled, charged or imported through a WCF web interface service,
 * and records replication times on business objects. Each public setter opens its own service
 * session, in which initReplication creates the channel factory from the configured site URL, logs
 * in with the configured credentials and keeps the returned ticket in _ticket. The setter then
 * makes one call with that ticket, and closeSvc releases the factory in a finally block. _svc,
 * _factory and _ticket are instance fields reused by every call on the same instance. The
 * updateRepTime helpers write through a separate UnitOfWork on the item's data layer.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Interfaces.Services;
using Galtefen.JSMS.Business.Interfaces.Services.v11;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Replication
{
    public class WebReplicationManager : Manager
    {
        static Logger _logger = LogManager.GetCurrentClassLogger();
        string _ticket;
        IWebInterfaceService _svc;
        ChannelFactory<IWebInterfaceService> _factory;

        public WebReplicationManager(AppSession sess):base(sess)
        {
            
            _setModifiedInfo = false;
        }

        static Dictionary<Guid,List<string>> webCategoryCache = new Dictionary<Guid, List<string>>();

        System.Threading.CancellationToken _cancelToken;

        /// <summary>
        /// Returns false if the session cannot be opened, and otherwise the service's own answer;
        /// an exception from the call itself still propagates, after the factory has been closed.
        /// </summary>
        public bool setWebOrderShipped(Guid webOrderGuid)
        {
            if (!initiateSvcSession())
                return false;

            try { return _svc.UpdateWebOrderToShippedByWebOrderId(_ticket, webOrderGuid); }
            finally { closeSvc(); }
        }

        /// <summary>
        /// Same open, call and close sequence as setWebOrderShipped, for the cancelled state.
        /// </summary>
        public bool setWebOrderCancelled(Guid webOrderGuid)
        {
            if (!initiateSvcSession())
                return false;
            try { return _svc.UpdateWebOrderToCancelledByWebOrderId(_ticket, webOrderGuid); }
            finally { closeSvc(); }
        }
        
        /// <summary>
        /// Same sequence, for the charged state.
        /// </summary>
        public bool setWebOrderCharged(Guid webOrderGuid)
        {
            if (!initiateSvcSession())
                return false;
            try { return _svc.UpdateWebOrderToChargedByWebOrderId(_ticket, webOrderGuid); }
            finally { closeSvc(); }
        }

        /// <summary>
        /// Same sequence, for the imported state.
        /// </summary>
        public bool setWebOrderImported(Guid webOrderGuid)
        {
            if (!initiateSvcSession())
                return false;
            try { return _svc.UpdateWebOrderToImportedByWebOrderId(_ticket, webOrderGuid); }
            finally { closeSvc(); }
        }

        /// <summary>
        /// Turns any failure while getting the channel or logging in into false after closing
        /// whatever factory was already created, so callers never see those exceptions.
        /// </summary>
        private bool initiateSvcSession()
        {
            try
            {
                initReplication("WEB");
            }
            catch (Exception )
            {
                closeSvc();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Close shuts the factory down gracefully; if it throws, Abort tears it down instead.
        /// Clearing _factory makes a repeated call do nothing.
        /// </summary>
        private void closeSvc()
        {
            if (_factory == null)
                return;
            try { _factory.Close(); }
            catch (Exception) { _factory.Abort(); }
            _factory = null;
        }

        /// <summary>
        /// Steps run in a fixed order: build the channel, begin the session, check the result, then
        /// store the ticket, so _ticket is only replaced after a login that did not report an
        /// error.
        /// </summary>
        void initReplication(string repPartnerCode)
        {
            AuthenticationResultsDTO authResults;

            try
            {
                _svc = getService();
                
            }
            catch (Exception ex)
            {
                _logger.WarnException("Exception when getting service", ex);
                throw ex;
            }

            try
            {
                authResults = _svc.beginSession(
               appSession.settings.system["system.website.service.username"],
               appSession.settings.system["system.website.service.password"]);
            }
            catch (Exception ex)
            {
                _logger.WarnException("Exception when beginning session", ex);
                throw ex;
            }

            if (authResults.errored)
            {
                // Only the log keeps the service's errorCode; the validation failure raised next
                // carries the fixed code "01".
                _logger.Error("Error logging in during replication {0}",authResults.errorCode);
                ValidationFailedException.throwSingle("01", "CAN'T LOGIN");
            }

            _ticket = authResults.authTicket;
            _logger.Info("Replication Session Established");
        }
        private IWebInterfaceService getService() 
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            EndpointAddress address = new EndpointAddress(appSession.settings.system["system.website.service.url"]);
            ChannelFactory<IWebInterfaceService> c = new ChannelFactory<IWebInterfaceService>(binding, address);
            // Kept so closeSvc can close it after the call; the channel is released through the
            // factory rather than on its own.
            _factory = c;
            // Raises the reply size limit to Int32.MaxValue - 1 bytes from the binding's smaller
            // default.
            binding.MaxReceivedMessageSize = System.Int32.MaxValue - 1;
            return c.CreateChannel();

        }

        /// <summary>
        /// Reloads the item by key in a fresh UnitOfWork on the same data layer and commits only
        /// replicatedTime there, so pending changes in the item's own session are not saved with
        /// it. The passed object keeps its old replicatedTime in memory.
        /// </summary>
        protected void updateRepTime(Model.Base.BaseRBO item, DateTime newDateTime)
        {
            using (UnitOfWork uow = new UnitOfWork(item.Session.DataLayer))
            {
                BaseRBO itemReloaded = (uow.GetObjectByKey(item.ClassInfo, item.id) as BaseRBO);
                itemReloaded.replicatedTime = newDateTime;
                uow.CommitChanges();
            }
        }

        protected void updateRepTime(BaseRBO item)
        {
            updateRepTime(item, System.DateTime.Now);
        }

        /// <summary>
        /// Works the same way, and also copies the caller's current serialNumber into
        /// replicatedSerial alongside the time.
        /// </summary>
        protected void updateRepTimeAndSerial(BaseTRBO item)
        {
            using (UnitOfWork uow = new UnitOfWork(item.Session.DataLayer))
            {
                BaseTRBO itemReloaded = (uow.GetObjectByKey(item.ClassInfo, item.id) as BaseTRBO);
                itemReloaded.replicatedTime = System.DateTime.Now;
                itemReloaded.replicatedSerial = item.serialNumber;
                uow.CommitChanges();
            }
        }

    }
}
