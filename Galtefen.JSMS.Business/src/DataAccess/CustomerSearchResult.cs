/*
 * Plain data holder for one customer search hit: an integer id and a Guid, address parts, first,
 * middle and last name plus a separate full name, email, a main phone and three numbered phone
 * number and type pairs, all settable and with no logic.
 */
using System;

namespace Galtefen.JSMS.Business.DataAccess
{
    public class CustomerSearchResult
    {
        public int id { get; set; }
        public string  address { get; set; }
        public string  city { get; set; }
        public string  state { get; set; }
        public string  zipCode { get; set; }
        public string  firstName { get; set; }
        public string  lastName { get; set; }
        public string  middleName { get; set; }
        public string fullName { get; set; }
        public string email { get; set; }
        public string mainPhone { get; set; }
        /// <summary>
        /// Each phoneNumN goes with the phoneTypeN of the same number; nothing here links the three
        /// pairs to mainPhone.
        /// </summary>
        public string  phoneNum1 { get; set; }
        public string  phoneType1 { get; set; }
        public string  phoneNum2 { get; set; }
        public string  phoneType2 { get; set; }
        public string  phoneNum3 { get; set; }
        public string  phoneType3 { get; set; }
        public Guid gid { get; set; }
    

        
    }
}
