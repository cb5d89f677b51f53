/*
 * Extends LoveSeat's CouchDocument with a type tag, an integer schema version and a modification
 * time.
 */
using LoveSeat;
using System;

namespace Galtefen.JSMS.Business.Services.Couch
{
    public class CharmCouchDoc : CouchDocument
    {
        public string Type { get; set; }
        public int SchemaVersion { get; set; }
        public DateTime ModifiedTime { get; set; }
    }
}
