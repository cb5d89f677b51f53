/*
 * Outcome of an update for one item: a result code, validation code and message, the item's
 * identifiers, a payment request Guid, and any affected invoices and customers. The constructor
 * starts with noError and empty strings, so a fresh instance reports success.
 */
using System;
using System.Runtime.Serialization;


namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  [DataContract]
  public class UpdateItemResultsDTO {

    /// <summary>
    /// Derived from results: true exactly when results is not UpdateItemResult.noError. The empty
    /// setter lets a serializer write the member without failing, and any value written is
    /// discarded.
    /// </summary>
    [DataMember]
    public bool errored {
      get { return results != UpdateItemResult.noError; }
      set {}
    } 

    [DataMember]
    public UpdateItemResult results { get; set; }

    [DataMember]
    public string validationErrorCode { get; set; }

    [DataMember]
    public string errorMessage { get; set; }

    [DataMember]
    public Guid itemGuid { get; set; }

    [DataMember]
    public string itemNumber { get; set; }

    [DataMember]
    public int itemId { get; set; }

    [DataMember]
    public System.Guid paymentRequestGuid { get; set; }

    [DataMember]
    public InvoiceDTO[] invoices { get; set; }

    [DataMember]
    public CustomerDTO[] customers { get; set; }

    public UpdateItemResultsDTO() {
      results = UpdateItemResult.noError;
      errorMessage = "";
      validationErrorCode = "";
    }
  }
}
