/*
 * A selectable shipping option with a unique code, a description, a charge amount and a flag for
 * pickup at the store.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class InvoiceShippingMethod : BaseDO
    {
        public InvoiceShippingMethod(Session s) : base(s) { }

        #region FIRST CLASS PROPERTIES

        #endregion
        #region SIMPLE PROPERTIES


        private string _code;
        /// <summary>
        /// The unique index makes the database reject a second method with the same code when it is
        /// saved.
        /// </summary>
        [Indexed(Unique = true)]
        public string code
        {
            get { return _code; }
            set { SetPropertyValue("code", ref _code, value); }
        }


        private string _description;
        public string description
        {
            get { return _description; }
            set { SetPropertyValue("description", ref _description, value); }
        }


        /// <summary>
        /// Stored as a decimal, so a charge like 4.99 is kept exactly, without binary rounding.
        /// </summary>
        private decimal _amount;
        public decimal amount
        {
            get { return _amount; }
            set { SetPropertyValue("amount", ref _amount, value); }
        }


        /// <summary>
        /// Stored separately from amount, so a pickup method can still carry a nonzero charge.
        /// </summary>
        private bool _isPickupAtStore;

        public bool isPickupAtStore
        {
            get { return _isPickupAtStore; }
            set { SetPropertyValue("isPickupAtStore", ref _isPickupAtStore, value); }
        }
        #endregion
        #region COMPUTED PROPERTIES
        #endregion

    }
}
