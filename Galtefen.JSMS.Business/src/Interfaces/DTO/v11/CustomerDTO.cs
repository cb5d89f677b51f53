/*
 * Carries a customer record between layers of the v11 interface: name, identity and tax document
 * references, discount settings, web login fields and timestamps, plus child collections of
 * wishlist items, addresses, phones and invoices. The constructor gives each of the four
 * collections an empty list, so a new instance can be iterated or appended to without null checks.
 * Callers that later assign null to a collection lose that guarantee.
 */
using System;
using System.Collections.Generic;


namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class CustomerDTO : BaseDTO {
    public string serialNumber { get; set; }
    public string oldSerialNumber { get; set; }
    public string firstName { get; set; }
    public string middleName { get; set; }
    public string lastName { get; set; }
    public string gender { get; set; }
    public decimal discountAmt { get; set; }
    public bool discount { get; set; }
    /// <summary>
    /// replicatedTime and modifiedTime are non-nullable, so an unset value reads as
    /// DateTime.MinValue rather than null.
    /// </summary>
    public DateTime replicatedTime { get; set; }
    public DateTime modifiedTime { get; set; }
    public string webPassword { get; set; }
    public string webPasswordHint { get; set; }
    public bool webEnabled { get; set; }
    public string email { get; set; }
    public string emailUnique { get; set; }
    public string clientId { get; set; }
    public string nationality { get; set; }
    public string company { get; set; }
    public string companyOperations { get; set; }
    public Guid gid { get; set; }
    /// <summary>
    /// Held as a plain int, so a value outside the defined customer types is accepted here without
    /// error.
    /// </summary>
    public int customerType { get; set; }	// refers to CustomerType.cs
    /// <summary>
    /// These three document and tax type references are strings rather than Guid, so nothing here
    /// checks that they hold a valid Guid.
    /// </summary>
    public string customerIdDocumentTypeGid { get; set; }
    public string customerTaxTypeGid { get; set; }
    public string secondaryCustomerIdDocumentTypeGid { get; set; }
    public string secondaryClientId { get; set; }
    /// <summary>
    /// Nullable, unlike the other dates, so a missing birth date stays null instead of becoming
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? dateOfBirth { get; set; }
    
    public List<CustomerWishlistItemDTO> wishLists { get; set; }
    public List<CustomerAddressDTO> addresses { get; set; }
    public List<CustomerPhoneDTO> phones { get; set; }
    public List<InvoiceDTO> invoices { get; set; }

    public CustomerDTO() {
      wishLists = new List<CustomerWishlistItemDTO>();
      addresses = new List<CustomerAddressDTO>();
      phones = new List<CustomerPhoneDTO>();
      invoices = new List<InvoiceDTO>();
    }

  }
}
