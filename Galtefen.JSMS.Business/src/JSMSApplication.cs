/*
 * Describes the JSMS application to the framework: its code string, a new JSMSDatabase as its
 * database, and automatic adding of stations missing from the database.
 */
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Application;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business
{

    public class JSMSApplication : Services.Framework.Services.Application.IApplication
    {
        public string appCode()
        {
            return "JSMS";
        }
        /// <summary>
        /// Configuramos la base de datos.
        /// </summary>
        /// <returns></returns>
        public Galtefen.JSMS.Business.Database.Framework.Database appDatabase()
        {
            // Each call builds a separate database object.
            return new Galtefen.JSMS.Business.JSMSDatabase();
        }

        public NewStationAction stationNotInDatabase(AppSession sess)
        {
            // The session is ignored, so every unknown station is added.
            return NewStationAction.AutoAdd;
        }
    }
}
