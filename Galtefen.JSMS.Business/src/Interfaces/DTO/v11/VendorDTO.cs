/*
 * Holds vendor data as plain get/set properties over private fields and extends BaseDTO. No setter
 * validates or transforms its value, so nulls and empty strings pass straight through.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class VendorDTO : BaseDTO
    {
        /// <summary>
        /// Nullable, so this flag has three states: true, false, or null when never set. A new
        /// instance starts at null, unlike CallToOrder, which starts false.
        /// </summary>
        private System.Nullable<bool> _availableOnWeb;
        private bool _callToOrder;
        private string _code;
        private string _contactFirstName;
        private string _contactLastName;
        private string _contactMiddleName;
        private string _keywords;
        private string _name;
        

        /// <summary>
        /// Vendor identifier held as a Guid, separate from the string Code; this class does not
        /// keep the two in step.
        /// </summary>
        private Guid _gid;

        public System.Nullable<bool> AvailableOnWeb
        {
            set { _availableOnWeb = value; }
            get { return _availableOnWeb; }
        }

        public Guid Gid
        {
            set { _gid = value; }
            get { return _gid; }
        }
        public bool CallToOrder
        {
            set { _callToOrder = value; }
            get { return _callToOrder; }
        }
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        public string ContactFirstName
        {
            set { _contactFirstName = value; }
            get { return _contactFirstName; }
        }
        public string ContactLastName
        {
            set { _contactLastName = value; }
            get { return _contactLastName; }
        }
        public string ContactMiddleName
        {
            set { _contactMiddleName = value; }
            get { return _contactMiddleName; }
        }
        public string Keywords
        {
            set { _keywords = value; }
            get { return _keywords; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
    }
}
