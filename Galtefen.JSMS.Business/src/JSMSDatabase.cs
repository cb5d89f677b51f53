using DevExpress.Xpo;
using Ninject;
using Galtefen.Charm.Objects;
using Galtefen.JSMS.Business.Database.Framework;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Licensing;
using Galtefen.JSMS.Services;
using System;
using System.Collections.Generic;
using System.Reflection;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business
{
    public class JSMSDatabase : Galtefen.JSMS.Business.Database.Framework.Database
    {
        protected override Assembly[] getSchemaFrom()
        {
            /**
             * Coloca aca las asembleas que tiene clases xpo. Esto es importante para crear el esquema de las tablas.
             * Todavia no he encontrado un mecanismo para no tener que codear esto.
             **/
            List<Assembly> assemblyList = new List<Assembly>();
            // Every assembly holding XPO classes must be listed here, or its tables are left out
            // of the schema.
            assemblyList.Add(typeof(User).Assembly);
            assemblyList.Add(typeof(Customer).Assembly);
            return assemblyList.ToArray();
        }

        /// <summary>
        /// Called once the data layer has its schema loaded; the rebinds come before the base call
        /// so later resolutions get this layer.
        /// </summary>
        protected override void DatabaseReadyToGo(IDataLayer dl)
        {
            // Si llegamos aca, es que la base de datos esta lista para usar con un dl ya con el esquema cargado.

            // Haz tus inicializaciones aca para que tu implementacion de IDB ya este lista para usar
            ServiceLocator.Kernel().Rebind<IDataLayer>().ToConstant(dl);
            ServiceLocator.Kernel().Rebind<ILicensingManager>().To<LicensingManager>().InSingletonScope();

            base.DatabaseReadyToGo(dl);
        }

        override public void initDB(Session session)
        {
            // Base initialization runs first so the reference tables are filled afterwards.
            base.initDB(session);
            InitializeMahReferenceTables(session);
        }

        private void InitializeMahReferenceTables(Session session)
        {
            RefManager refMan = new RefManager(session); // padre
            refMan.Init();
        }

        override public void connectDataLayer(
            string connectionString, 
            bool createSchema, 
            bool checkSchema,
            bool usePooling
        )
        {
            // Connection strings starting with "http" (any case) go through the remote integration
            // service instead of opening the database directly.
            if(connectionString.ToLower().StartsWith("http"))
            {
                var proxy = new IntegrationServiceProxy(null, null);
                proxy.Connect(connectionString);
                var cnString = proxy.connectionString();
                // The service returns the connection string encrypted; it must be decrypted with
                // the "JSMS" key before the data layer can use it.
                cnString = Encryption.Decrypt(cnString, true, "JSMS");
                // A remote connection always skips schema creation, schema checking and pooling,
                // whatever the caller asked for.
                base.connectDataLayer(cnString, false, false, false);
            }
            else
            {
                base.connectDataLayer(connectionString, createSchema, checkSchema, usePooling);
            }
        }


    }
}
