/*
 * Couch document for one invoice class row. CouchType is shared with the sync service and the
 * mapping profile, and the constructor stamps it and schema version 1 on each new instance.
 */
using System;


namespace Galtefen.JSMS.Business.Services.Couch.LookupsSync
{
    public class InvoiceClassDoc : CharmCouchDoc
    {
        public const int CurrentSchemaVersion = 1;
        public const string CouchType = "invoiceClass";

        public InvoiceClassDoc()
        {
            Type = CouchType;
            SchemaVersion = CurrentSchemaVersion;
        }

        public int DbId { get; set; }
        public int InvoiceType { get; set; } 
        public string Code { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
    }
}
