/*
 * Holds a postal address, either US or international, and renders it as single-line, multi-line,
 * HTML or city/state/zip text. The internationalAddress flag picks the fields used: city and state
 * for US addresses, cityInternational and province for international ones, with country shown only
 * in the international multi-line and HTML forms. Every formatter passes its result through
 * cleanAddress to drop empty parts and "None" words. Any property change raises change events for
 * all the formatted strings. CopyFrom reloads related objects into this object's session, and
 * AsCharmObject flattens the address into a transaction DTO of ids.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// XPO maps no table of its own for this class.
    /// </summary>
    [NonPersistent]
    public class Address : BaseRBO
    {
        /// <summary>
        /// Backing fields for the properties below; each setter goes through SetPropertyValue, so
        /// XPO records the change and calls OnChanged when the value differs.
        /// </summary>
        private string _name;
        private string _address1;
        private string _address2;
        private string _address3;
        private City _city;
        private State _state;
        private Country _country;
        private string _zipCode;
        private string _phoneNumber;
        private Province _province;
        private bool _internationalAddress;
        private CityInternational _cityInternational;

        public Address(Session session) : base(session) { }
        /// <summary>
        /// Size(80) caps the stored length of this text at 80 characters, as it does for the other
        /// street lines.
        /// </summary>
        [Size(80)]
        public string name
        {
            get { return _name; }
            set { SetPropertyValue("name", ref _name, value); }
        }
        [Size(80)]
        public string address1
        {
            get { return _address1; }
            set { SetPropertyValue("address1", ref _address1, value); }
        }
        [Size(80)]
        public string address2
        {
            get { return _address2; }
            set { SetPropertyValue("address2", ref _address2, value); }
        }
        [Size(80)]
        public string address3
        {
            get { return _address3; }
            set { SetPropertyValue("address3", ref _address3, value); }
        }
        /// <summary>
        /// city and state are read only when internationalAddress is false; otherwise
        /// cityInternational and province take their place in every format.
        /// </summary>
        public City city
        {
            get { return _city; }
            set { SetPropertyValue("city", ref _city, value); }
        }
        public CityInternational cityInternational
        {
            get { return _cityInternational; }
            set { SetPropertyValue("cityInternational", ref _cityInternational, value); }
        }
        public Province province
        {
            get { return _province; }
            set { SetPropertyValue("province", ref _province, value); }
        }
        public State state
        {
            get { return _state; }
            set { SetPropertyValue("state", ref _state, value); }
        }
        /// <summary>
        /// Only the international multi-line and HTML forms read country; no US format includes it.
        /// </summary>
        public Country country
        {
            get { return _country; }
            set { SetPropertyValue("country", ref _country, value); }
        }
        public string zipCode
        {
            get { return _zipCode; }
            set { SetPropertyValue("zipCode", ref _zipCode, value); }
        }
        public string phoneNumber
        {
            get { return _phoneNumber; }
            set { SetPropertyValue("phoneNumber", ref _phoneNumber, value); }
        }
        /// <summary>
        /// Switch read by each public formatted property to choose between the US and the
        /// international rendering.
        /// </summary>
        public bool internationalAddress
        {
            get { return _internationalAddress; }
            set { SetPropertyValue("internationalAddress", ref _internationalAddress, value); }
        }

        /// <summary>
        /// Single-line form, e.g. "12 Main St Apt 4 Austin, Texas 78701" for a US address with
        /// state name "Texas".
        /// </summary>
        public override string ToString()
        {
            if (internationalAddress)
                return fullInternationalAddress;
            else
                return fullUSAddress;
        }

        [NonPersistent]
        public string AddressMultiLine
        {
            get
            {
                if (internationalAddress)
                    return fullInternationalAddressMultiLine;
                else
                    return fullUSAddressMultiLine;
            }
        }

        [NonPersistent]
        public string AddressHTML
        {
            get
            {
                if (internationalAddress)
                    return fullInternationalAddressHTML;
                else
                    return fullUSAddressHTML;
            }
        }

        /// <summary>
        /// City line only, without street lines; the international branch reads cityInternational
        /// and province instead of city and state.
        /// </summary>
        [NonPersistent]
        public string CityStateZip
        {
            get
            {
                if (internationalAddress)
                    return internationalCityProvinceZip;
                else
                    return fullCityStateZip;
            }

        }

        /// <summary>
        /// Every property change also raises change events for all the formatted address strings,
        /// so bound views refresh whichever form they show.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnChanged(propertyName, oldValue, newValue);
            fireAddressChangeEvents();
        }

        /// <summary>
        /// These names must match the formatted properties exactly; renaming one without
        /// updating this list stops its notification.
        /// </summary>
        private void fireAddressChangeEvents()
        {
            RaisePropertyChangedEvent("fullUSAddress");
            RaisePropertyChangedEvent("fullUSAddressMultiLine");
            RaisePropertyChangedEvent("fullUSAddressHTML");
            RaisePropertyChangedEvent("fullInternationalAddress");
            RaisePropertyChangedEvent("fullInternationalAddressMultiLine");
            RaisePropertyChangedEvent("fullInternationalAddressHTML");
            RaisePropertyChangedEvent("AddressMultiLine");
            RaisePropertyChangedEvent("AddressHTML");
            RaisePropertyChangedEvent("CityStateZip");
        }


        [NonPersistent]
        string fullUSAddress
        {
            get
            {
                var address = "";
                // Joins the street lines with single spaces: address1 "12 Main St", address2 "Apt
                // 4" and address3 "" give "12 Main St Apt 4".
                if (address2 == "" && address3 == "")
                    address = address1;
                else if (address3 == "")
                    address = address1 + " " + address2;
                else
                    address = address1 + " " + address2 + " " + address3;
                // This single line uses the state's name, while the US multi-line form uses its
                // code.
                return cleanAddress(string.Format("{0} {1}, {2} {3}", address,
                    city == null ? "" : city.name,
                    state == null ? "" : state.name,
                    zipCode));
            }
        }

        [NonPersistent]
        string fullUSAddressMultiLine
        {
            get
            {
                var mulAddress = "";
                // Blank or whitespace-only street lines are skipped so no empty line appears; each
                // kept line ends with CRLF.
                if (!string.IsNullOrWhiteSpace(address1))
                    mulAddress += address1 + "\r\n";
                if (!string.IsNullOrWhiteSpace(address2))
                    mulAddress += address2 + "\r\n";
                if (!string.IsNullOrWhiteSpace(address3))
                    mulAddress += address3 + "\r\n";

                // With state code "TX" the last line reads "Austin, TX 78701"; with no state it is
                // "Austin,  78701", which cleanAddress turns into "Austin 78701".
                mulAddress += string.Format("{0}, {1} {2}",
                    city == null ? "" : city.name,
                    state == null ? "" : state.code,
                    zipCode);
                return cleanAddress(mulAddress);
            }
        }

        [NonPersistent]
        string fullUSAddressHTML
        {
            get
            {
                var mulAddress = "";

                // Each user value is HTML-encoded before joining, while the literal <br> tags stay
                // as markup; only the HTML forms include the name line.
                if (!string.IsNullOrWhiteSpace(name))
                    mulAddress += WebUtility.HtmlEncode(name) + "<br>";

                if (!string.IsNullOrWhiteSpace(address1))
                    mulAddress += WebUtility.HtmlEncode(address1) + "<br>";
                if (!string.IsNullOrWhiteSpace(address2))
                    mulAddress += WebUtility.HtmlEncode(address2) + "<br>";
                if (!string.IsNullOrWhiteSpace(address3))
                    mulAddress += WebUtility.HtmlEncode(address3) + "<br>";

                // A line break is added before the phone number, so it follows the city line on
                // its own line.
                mulAddress += string.Format("{0}, {1} {2}",
                    city == null ? "" : WebUtility.HtmlEncode(city.name),
                    state == null ? "" : WebUtility.HtmlEncode(state.name),
                    WebUtility.HtmlEncode(zipCode));
                if (!string.IsNullOrWhiteSpace(phoneNumber))
                    mulAddress += string.Format("<br>Phone: {0}", WebUtility.HtmlEncode(phoneNumber));
                return cleanAddress(mulAddress);
            }
        }

        [NonPersistent]
        string fullCityStateZip
        {
            get
            {
                // Same city line as the single-line US address, using the state's name rather than
                // its code.
                return cleanAddress(string.Format("{0}, {1} {2}",
                   city == null ? "" : city.name,
                   state == null ? "" : state.name,
                   zipCode));
            }
        }

        /// <summary>
        /// Null city or province format as empty text, leaving ", " cleanup to cleanAddress.
        /// </summary>
        [NonPersistent]
        string internationalCityProvinceZip => cleanAddress(string.Format("{0}, {1} {2}", cityInternational?.name, province?.name, zipCode));

        [NonPersistent]
        string fullInternationalAddress
        {
            get
            {
                // Street lines are joined exactly as in fullUSAddress; only the city and region
                // fields differ, and no country is added.
                var address = "";
                if (address2 == "" && address3 == "")
                    address = address1;
                else if (address3 == "")
                    address = address1 + " " + address2;
                else
                    address = address1 + " " + address2 + " " + address3;
                return cleanAddress(string.Format("{0} {1}, {2} {3}", address,
                    cityInternational == null ? "" : cityInternational.name,
                    province == null ? "" : province.name,
                    zipCode));
            }
        }

        /// <summary>
        /// Picks the multi-line form by internationalAddress, in the same way as AddressMultiLine.
        /// </summary>
        [NonPersistent]
        string fullAddressMultiLine
        {
            get
            {
                if (!internationalAddress)
                    return fullUSAddressMultiLine;
                else
                    return fullInternationalAddressMultiLine;
            }
        }

        [NonPersistent]
        string fullInternationalAddressMultiLine
        {
            get
            {
                var mulAddress = "";
                if (!string.IsNullOrWhiteSpace(address1))
                    mulAddress += address1 + "\r\n";
                if (!string.IsNullOrWhiteSpace(address2))
                    mulAddress += address2 + "\r\n";
                if (!string.IsNullOrWhiteSpace(address3))
                    mulAddress += address3 + "\r\n";

                mulAddress += string.Format("{0}, {1} {2}",
                    cityInternational == null ? "" : cityInternational.name,
                    province == null ? "" : province.name,
                    zipCode);

                // The country goes on the city line after a space, and that line then ends with
                // CRLF, e.g. "Paris, Ile-de-France 75001 France".
                if (country != null)
                    mulAddress += " " + country.name + "\r\n";

                return cleanAddress(mulAddress);
            }
        }

        [NonPersistent]
        string fullInternationalAddressHTML
        {
            get
            {
                var mulAddress = "";

                if (!string.IsNullOrWhiteSpace(name))
                    mulAddress += WebUtility.HtmlEncode(name) + "<br>";

                if (!string.IsNullOrWhiteSpace(address1))
                    mulAddress += WebUtility.HtmlEncode(address1) + "<br>";
                if (!string.IsNullOrWhiteSpace(address2))
                    mulAddress += WebUtility.HtmlEncode(address2) + "<br>";
                if (!string.IsNullOrWhiteSpace(address3))
                    mulAddress += WebUtility.HtmlEncode(address3) + "<br>";

                // This city line ends with a break, so the country and phone follow on separate
                // lines.
                mulAddress += string.Format("{0}, {1} {2}<br>",
                    cityInternational == null ? "" : WebUtility.HtmlEncode(cityInternational.name),
                    province == null ? "" : WebUtility.HtmlEncode(province.name),
                    WebUtility.HtmlEncode(zipCode));

                // Country and phone each take their own line; the phone line gets no trailing
                // break.
                if (country != null)
                    mulAddress += WebUtility.HtmlEncode(country.name) + "<br>";

                if (!string.IsNullOrWhiteSpace(phoneNumber))
                    mulAddress += string.Format("Phone: {0}", WebUtility.HtmlEncode(phoneNumber));

                return cleanAddress(mulAddress);
            }
        }

        /// <summary>
        /// Removes each whole-word "None" (with any following ", "). The ",  " left by an empty
        /// state or province becomes one space after text, and is removed at the start of a line.
        /// </summary>
        static string cleanAddress(string text)
        {
            // With a state named "None", "Austin, None 78701" becomes "Austin,  78701" here and
            // "Austin 78701" after the next step; with no city, ",  78701" has no text before the
            // comma and becomes "78701".
            text = Regex.Replace(text, @"\bNone\b(, )?", "");
            return Regex.Replace(text, @"(?<=\S),  ", " ").Replace(",  ", "");
        }

        public Country GetUnitedStatesCounty(UnitOfWork uow)
        {
            // Matches regardless of case by upper-casing each stored name; returns null when no
            // such country exists. The query runs in the given unit of work, not in this address's
            // session.
            return new XPQuery<Country>(uow).FirstOrDefault(c => c.name.ToUpper() == "UNITED STATES");
        }

        public AddressType getAddressType(int type, UnitOfWork uow)
        {
            // Looks up an AddressType by id in the given unit of work; returns null when none
            // matches.
            return new XPQuery<AddressType>(uow).FirstOrDefault(c => c.id == type);
        }

        /// <summary>
        /// Copies the address fields from another Address. Related objects are fetched again by id
        /// through this object's Session, so the copy references objects loaded in its own session.
        /// A null source reference leaves the matching field here unchanged rather than clearing
        /// it, while a lookup that finds no row sets it to null.
        /// </summary>
        public void CopyFrom(Address address)
        {
            // Each assignment goes through a setter, so each copied field that differs raises the
            // full set of formatted-address change events.
            this.address1 = address.address1;
            this.address2 = address.address2;
            this.address3 = address.address3;

            if (address.city != null)
                this.city = new XPQuery<City>(this.Session).FirstOrDefault(c => c.id == address.city.id);

            if (address.cityInternational != null)
                this.cityInternational = new XPQuery<CityInternational>(this.Session).FirstOrDefault(c => c.id == address.cityInternational.id);

            // comments is inherited, not declared in this class, and is copied along with the
            // address fields.
            this.comments = address.comments;

            if (address.country != null)
                this.country = new XPQuery<Country>(this.Session).FirstOrDefault(c => c.id == address.country.id);
            this.internationalAddress = address.internationalAddress;
            this.name = address.name;
            this.phoneNumber = address.phoneNumber;

            if (address.province != null)
                this.province = new XPQuery<Province>(Session).FirstOrDefault(p => p.id == address.province.id);

            if (address.state != null)
                this.state = new XPQuery<State>(Session).FirstOrDefault(s => s.id == address.state.id);
            this.zipCode = address.zipCode;
        }

        public StoreTransactionAddressDto AsCharmObject()
        {
            // Related objects become nullable ids, null when unset; MasterId carries this object's
            // id and Gid its gid.
            return new StoreTransactionAddressDto
            {
                Gid = this.gid,
                Name = this.name,
                Address1 = this.address1,
                Address2 = this.address2,
                Address3 = this.address3,
                PhoneNumber = this.phoneNumber,
                ZipCode = this.zipCode,
                CityInternationalMasterId = this.cityInternational?.id,
                CityMasterId = this.city?.id,
                CountryMasterId = this.country?.id,
                IsInternational = this.internationalAddress,
                MasterId = this.id,
                ProvinceMasterId = this.province?.id,
                StateMasterId = this.state?.id
            };
        }
    }
}
