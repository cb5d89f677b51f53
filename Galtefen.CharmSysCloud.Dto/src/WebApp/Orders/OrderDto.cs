/*
 * An order with its status, number, source code, customer contact and address, promo code and card
 * details.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Orders
{
    public class OrderDto
    {
        public int? Id { get; set; }

        public Guid Gid { get; set; }

        public OrderStatuses OrderStatus { get; set; }

        public string OrderNumber { get; set; }

        public string OrderSourceCode { get; set; }

        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }


        public string CustomerEmail { get; set; }

        public string CustomerPhone { get; set; }

        public string CustomerAddress1 { get; set; }

        public string CustomerAddress2 { get; set; }

        public string CustomerCity { get; set; }

        public string CustomerState { get; set; }

        public string CustomerZipCode { get; set; }

        public string PromoCode { get; set; }

        public string CreditCardNumber { get; set; }

        public int ExpirationMonth { get; set; }

        public int ExpirationYear { get; set; }

        public string CvvCode { get; set; }


        /// <summary>
        /// Progress values rise from Created 10 to PickedUp 100, with ErrorDownloadingToStore at 45
        /// between Submitted and ReceivedByStore; the two negative values mark orders cancelled
        /// after purchase or abandoned. No member is 0, so an OrderStatus left at its default
        /// matches none of them.
        /// </summary>
        public enum OrderStatuses
        {
            Created = 10,
            AddedItems = 20,
            StartedCheckout = 30,
            Submitted = 40,
            ErrorDownloadingToStore = 45,
            ReceivedByStore = 50,
            ReadyToPickup = 60,
            PickedUp = 100,

            CancelledAfterPurchase = -1,
            Abandoned = -2,
        }
    }
}
