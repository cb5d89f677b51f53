namespace Galtefen.Charm.Objects.DTO.Ecom
{
   #region [   Enums For Order Detail Line   ]
   /// <summary>
   /// [   FulfillmentType    ]
   /// Represents the current lifecycle stage of each order line item
   /// </summary>
   public enum EcomOrderDetailFulfillmentType
   {
      /// <summary>
      /// The initial state for every order line before any fulfillment action occurs.
      /// </summary>
      Pending = 1,

      /// <summary>
      /// Indicates that physical inventory was confirmed and the item was picked
      /// for immediate fulfillment.
      /// </summary>
      Picked = 2,

      /// <summary>
      /// Indicates this order line represents a monetary refund to the customer.
      /// </summary>
      Refund = 4,

      /// <summary>
      /// Indicates this order line generated store credit for the customer’s account.
      /// </summary>
      StoreCredit = 5,

      /// <summary>
      /// Indicates this order line represents the replacement physical item
      /// shipped in place of a defective or incorrect item.
      /// </summary>
      ReplacementItem = 6
   }
   #endregion
}
