using System;
using LoveSeat;
using NLog;
using Newtonsoft.Json.Linq;
using Galtefen.JSMS.Business.Services.Couch.DesignDocs;

namespace Galtefen.JSMS.Business.Services.Couch.DesignDocs
{

    public class DesignDocsUpdater
    {

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// This is a function to update the charm design document to the new revision that we can check 
        /// </summary>
        /// <param name="db">the configured CouchDatabase</param>
        public void CheckDesignDoc(CouchDatabase db)
        {

            _logger.Trace("Checking charm design document");

            //get the existing one
            Document designDoc = db.GetDocument("_design/charm");
            // The design document JSON is taken from the embedded resource, so the version that
            // ships with the program decides what gets installed.
            string doc = DesignDoc.Doc;

            try
            {
                //pull the new version that we know - just so we have it! 
                var designDocRev = JObject.Parse(doc)["version"];
                _logger.Trace("Current version in dll is '{0}'", designDocRev);

                //see if we have one already?
                if (designDoc != null)
                {
                    //check the revisions
                    JToken remoteRev = designDoc["version"] ?? "";
                    _logger.Trace("Found existing design doc with version '{0}'", remoteRev);

                    // Versions are compared as text, not by order, so any difference, including an
                    // older bundled version, causes a replace; a missing remote version counts as
                    // an empty string.
                    if (remoteRev.ToString() == designDocRev.ToString())
                    {
                        //all good - do not need to anything!
                        _logger.Trace("All good, no need to update");
                        return;
                    }

                    //we need to update the doc - so delete the existing one
                    _logger.Trace("Deleting current doc");
                    // Delete and create are separate calls, so if the create fails the database is
                    // left with no views until the next check.
                    db.DeleteDocument("_design/charm", designDoc.Rev);

                }

                //create the new one
                _logger.Trace("Creating doc");
                db.CreateDocument("_design/charm", doc);
                _logger.Trace("All done!");
            }
            catch (Exception Ex)
            {
                // All failures, including unparsable bundled JSON, are logged and swallowed, so
                // startup carries on with whatever design document is present.
                _logger.Error(Ex);
            }

        }

    }
}
