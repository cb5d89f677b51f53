/*
 * Holds an app session and settings for the SAP1 interface; RunInterface opens a unit of work from
 * the session and commits it before disposing it.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;

using DevExpress.Data;
using NLog;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Reports;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP1
{
    public class SAP1Interface
    {

        private IAppSession _appSession;
        ISettingsCoordinator _settings;
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public SAP1Interface(IAppSession appSession, ISettingsCoordinator settings)
        {
            _appSession = appSession;
            _settings = settings;
        }


        public void RunInterface()
        {

            using (var uow = _appSession.BeginUnitOfWork())
            {



                var startDate = Convert.ToDateTime("2018-02-18");



                uow.CommitChanges();
            }
        }



        private void CreateFileForInvoice(Invoice invoice)
        {
           

        }

    }


}
