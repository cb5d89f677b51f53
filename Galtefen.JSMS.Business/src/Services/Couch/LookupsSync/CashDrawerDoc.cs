/*
 * Couch document for a cash drawer; the constructor stamps Type "CashDrawer" and schema version 1
 * on every new instance before it is filled.
 */
using System;

namespace Galtefen.JSMS.Business.Services.Couch.LookupsSync
{
    public class CashDrawerDoc : CharmCouchDoc
    {
        public const int CurrentSchemaVersion = 1;

        public CashDrawerDoc()
        {
            Type = "CashDrawer";
            SchemaVersion = CurrentSchemaVersion;
        }

        public int DbId { get; set; }
        public string Name { get; set; } 
        public string Ip { get; set; } 
        public bool IsControllable { get; set; } 

    }
}
