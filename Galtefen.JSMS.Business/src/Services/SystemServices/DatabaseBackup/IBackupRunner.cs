/*
 * Declares the single entry point of a database backup run. The CLI's runbackup command resolves
 * this interface from the service locator and calls Run.
 */
using Galtefen.JSMS.Business.Constants;
using System;
using NLog;
using DevExpress.Xpo.DB;
using System.Threading;
using DevExpress.Data.Filtering;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Galtefen.JSMS.Business.Model.SystemEntities;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.Charm.Configuration;
using Galtefen.CharmSysCloud.Dto.StoreApi;
using Galtefen.CharmSysCloud.Client;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    /// <summary>
    /// Makes the database backup that is due.
    /// </summary>
    public interface IBackupRunner
    {
        /// <summary>
        /// Run takes no arguments and returns nothing, so any choice of backup type is made inside
        /// the implementation.
        /// </summary>
        void Run();
    }
}
