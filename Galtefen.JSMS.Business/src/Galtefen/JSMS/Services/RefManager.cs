/*
 * Seeds and serves the reference lookup tables (states, cities, countries, phone, address, card,
 * transaction, promo, image, prefix and suffix types) through XPO, and performs city and prefix
 * maintenance over the records that point at them. A manager is built either on an existing XPO
 * Session or on an AppSession, which opens a fresh session; every object it creates or edits is
 * bound to that one session. Reads go through a RefData instance wrapping the session, while the
 * methods at the end of the class build a new RefData from the AppSession before each read. Init
 * fills only empty tables, and the merge and cleanup methods repoint referencing rows before old
 * ones are dropped.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Services
{
    public class RefManager
    {
        /// <summary>
        /// Query source for every lookup table; it is created in both constructors, and several
        /// readers replace it with a new instance on each call.
        /// </summary>
        RefData _data;
        /// <summary>
        /// Session that owns every object this manager creates, edits or binds collections to.
        /// </summary>
        Session xpoSession;
        /// <summary>
        /// Set only by the AppSession constructor; the readers that rebuild _data and
        /// RemoveDuplicatesOnPrefix build from it.
        /// </summary>
        AppSession _appSession;

        /// <summary>
        /// Uses the caller's session as is, so objects saved here share that session's lifetime and
        /// unit of work.
        /// </summary>
        public RefManager(Session s)
        {
            xpoSession = s;
            _data = new RefData(s);
        }

        /// <summary>
        /// Opens a new XPO session from the AppSession, so this manager's changes are kept apart
        /// from other sessions the AppSession hands out.
        /// </summary>
        public RefManager(Business.Services.Framework.Services.Security.AppSession s)
        {
            _appSession = s;
            xpoSession = s.BeginNewSession();
            _data = new RefData(xpoSession);
        }

        /// <summary>
        /// Loading is switched off while the session is swapped, so the collection is tied to this
        /// manager's session before it fetches anything; Load then reads from that session.
        /// </summary>
        public void setupManagedXPCollection(XPCollection col)
        {
            col.LoadingEnabled = false;
            col.Session = xpoSession;
            col.LoadingEnabled = true;
            col.Load();
        }

        /// <summary>
        /// Re-fetches an already bound collection from its current session, for example after
        /// setupManagedXPCollection or after edits made through this manager.
        /// </summary>
        public void refreshManagedXPCollection(XPCollection col)
        {
            col.Reload();
        }

        /// <summary>
        /// Each table is seeded only when its query returns no rows, so calling Init again adds no
        /// duplicates; a table that already holds any row, even a partial set, is left untouched.
        /// </summary>
        public void Init()
        {
            // States go first, then cities, then the other type tables; each block checks and
            // fills its own table on its own.
            if (_data.statesStorageData.Count() == 0)
            {
                CreateStates();
            }
            if (_data.citiesStorageData.Count() == 0)
            {
                CreateCities();
            }
            if (_data.transactionTypesStorageData.Count() == 0)
            {
                CreateTransactionTypes();
            }
            if (_data.phoneTypesStorageData.Count() == 0)
            {
                CreatePhoneTypes();
            }
            if (_data.creditCardTypesStorageData.Count() == 0)
            {
                CreateCreditCardTypes();
            }
            if (_data.addressTypesStorageData.Count() == 0)
            {
                CreateAddressTypes();
            }
            if (_data.prefixStorageData.Count() == 0)
            {
                CreatePrefix();
            }
            if (_data.countryStorageData.Count() == 0)
            {
                CreateCountries();
            }
            if (_data.promoTypesStorageData.Count() == 0)
            {
                CreatePromoTypes();
            }
            if (_data.imageTypeStorageData.Count() == 0)
            {
                CreateImageTypes();
            }
            if (_data.suffixStorageData.Count() == 0)
            {
                CreateSuffixTypes();
            }
        }

        /// <summary>
        /// Seeds two suffix rows, one per value passed to CreateSuffixType.
        /// </summary>
        private void CreateSuffixTypes()
        {
            CreateSuffixType("Jr.");
            CreateSuffixType("Sr.");
        }

        /// <summary>
        /// Each helper of this shape creates one object in xpoSession, sets its text and saves it;
        /// the other seed helpers below follow the same pattern.
        /// </summary>
        private void CreateSuffixType(string p)
        {
            Suffix suf = new Suffix(xpoSession);
            suf.description = p;
            suf.Save();
        }

        /// <summary>
        /// Seeds the image type rows that getProdcutType later looks up by id.
        /// </summary>
        private void CreateImageTypes()
        {
            CreateProductTypeImage("Large Web Image");
            CreateProductTypeImage("Thumbnail Web Image");
            CreateProductTypeImage("iPad Image");
        }

        private void CreateProductTypeImage(string p)
        {
            ProductImageType pt = new ProductImageType(xpoSession);
            pt.description = p;
            pt.Save();
        }

        private void CreatePromoTypes()
        {
            CreatePromoType("Web Giveaway");
            CreatePromoType("In Store Giveaway");
        }

        private void CreatePromoType(string p)
        {
            PromoType promo = new PromoType(xpoSession);
            promo.description = p;
            promo.Save();
        }

        /// <summary>
        /// Seeds one Country row per listed name, stored exactly as written; GetCountryByName later
        /// matches against these stored names.
        /// </summary>
        private void CreateCountries()
        {
            CreateCountry("United State");
            CreateCountry("Canada");
            CreateCountry("Venezuela");
            CreateCountry("Bahamas");
            CreateCountry("Dominican Republic");
            CreateCountry("United Kingdom");
            CreateCountry("Barbados");
            CreateCountry("Panama");
            CreateCountry("Argentina");
            CreateCountry("Guatemala");
            CreateCountry("Columbia");
            CreateCountry("Austria");
            CreateCountry("India");
            CreateCountry("Italy");
            CreateCountry("Finland");
            CreateCountry("Netherlands");
            CreateCountry("Thiland");
            CreateCountry("Germany");
            CreateCountry("Spain");
            CreateCountry("France");
            CreateCountry("Ireland");
            CreateCountry("Denmark");
            CreateCountry("Mexico");
        }

        private void CreateCountry(string p)
        {
            Country country = new Country(xpoSession);
            country.name = p;
            country.Save();
        }

        /// <summary>
        /// Seeds titles such as "Mr."; GetPrefixByName trims and lowercases its input before
        /// passing it to the lookup.
        /// </summary>
        private void CreatePrefix()
        {
            CreateNewPrefix("Mr.");
            CreateNewPrefix("Ms.");
            CreateNewPrefix("Mrs.");
            CreateNewPrefix("Dr.");
        }

        private void CreateNewPrefix(string p)
        {
            Prefix prefix = new Prefix(xpoSession);
            prefix.description = p;
            prefix.Save();
        }

        /// <summary>
        /// Seeds address types; GetPrimaryAddressType and GetSecondaryAddressType read this table
        /// through RefData.
        /// </summary>
        private void CreateAddressTypes()
        {
            CreateAddressTypes("Main");
            CreateAddressTypes("Secondary");
            CreateAddressTypes("Home");
            CreateAddressTypes("Work");
            CreateAddressTypes("Summer Home");
        }

        /// <summary>
        /// Overload of the parameterless CreateAddressTypes; the string argument selects this
        /// version.
        /// </summary>
        private void CreateAddressTypes(string p)
        {
            AddressType addType = new AddressType(xpoSession);
            addType.description = p;
            addType.Save();
        }

        /// <summary>
        /// Each card type gets a short code and a display description as two separate fields.
        /// </summary>
        private void CreateCreditCardTypes()
        {
            CreateCreditCardTypes("AMEX", "American Express");
            CreateCreditCardTypes("MASTER", "Mastercard");
            CreateCreditCardTypes("VISA", "Visa");
            CreateCreditCardTypes("DISCOVER", "Discover");
        }

        private void CreateCreditCardTypes(string code, string description)
        {
            CreditCardType cType = new CreditCardType(xpoSession);
            cType.description = description;
            cType.code = code;
            cType.Save();
        }

        /// <summary>
        /// Seeds "Home", "Cell" and "Work"; GetHomePhoneType and GetWorkPhoneType match these
        /// descriptions exactly, so renaming a seed value changes what those lookups return.
        /// </summary>
        private void CreatePhoneTypes()
        {
            CreatePhoneTypes("Home");
            CreatePhoneTypes("Cell");
            CreatePhoneTypes("Work");
        }

        private void CreatePhoneTypes(string p)
        {
            PhoneType phType = new PhoneType(xpoSession);
            phType.description = p;
            phType.Save();
        }

        private void CreateTransactionTypes()
        {
            CreateTransactionType("Regular");
            CreateTransactionType("Discount");
            CreateTransactionType("Credit");
            CreateTransactionType("Custom");
        }

        private void CreateTransactionType(string p)
        {
            TransactionType tType = new TransactionType(xpoSession);
            tType.description = p;
            tType.Save();
        }

        /// <summary>
        /// Each call passes the full name first and the two-letter abbreviation second.
        /// </summary>
        private void CreateStates()
        {
            CreateState("Alabama", "AL");
            CreateState("Alaska", "AK");
            CreateState("American Samoa", "AS");
            CreateState("Arizona", "AZ");
            CreateState("Arkansas", "AR");
            CreateState("California", "CA");
            CreateState("Colorado", "CO");
            CreateState("Connecticut", "CT");
            CreateState("Delaware", "DE");
            CreateState("District of Columbia", "DC");
            CreateState("Fed. State of Micronesia", "FM");
            CreateState("Florida", "FL");
            CreateState("Georgia", "GA");
            CreateState("GUAM", "GU");
            CreateState("Hawaii", "HI");
            CreateState("Idaho", "ID");
            CreateState("Illinois", "IL");
            CreateState("Indiana", "IN");
            CreateState("Iowa", "IA");
            CreateState("Kansas", "KS");
            CreateState("Kentucky", "KY");
            CreateState("Louisiana", "LA");
            CreateState("Maine", "ME");
            CreateState("Marshall Islands", "MH");
            CreateState("Maryland", "MD");
            CreateState("Massachusetts", "MA");
            CreateState("Michigan", "MI");
            CreateState("Minnesota", "MN");
            CreateState("Mississippi", "MS");
            CreateState("Montana", "MT");
            CreateState("Nebraska", "NE");
            CreateState("Nevada", "NV");
            CreateState("New Hampshire", "NH");
            CreateState("New Jersey", "NJ");
            CreateState("New Mexico", "NM");
            CreateState("New York", "NY");
            CreateState("North Carolina", "NC");
            CreateState("North Dakota", "ND");
            CreateState("North Mariana Islands", "MP");
            CreateState("OHIO", "OH");
            CreateState("Oklahoma", "OK");
            CreateState("Oregon", "OR");
            CreateState("Palau", "PW");
            CreateState("Pennsylvania", "PA");
            CreateState("Puerto Rico", "PR");
            CreateState("Rhode Island", "RI");
            CreateState("South Carolina", "SC");
            CreateState("South Dakota", "SD");
            CreateState("Tennessee", "TN");
            CreateState("Texas", "TX");
            CreateState("UTAH", "UT");
            CreateState("Vermont", "VT");
            CreateState("Virgin Islands", "VI");
            CreateState("Virginia", "VA");
            CreateState("Washington", "WA");
            CreateState("West Virginia", "WV");
            CreateState("Wisconsin", "WI");
            CreateState("Wyoming", "WY");
        }

        /// <summary>
        /// The first argument is written to name and the second to code: CreateState("Alabama",
        /// "AL") stores code "AL" and name "Alabama", which is the form GetStateByCode and
        /// GetStateByName query against.
        /// </summary>
        private void CreateState(string code, string name)
        {
            State state = new State(xpoSession);
            state.code = name;
            state.name = code;
            state.Save();
        }

        /// <summary>
        /// Seeds a small starting set of cities; further ones are added through CreateNewCity.
        /// </summary>
        private void CreateCities()
        {
            CreateCity("Miami Lakes");
            CreateCity("Miami");
            CreateCity("Pembroke Pines");
        }

        private void CreateCity(string name)
        {
            City city = new City(xpoSession);
            city.name = name;
            city.Save();
        }

        public bool CityExist(string p)
        {
            return _data.IsCityInTable(p);
        }

        public City GetCityByName(string p)
        {
            return _data.GetCityByName(p);
        }

        /// <summary>
        /// Trims surrounding whitespace before the lookup, so " FL " and "FL" find the same row; a
        /// null argument throws before RefData is reached.
        /// </summary>
        public State GetStateByCode(string p)
        {
            return _data.GetStateByCode(p.Trim());
        }

        /// <summary>
        /// Returns the first row in whatever order the query yields, or null when the table is
        /// empty.
        /// </summary>
        public PhoneType GetDefaultPhoneType()
        {
            return _data.phoneTypesStorageData.FirstOrDefault();
        }

        /// <summary>
        /// Normalises the text to trimmed lower case before the lookup, so "  MR. " is sent as
        /// "mr.".
        /// </summary>
        public Prefix GetPrefixByName(string p)
        {
            p = p.Trim().ToLower();
            return _data.GetPrefixByName(p);
        }

        public AddressType GetPrimaryAddressType()
        {
            return _data.GetAddressType();
        }

        public AddressType GetSecondaryAddressType()
        {
            return _data.GetSecondaryAddressType();
        }

        public Business.Model.Country GetCountryByName(string p)
        {
            return _data.GetCountryByName(p);
        }

        /// <summary>
        /// Exact, case-sensitive match on the seeded "Home" description; null when no row matches.
        /// </summary>
        public Business.Model.PhoneType GetHomePhoneType()
        {
            return _data.phoneTypesStorageData.FirstOrDefault(ph => ph.description == "Home");
        }

        public Business.Model.PhoneType GetWorkPhoneType()
        {
            return _data.phoneTypesStorageData.FirstOrDefault(ph => ph.description == "Work");
        }

        /// <summary>
        /// Matches the vendor code exactly, with no trimming or case folding; null when nothing
        /// matches.
        /// </summary>
        public Business.Model.ProductVendor GetVendorByCode(string p)
        {
            return _data.vendorStorageData.FirstOrDefault(ph => ph.code == p);
        }

        public void RemoveDuplicatesOnSuffix()
        {
            _data.suffixStorageData.Distinct();
            
        }

        /// <summary>
        /// Collapses prefix rows that share a description. One fresh Prefix is created per distinct
        /// description, customers are pointed at the fresh copy, and then every row that existed
        /// before the call is deleted.
        /// </summary>
        public void RemoveDuplicatesOnPrefix()
        {
            CustomerManager cm = new CustomerManager(_appSession);
            // Snapshot of the rows present at the start, taken before any new prefixes are saved;
            // only these rows are deleted at the end.
            List<Prefix> prefixToCleanup = _data.prefixStorageData.ToList();
            List<Prefix> newPrefixes = new List<Prefix>();

            // The count is fixed here so the delete loop covers only the snapshot. Example: rows
            // "Mr.", "Mr.", "Dr." give numberToDelete 3 and two new rows, "Mr." and "Dr.".
            int numberToDelete = prefixToCleanup.Count;

            foreach (var prefix in _data.prefixStorageData)
            {
                // A new row is created only the first time a description is seen, so duplicates
                // map to a single replacement.
                if (newPrefixes.FirstOrDefault(p => p.description == prefix.description) == null)
                {
                    Prefix newPref = new Business.Model.Prefix(xpoSession);
                    newPref.description = prefix.description;
                    newPref.Save();
                    newPrefixes.Add(newPref);
                }
            }

            // Customers are repointed before the old rows are deleted, so no customer still refers
            // to a deleted prefix.
            foreach (var cus in cm.getAllCustomers())
            {
                if (cus.prefix != null)
                {
                    // Any customer whose prefix description matches one of the new rows is moved
                    // to it; with the descriptions from this run that covers every customer that
                    // has a prefix.
                    if (newPrefixes.Where(pr => pr.description == cus.prefix.description).FirstOrDefault() != null)
                    {
                        cus.prefix = newPrefixes.Where(pr => pr.description == cus.prefix.description).FirstOrDefault();
                        cus.Save();
                    }
                }
            }

            // Each delete is attempted on its own; a failure is swallowed and the loop goes on to
            // the next old row.
            for (int i = 0; i < numberToDelete; i++)
            {
                try
                {
                    prefixToCleanup[i].Delete();
                } catch { };
            }
    }

    /// <summary>
    /// Looks up an image type by id; null when no row has that id.
    /// </summary>
    public ProductImageType getProdcutType(int p)
        {
            return _data.imageTypeStorageData.Where(ptype => ptype.id == p).FirstOrDefault();
        }

        public AddressType GetAddressTypeById(int p)
        {
            return _data.addressTypesStorageData.Where(add => add.id == p).FirstOrDefault();
        }

        public City GetCityById(int p)
        {
            return _data.citiesStorageData.Where(c => c.id == p).FirstOrDefault();
        }

        public State GetStateById(int p)
        {
            return _data.statesStorageData.Where(s => s.id == p).FirstOrDefault();
        }

        /// <summary>
        /// Saves a new city and then reads it back by name through RefData, so the returned object
        /// comes from that lookup rather than from the instance just created.
        /// </summary>
        public City CreateNewCity(string p)
        {
            CreateCity(p);
            return GetCityByName(p);
        }

        /// <summary>
        /// Returns the live query, not a list; it runs against the session each time the caller
        /// enumerates it.
        /// </summary>
        public XPQuery<Business.Model.City> GetAllCities()
        {
            if (_data == null) _data = new RefData(_appSession);
            return _data.citiesStorageData;
        }

        public XPQuery<Business.Model.State> GetAllStates()
        {
            if (_data == null) _data = new RefData(_appSession);
            return _data.statesStorageData;
        }

        /// <summary>
        /// Case-insensitive match on the full state name, done by upper-casing both sides.
        /// </summary>
        internal State GetStateByName(string p)
        {
            return _data.statesStorageData.Where(s => s.name.ToUpper() == p.ToUpper()).FirstOrDefault();
        }

        public List<Business.Model.CashInvoice> getCashInvoices()
        {
            if (_data == null) _data = new RefData(_appSession);
            return _data.cashInvoiceStorage.ToList();
        }

        /// <summary>
        /// Both ends of the range are inclusive: start is widened with BeginningOfDay and end with
        /// EndOfDay before comparing fulfilledDate.
        /// </summary>
        public List<CashInvoice> getCashInvoicesByDate(DateTime startDate, DateTime endDate)
        {
            if (_data == null) _data = new RefData(_appSession);
            return _data.cashInvoiceStorage.Where(inv => inv.fulfilledDate >= startDate.BeginningOfDay() && inv.fulfilledDate <= endDate.EndOfDay()).ToList();
        }

        public List<Purgatory> getAllPurgeItems()
        {
            if (_data == null) _data = new RefData(_appSession);
            return _data.purgatoryStorageData.ToList();
        }

        /// <summary>
        /// Renames the city in place, so every address that references it shows the new name.
        /// </summary>
        public void updateCityName(int focusedCityId, string Name)
        {
            var c = GetCityById(focusedCityId);
            c.name = Name;
            c.Save();
        }

        /// <summary>
        /// True when at least one customer address has this city id; the matches are loaded into a
        /// list and counted.
        /// </summary>
        public bool CustomersContainingCity(int p)
        {
            if (_data.customerAddressStorage.Where(add=>add.city.id == p).ToList().Count > 0)
            {
                return true;
            }
            return false;
        }

        public bool VendorsContainingCity(int p)
        {
            if (_data.vendorAddressStorage.Where(add => add.city.id == p).ToList().Count > 0)
            {
                return true;
            }
            return false;
        }

        public bool InvoiceBillingContainingCity(int p)
        {
            if (_data.invoiceBillingAddressStorage.Where(add => add.city.id == p).ToList().Count > 0)
            {
                return true;
            }
            return false;
        }

        public bool InvoiceShippingContainingCity(int p)
        {
            if (_data.invoiceShippingAddressStorage.Where(add => add.city.id == p).ToList().Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks billing, then shipping, then vendor, then customer addresses, and stops at the
        /// first kind that finds a reference.
        /// </summary>
        public bool SomethingContainCity(int p)
        {
            if (InvoiceBillingContainingCity(p) || InvoiceShippingContainingCity(p) || VendorsContainingCity(p) || CustomersContainingCity(p) )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves all four kinds of address from the city with fromId to CityMergingTo; the old city
        /// row itself is left in place.
        /// </summary>
        public void MergeAllCityRecordsToNewCity(City CityMergingTo, int fromId)
        {
            MergeCustomerAddress(CityMergingTo, fromId);
            MergeVendorAddress(CityMergingTo, fromId);
            MergeInvoiceBillingAddress(CityMergingTo, fromId);
            MergeInvoiceShippingAddress(CityMergingTo, fromId);
        }

        private void MergeCustomerAddress(City CityMergingTo, int fromId)
        {
            // The matches are loaded into a list before the loop, so changing each address's city
            // does not affect the query being enumerated.
            var customerAdds = _data.customerAddressStorage.Where(add => add.city.id == fromId).ToList();
            foreach (var custAdd in customerAdds)
            {
                custAdd.city = CityMergingTo;
                custAdd.Save();
            }
        }

        private void MergeVendorAddress(City CityMergingTo, int fromId)
        {
            var vendorAdds = _data.vendorAddressStorage.Where(add => add.city.id == fromId).ToList();
            foreach (var custAdd in vendorAdds)
            {
                custAdd.city = CityMergingTo;
                custAdd.Save();
            }
        }

        private void MergeInvoiceBillingAddress(City CityMergingTo, int fromId)
        {
            var invoiceBillingAdds = _data.invoiceBillingAddressStorage.Where(add => add.city.id == fromId).ToList();
            foreach (var custAdd in invoiceBillingAdds)
            {
                custAdd.city = CityMergingTo;
                custAdd.Save();
            }
        }

        private void MergeInvoiceShippingAddress(City CityMergingTo, int fromId)
        {
            var invoiceShippingAdds = _data.invoiceShippingAddressStorage.Where(add => add.city.id == fromId).ToList();
            foreach (var custAdd in invoiceShippingAdds)
            {
                custAdd.city = CityMergingTo;
                custAdd.Save();
            }
        }

        /// <summary>
        /// Deletes the city row found by id; run the SomethingContainCity check and the merge
        /// methods first so no address is left pointing at it.
        /// </summary>
        public void deleteCity(int p)
        {
            var c = _data.citiesStorageData.Where(c1 => c1.id == p).FirstOrDefault();
            c.Delete();

        }

        /// <summary>
        /// From here on, each reader replaces _data with a new RefData built from the AppSession,
        /// so the read uses that instance and later calls on this manager also go through it.
        /// </summary>
        public List<ProductLocation> GetAllLocations()
        {
            _data = new RefData(_appSession);
            return _data.getAllLocations();
        }

        public List<GiftCertificate> getGiftCertificates()
        {
            _data = new RefData(_appSession);
            return _data.getAllGiftCertificates();
        }

        public Business.Model.Customer getCustomerById(int p)
        {
            _data = new RefData(_appSession);
            return _data.getCustomerById(p);
        }

        /// <summary>
        /// Returns a query rather than a list, so customers are fetched only when the caller
        /// enumerates it.
        /// </summary>
        public XPQuery<Business.Model.Customer> getAllCustomers()
        {
            _data = new RefData(_appSession);
            return _data.getAllCustomersAsXPCollection();
        }

        public List<AddressType> getAllAddressTypes()
        {
            _data = new RefData(_appSession);
            return _data.getAllAddressTypes();
        }

        public List<PhoneType> getAllPhoneTypes()
        {
            _data = new RefData(_appSession);
            return _data.getAllPhoneTypes();
        }

        public List<OtherPaymentType> getAllPaymentTypes()
        {
            _data = new RefData(_appSession);
            return _data.getAllOtherPaymentTypes();
        }

        public List<Business.Model.Admin.Security.User> GetAllUserLogins()
        {
            _data = new RefData(_appSession);
            return _data.getAllUsers();
        }

        public Business.Model.Product getProductByStyleNumber(string styleNumber)
        {
            _data = new RefData(_appSession);
            return _data.getProductByStyleNumber(styleNumber);
        }

        /// <summary>
        /// Replaces _data and returns the location RefData designates as the invoice default.
        /// </summary>
        public ProductLocation GetDefaultLocation()
        {
            _data = new RefData(_appSession);
            return _data.getDefaultLocationForInvoice();
        }
    }
}
