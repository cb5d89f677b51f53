/*
 * Holds one customer's data as plain settable properties with no logic: names, contact details,
 * identity and fiscal codes, and a nested address object. Unset strings and the address read null
 * and id reads 0, so consumers must handle missing values themselves.
 */
using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    public class UltraCustomer
    {
        public int id { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public String MiddleName { get; set; }
        public String company { get; set; }        
        public String fullName { get; set; }
        public String email { get; set; }
        public String Phone { get; set; }
        public String ClientId { get; set; }        
        public String Passport { get; set; }
        public String Transport { get; set; }        
        public String nationality { get; set; }       
        public String customerIdDocumentCode { get; set; }
        public String customerIdDocumentFiscalCode { get; set; }        
        public String customerType { get; set; }
        public String RegimenFiscal { get; set; }
        public String UsoCFDI { get; set; }
        /// <summary>
        /// Reference to a separate address object; null unless assigned.
        /// </summary>
        public UltraCustomerAddress customerAddress { get; set; }
    }
}
