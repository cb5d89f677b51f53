/*
 * Builds a thread-safe XPO data layer from a connection string. When asked, it first opens a
 * temporary data layer and updates the schema for every assembly loaded in the AppDomain. It then
 * opens the working store, which does not create or change the schema. It fills a reflection
 * dictionary with the persistent classes of the loaded assemblies and wraps dictionary and store
 * in a ThreadSafeDataLayer. The static variant skips the schema work and uses a store the caller
 * supplies.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo;
using System.Diagnostics;
using System.Reflection;
using DevExpress.Xpo.Exceptions;

namespace Galtefen.JSMS.Business.DataAccess.Services
{
    public class DataLayerFactory
    {
        public IDataLayer CreateDataLayer(string connectionString, bool createSchema = false, bool checkSchema = true)
        {
            IDataStore store = null;

            //Create a dictionary and include all persistent classes inside it.
            XPDictionary dict = new ReflectionDictionary();

            Trace.Write("Database: Connect");



            // Checked before any data layer is opened, so an empty string fails at once and
            // nothing tries to connect.
            if (String.IsNullOrEmpty(connectionString))
                throw new Exception("No Connection String");

            Trace.Write(string.Format("Create Schema {0}", createSchema));

            // Creating the schema makes the schema pass run even when checkSchema is false.
            if (createSchema)
            {
                checkSchema = true;
            }

            if (checkSchema)
            {
                // Temporary layer used only for the schema pass. It may create the database and
                // schema only when createSchema is set, and it is disconnected before the working
                // store is opened.
                using (Session deleteSchemaSession =
                    new Session(XpoDefault.GetDataLayer(connectionString, createSchema ? AutoCreateOption.DatabaseAndSchema : AutoCreateOption.None)))
                {
                    Trace.Write("Creating/checking Schema");
                    Trace.Indent();
                    foreach(Assembly asmbly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        Trace.Write(asmbly.FullName);
                        Assembly.Load(asmbly.GetName());
                        deleteSchemaSession.UpdateSchema(asmbly);
                    }
                    Trace.Unindent();

                    Trace.Write("Checking DB");
                    Trace.Indent();

                    deleteSchemaSession.Disconnect();

                }
            }

            // SchemaAlreadyExists means the working store relies on the schema already being there
            // and does not create it.
            store = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.SchemaAlreadyExists);

            // Only assemblies loaded at this point add their persistent classes, so a model
            // assembly loaded later is not part of the dictionary.
            foreach(Assembly asmbly in AppDomain.CurrentDomain.GetAssemblies())
            {
                int c1 = dict.Classes.Count;
                dict.GetDataStoreSchema(asmbly);
                Trace.Write(string.Format("Dict Scheme Added {0} / Total {1} From {2}", asmbly.FullName, dict.Classes.Count, c1));
            }


            ThreadSafeDataLayer tsdl = new ThreadSafeDataLayer(dict, store);
            // Clears XPO's global default session; the new layer is returned to the caller and not
            // installed as a default.
            XpoDefault.Session = null;

            return tsdl;
        }

        /// <summary>
        /// Builds the dictionary from the loaded assemblies in the same way but does no schema
        /// pass.
        /// </summary>
        public static IDataLayer CreateThreadSafeDataLayer(IDataStore store)
        {
            XPDictionary dict = new ReflectionDictionary();

            foreach (Assembly asmbly in AppDomain.CurrentDomain.GetAssemblies())
            {
                dict.GetDataStoreSchema(asmbly);
            }

            return new ThreadSafeDataLayer(dict, store);
            
        }
       
    }
}
