/*
 * Stores a customer's payment card details as an XPO persistent object and links each record to
 * one Customer through the "Customer-Payment" association.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace Galtefen.JSMS.Business.Model
{
    public class CustomerPayment : XPObject
    {
        public int PaymentTypeId;
        public string CreditCardNumber;
        public string ExpirationDate;
        public string CVVCode;
        /// <summary>
        /// The association name must match the one on the Customer side for XPO to pair the two
        /// ends.
        /// </summary>
        [Association("Customer-Payment")]
        public Customer Customer;
        public CustomerPayment() : base() { }
        public CustomerPayment(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
