/*
 * A plain data holder with no behaviour, made of an id, up to three address lines, a zip code, a
 * description and place names, both domestic and international. The internationalAddress flag sits
 * beside them, and nothing here ties the flag to which names are filled.
 */
using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    /// <summary>The customer's primary address in the Factura 4.0 message, places by name.</summary>
    public class UltraCustomerAddress
    {
        public int id { get; set; }
        public String address1 { get; set; }
        public String address2 { get; set; }
        public String address3 { get; set; }
        public String zipCode { get; set; }
        public String AddressDescription { get; set; }
        public Boolean internationalAddress { get; set; }
        public String cityName { get; set; }
        public String stateName { get; set; }
        public String countryName { get; set; }
        public String cityNameInternational { get; set; }
        public String provinceName { get; set; }
        public String MunicipalityName { get; set; }
    }
}
