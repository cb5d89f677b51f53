/*
 * Wraps a list of tender entries, each holding a fiscal code, a code, a currency and a decimal
 * amount; the list stays null until assigned.
 */
using System.Collections.Generic;


namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra.Objects
{
    public class TenderType2SendHelper
    {
        public IList<TenderType> tenderTypes { get; set; }

        public class TenderType
        {
            public string FiscalCode { get; set; }
            public string Code { get; set; }
            public string Moneda { get; set; }
            public decimal amount { get; set; }
        }
    }
}
