/*
 * Keeps a persistent quote record for a customer: received and promised dates, the receiving user,
 * an estimated cost and a declared value, a number, and an optional invoice. Each property writes
 * its backing field through SetPropertyValue, so XPO tracks the change and raises a notification
 * under the name passed. The customer reference belongs to the "CustomerRepair" association and is
 * stored in customerId, while invoice is a plain reference stored in invoiceId.
 */
using System;


namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// this is not the repair model, this is for a different quote/estimate page
    /// </summary>
    public class Repair : Model.Base.BaseRBO
    {
        public Repair(DevExpress.Xpo.Session session) : base(session)
        {
        }

        private Customer _customer;
        private Invoice _invoice;
        private DateTime _receivedDate;
        private DateTime _promisedDate;
        private decimal _estimatedCost;
        private decimal _declaredValue;

        private Model.Admin.Security.User _receivedBy;
        private int _repairNumber;
        

        /// <summary>
        /// No rule in this class ties estimatedCost to declaredValue, and either may be zero or
        /// negative.
        /// </summary>
        public decimal estimatedCost
        {
            get
            {
                return _estimatedCost;
            }
            set
            {
                SetPropertyValue<decimal>("estimatedCost", ref _estimatedCost, value);
            }
        }

        public decimal declaredValue
        {
            get
            {
                return _declaredValue;
            }
            set
            {
                SetPropertyValue<decimal>("declaredValue", ref _declaredValue, value);                
            }
        }

        /// <summary>
        /// The public name is spelled "recievedDate", and change notifications are raised under
        /// "recievedDate". Bindings should use that name.
        /// </summary>
        public DateTime recievedDate 
        {
            get
            {
                return _receivedDate;
            }
            set
            {
                SetPropertyValue<DateTime>("recievedDate", ref _receivedDate, value);
            }
        }

        /// <summary>
        /// Neither date has a default here, so both hold DateTime.MinValue until assigned, and no
        /// order between them is enforced.
        /// </summary>
        public DateTime promisedDate 
        {
            get
            {
                return _promisedDate;
            }
            set
            {
                SetPropertyValue<DateTime>("promisedDate", ref _promisedDate, value);
            }
        }

        public Model.Admin.Security.User receivedBy
        {
            get
            {
                return _receivedBy;
            }
            set
            {
                SetPropertyValue<Model.Admin.Security.User>("receivedBy", ref _receivedBy, value);
            }
        }

        /// <summary>
        /// repairNumber is only stored: nothing in this class assigns it or checks that it is
        /// unique.
        /// </summary>
        public int repairNumber
        {
            get
            {
                return _repairNumber;
            }
            set
            {
                SetPropertyValue<int>("repairNumber", ref _repairNumber, value);
            }
        }
        
        /// <summary>
        /// typeof(Customer) names the other side of the "CustomerRepair" association explicitly.
        /// </summary>
        [DevExpress.Xpo.Association("CustomerRepair", typeof(Customer)),DevExpress.Xpo.Persistent("customerId")]
        public Customer customer
        {
            get
            {
                return _customer;
            }
            set
            {
                SetPropertyValue<Customer>("customer", ref _customer, value);
            }
        }

        /// <summary>
        /// invoice takes part in no association, so the invoice gets no collection pointing back to
        /// this record.
        /// </summary>
        [DevExpress.Xpo.Persistent("invoiceId")]
        public Invoice invoice
        {
            get
            {
                return _invoice;
            }
            set
            {
                SetPropertyValue<Invoice>("invoice", ref _invoice, value);
            }
        }
    }
}
