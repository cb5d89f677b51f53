using System;
using System.Collections.Generic;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    /// <summary>
    /// Shop customer data that is mapped onto stored customers; a customer is matched by number
    /// first, then by email.
    /// </summary>
    public class SiteOrderCustomerDto
    {
        public string? SiteCustomerNumber { get; set; } // required if SiteCustomerNumber is not null, int parseable
        public string? FullName { get; set; } // required if FirstName or LastName are not null
        public string? FirstName { get; set; } // required if FullName or LastName are not null
        public string? LastName { get; set; } // required if FullName or FirstName are not null
        public string? Address1 { get; set; }
        public string? Address2 { get; set; }
        public string? Address3 { get; set; }
        public string? City { get; set; }
        public string? State { get; set; }
        public string? PostalCode { get; set; }
        public string? CountryCode { get; set; }
        public string? PhoneNumber { get; set; }
        public string? EMail { get; set; } // required if SiteCustomerNumber is null, an email validation should be applied
        public string? IdTypeCode { get; set; }
        public string? IdNumber { get; set; }
        /// <summary>
        /// Defaults to an empty list; only the first entry is used when mapping.
        /// </summary>
        public IEnumerable<string>? TaxTypes { get; set; } = new List<string>();
    }
}
