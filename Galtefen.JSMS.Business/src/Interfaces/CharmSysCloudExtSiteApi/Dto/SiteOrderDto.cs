/*
 * Site order header used for create or update requests. It carries the order type, fiscal document
 * data, subtotal, shipping, taxes and total, plus detail lines, payments and customer. Details and
 * Payments start as empty lists, while Customer has no default and stays null until it is
 * assigned.
 */
using System;
using System.Collections.Generic;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteOrderDto
    {
        public Guid? Gid { get; set; }
        public Int32 Sequence { get; set; }
        public DateTime? OrderDate { get; set; } 
        public String SiteOrderNumber { get; set; } 
        public OrderType OrderType { get; set; } // required
        public Boolean ToBeFulfilledAtStore { get; set; } // required: set fulfillAtStore parameter passed to api in case of order create or update
        public String? AffectedSiteOrderNumber { get; set; } // required only when is credit note
        public String? DocumentTypeCode { get; set; }
        public String? FiscalDocumentNumber { get; set; }        
        public String? AffectedFiscalDocumentNumber { get; set; }
        public Decimal SubTotal { get; set; }
        public Decimal ShippingChargeWithTax { get; set; } // can and should be 0.00m
        public Decimal ShippingChargeWithoutTax { get; set; }
        public Decimal Tax { get; set; } // IVA
        public Decimal SecondaryTax { get; set; } // C_P_EGGNOIP_CO
        public Decimal Total { get; set; }
        public FiscalDocumentType? FiscalDocumentType { get; set; }
        public DateTime? FiscalDocumentDate { get; set; }
        public Boolean FiscalDocumentGenerated { get; set; } 
        public Status? Status { get; set; }
        public Int32 PaymentInstallments { get; set; }
        public String? ReceiptUrl { get; set; }// required: receipt url in external repository
        /// <summary>
        /// Both start as empty lists, so an instance whose Details or Payments are never assigned
        /// enumerates as empty rather than null.
        /// </summary>
        public IEnumerable<SiteOrderDetailDto> Details { get; set; } = new List<SiteOrderDetailDto>();
        public IEnumerable<SiteOrderPaymentDto> Payments { get; set; } = new List<SiteOrderPaymentDto>();
        public SiteOrderCustomerDto Customer { get; set; }
        /// <summary>
        /// Trims surrounding whitespace from the order number, document type code and both fiscal
        /// document numbers, and leaves null values null. Other strings, such as
        /// AffectedSiteOrderNumber and ReceiptUrl, are not touched.
        /// </summary>
        public void CleanUp()
        {
            if (SiteOrderNumber != null) SiteOrderNumber = SiteOrderNumber.Trim();
            if (DocumentTypeCode != null) DocumentTypeCode = DocumentTypeCode.Trim();
            if (FiscalDocumentNumber != null) FiscalDocumentNumber = FiscalDocumentNumber.Trim();
            if (AffectedFiscalDocumentNumber != null) AffectedFiscalDocumentNumber = AffectedFiscalDocumentNumber.Trim();
        }
        public String? Validate()
        {
            return null;
        }
    }
}
