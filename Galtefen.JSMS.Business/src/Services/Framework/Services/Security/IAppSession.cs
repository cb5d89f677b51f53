/*
 * Declares the session contract that business code uses: the current user and station, settings,
 * the security check, and three ways to get units of work.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using NLog;
using Galtefen.Charm.Common;
using Galtefen.Charm.Configuration;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security
{
    /// <summary>
    /// A logged-in session: its user and station, its settings, the security check and the units of work on its data layer.
    /// </summary>
    public interface IAppSession
    {
        int stationId { get; }
        SettingsCoordinator settings { get; }
        Session Session { get; }
        string ConnectionString { get; }
        /// <summary>
        /// Opens a fresh data layer from the connection string, apart from the shared data layer.
        /// </summary>
        ExplicitUnitOfWork BeginExplicitUnitOfWork();
        /// <summary>
        /// Like BeginExplicitUnitOfWork, but the unit of work it returns runs the save and delete
        /// hooks.
        /// </summary>
        UnitOfWork BeginTransactionSafeUnitOfWork();
        bool secCheck(SecFunctionDef fun);
        User user { get; }
        IDataLayer dataLayer { get; }
        UnitOfWork BeginUnitOfWork();
        Session BeginNewSession();
        /// <summary>
        /// Returns an encrypted string carrying the user id, the station id and the current time.
        /// </summary>
        string SessionTicket();
    }
}
