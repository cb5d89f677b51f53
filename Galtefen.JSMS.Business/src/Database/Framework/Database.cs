/*
 * Opens the application's DevExpress XPO data layer. connectDataLayer can first create or update
 * the schema through a short-lived data layer and session, calling initDB there to make sure a
 * DatabaseInfo row with id 1 exists. It then builds a connection provider, pooled or not, that
 * never creates schema, fills a ReflectionDictionary from the same assemblies, and wraps both in a
 * ThreadSafeDataLayer. Subclasses can narrow the assemblies through getSchemaFrom and run
 * follow-up work in DatabaseReadyToGo, which is called last.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using System.Diagnostics;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using System.Reflection;
using Galtefen.JSMS.Business.Model.Admin;


namespace Galtefen.JSMS.Business.Database.Framework
{
    public class Database
    {
        /// <summary>
        /// Stays null until connectDataLayer finishes, and is read through dataLayer.
        /// </summary>
        protected IDataLayer _DataLayer;
        private Galtefen.JSMS.Business.Model.Framework.Model.DatabaseInfo _databaseInfo;

        /// <summary>
        /// Written into fver only when initDB creates the info row; an existing row keeps its
        /// value.
        /// </summary>
        public const int CurrentVersion = 1;

        /// <summary>
        /// Set at the start of connectDataLayer, before the empty check, so an empty string is
        /// stored even though the call then throws.
        /// </summary>
        public string ConnectionString
        {
            get;
            set;
        }

        public IDataLayer dataLayer
        {
            get
            {
                return this._DataLayer;
            }
        }

        public Database()
        {
        }

        /// <summary>
        /// Connects with schema checking on and no pooling, so the schema pass and initDB run on
        /// every call.
        /// </summary>
        public virtual void connectDataLayer(string connectionString, bool createSchema)
        {
            connectDataLayer(connectionString, createSchema, true, false);
        }

        public virtual void connectDataLayer(string connectionString, bool createSchema, bool checkSchema, bool usePooling)
        {
            IDataStore iDataSTore = null;
            XPDictionary dict = new ReflectionDictionary();

            ConnectionString = connectionString;

            Trace.Write("Database: Connect");

            if (string.IsNullOrEmpty(connectionString))
                throw new Exception("No Connection String");

            Trace.Write(string.Format("Create Schema {0}", createSchema));

            // Creating the schema needs the schema pass, so createSchema true with checkSchema
            // false still runs it.
            if (createSchema)
                checkSchema = true;


            if (iDataSTore == null)
            {
                if (checkSchema == true)
                {
                    // With createSchema false, the temporary layer uses AutoCreateOption.None. The
                    // layer and its session are disposed at the end of the block and are not
                    // reused by the main data layer.
                    using (IDataLayer schemaLayer = XpoDefault.GetDataLayer(
                            connectionString, createSchema ? AutoCreateOption.DatabaseAndSchema : AutoCreateOption.None))
                    using (Session session = new Session(schemaLayer))
                    {

                        Trace.Write("Creating/checking Schema");
                        Trace.Indent();

                        // Each assembly is loaded by its own name and updated separately. By
                        // default, getSchemaFrom returns every assembly loaded at this moment.
                        foreach (Assembly ass in getSchemaFrom())
                        {
                            Trace.Write(ass.FullName);
                            Assembly.Load(ass.GetName());
                            session.UpdateSchema(new Assembly[] { ass });
                        }

                        Trace.Unindent();
                        Trace.Write("Checking DB");
                        Trace.Indent();
                        // initDB runs only inside this block, so with checkSchema false no
                        // DatabaseInfo row is created.
                        initDB(session);
                        session.Disconnect();

                    }
                }

                if (usePooling)
                {
                    // Both providers use SchemaAlreadyExists, so the working layer never creates
                    // tables; schema work happens only in the block above.
                    iDataSTore = XpoDefault.GetConnectionProvider(XpoDefault.GetConnectionPoolString(connectionString), AutoCreateOption.SchemaAlreadyExists);
                }
                else
                {
                    iDataSTore = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.SchemaAlreadyExists);
                }
            }

            foreach (Assembly ass in getSchemaFrom())
            {
                int old = dict.Classes.Count;
                // The dictionary is filled from a second call to getSchemaFrom, so an override
                // should return the same assemblies both times. The trace shows the new and old
                // class counts, for example 55 from 40 when an assembly adds 15 classes.
                dict.GetDataStoreSchema(new Assembly[] { ass });
                Trace.Write(string.Format("Dict Scheme Added {0} / Total {1} From {2}", ass.FullName, dict.Classes.Count, old));
            }


            _DataLayer = new ThreadSafeDataLayer(dict, iDataSTore);
            // Clears XPO's global default session, so persistent objects must be given a session
            // built on this data layer.
            XpoDefault.Session = null;

            // Called only after _DataLayer is set, so overrides can use dataLayer.
            DatabaseReadyToGo(_DataLayer);
        }

        /// <summary>
        /// A hook for subclasses that does nothing by default.
        /// </summary>
        protected virtual void DatabaseReadyToGo(IDataLayer dl)
        {
        }

        protected virtual Assembly[] getSchemaFrom()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public virtual void initDB(Session session)
        {
            // The XPCollection is enumerated and LINQ picks the row with id 1 if there is one. An
            // existing row is left unchanged.
            _databaseInfo = new XPCollection<Galtefen.JSMS.Business.Model.Framework.Model.DatabaseInfo>(session).FirstOrDefault(i => i.id == 1);
            if (_databaseInfo == null)
            {
                _databaseInfo = new Galtefen.JSMS.Business.Model.Framework.Model.DatabaseInfo(session);
                _databaseInfo.id = 1;
                _databaseInfo.fver = CurrentVersion;
                _databaseInfo.aver = 0;
                _databaseInfo.Save();
            }

        }

    }
}
