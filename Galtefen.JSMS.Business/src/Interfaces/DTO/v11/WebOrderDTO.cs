/*
 * Holds one web order's header: audit fields, addresses, payment details, totals and status ids,
 * with its line items in webOrderItems. Every property is a plain auto-property, so the class
 * computes nothing. Totals, tax and status are only what a caller stores.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class WebOrderDTO : BaseDTO
    {
        #region constructor
        public WebOrderDTO()
        {
        }
        #endregion

        #region properties
        public int modifiedBy { get; set; }
        public System.DateTime modifiedTime { get; set; }
        public int createdBy { get; set; }
        public System.DateTime createdTime { get; set; }
        public string comments { get; set; }
        public bool imported { get; set; }
        public string shippingName { get; set; }
        public string shippingAddress { get; set; }
        public string shippngAddress2 { get; set; }
        public string shippingCity { get; set; }
        public string shippingStateCode { get; set; }
        public string shippingPostalCode { get; set; }
        public string shippingPhone { get; set; }
        public string billingName { get; set; }
        public string billingAddress { get; set; }
        public string billingAddress2 { get; set; }
        public string billingCity { get; set; }
        public string billingStateCode { get; set; }
        public string billingPostalCode { get; set; }
        public string billingPhone { get; set; }
        /// <summary>
        /// Only a flag: billing fields are not copied from the shipping fields here, so they may
        /// stay empty while this is true.
        /// </summary>
        public bool billingSameAsShipping { get; set; }
        public decimal shippingAmount { get; set; }
        public string cardType { get; set; }
        public int paymentTypeId { get; set; }
        public string creditCardType { get; set; }
        public string creditCardNumber { get; set; }
        /// <summary>
        /// Month and year are strings, so a value such as "07" keeps its leading zero.
        /// </summary>
        public string expirationMonth { get; set; }
        public string expirationYear { get; set; }
        public string securityCode { get; set; }
        public int orderStateId { get; set; }
        public string confirmationNumber { get; set; }
        public string orderNumber { get; set; }
        public decimal taxAmount { get; set; }
        public string webOrderShippingMethod { get; set; }
        public Guid customerGid { get; set; }
        public System.DateTime orderDate { get; set; }
        /// <summary>
        /// subTotal, taxAmount, shippingAmount and total are set independently. For example,
        /// subTotal 20.00, tax 1.60 and shipping 5.00 add up to 26.60 only if the caller stores
        /// that in total.
        /// </summary>
        public decimal subTotal { get; set; }
        public decimal total { get; set; }
        public int checkoutStatus { get; set; }
        public string email { get; set; }
        public string googleOrderNumber { get; set; }
        public string orderType { get; set; }
        public bool PreSelect { get; set; }
        public Guid Gid { get; set; }
        public string gcNumber { get; set; }
        /// <summary>
        /// Nullable, so an order can have no pickup time, while the other DateTime properties
        /// default to DateTime.MinValue when unset.
        /// </summary>
        public System.DateTime? pickupTime { get; set; }

        /// <summary>
        /// Has no initializer, so it is null on a new instance and must be assigned before any
        /// items are added.
        /// </summary>
        public List<WebOrderItemDTO> webOrderItems { get; set; }

        #endregion
    }
}
