/*
 * Gives the business layer read access to persisted records through one DevExpress XPO Session.
 * Each storage property builds a fresh XPQuery<T> bound to that session, and the lookup methods
 * run LINQ filters over those queries to fetch single records, full lists or configured defaults.
 * Every object these methods return is loaded into the same session, so objects changed or created
 * from them, as getOrCreateCityByName does, must be saved through that session. Several lookups
 * fall back to a first row or a fixed id when nothing matches, and some read a member of their
 * result directly, so matching rows must exist.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using System.Data;

namespace Galtefen.JSMS.Data
{
    /// <summary>
    /// Lookup helper over one XPO session; it holds no cached data, so every call queries again.
    /// </summary>
    public class RefData
    {
        /// <summary>
        /// The one session behind every query in this class; objects loaded through different
        /// RefData instances belong to different sessions.
        /// </summary>
        private Session _session;

        /// <summary>
        /// Uses the caller's session, so objects returned here can be mixed with objects the caller
        /// already holds in it.
        /// </summary>
        public RefData(Session s)
        {
            this._session = s;
        }

        /// <summary>
        /// Opens a new Session on the application's data layer, so objects from this instance are
        /// not tracked by any other session built on the same layer.
        /// </summary>
        public RefData(AppSession s)
        {
            this._session = new Session(s.dataLayer);
        }

        #region [ Datalayers ]
        /// <summary>
        /// Each storage property returns a new, unexecuted XPQuery; the query runs only when it is
        /// enumerated or an operator such as Count, FirstOrDefault or ToList is applied.
        /// </summary>
        public XPQuery<Customer> customerStorageData
        {
            get
            {
                return new XPQuery<Customer>(this._session);
            }
        }

        public XPQuery<OtherPaymentType> otherPaymentTypeStorageData
        {
            get
            {
                return new XPQuery<OtherPaymentType>(this._session);
            }
        }
        public XPQuery<InvoiceDetail> invoiceDetailStorageData
        {
            get
            {
                return new XPQuery<InvoiceDetail>(this._session);
            }
        }
        public XPQuery<Invoice> invoiceStorageData
        {
            get
            {
                return new XPQuery<Invoice>(this._session);
            }
        }
        public XPQuery<GiftCertificate> giftCertificateStorageData
        {
            get
            {
                return new XPQuery<GiftCertificate>(this._session);
            }
        }
        public XPQuery<GiftCertificateLog> giftCertificateLogStorageData
        {
            get
            {
                return new XPQuery<GiftCertificateLog>(this._session);
            }
        }
        public XPQuery<Purgatory> purgatoryStorageData
        {
            get
            {
                return new XPQuery<Purgatory>(this._session);
            }
        }
        public XPQuery<ShippingMethodType> shippingMethodTypeStorageData
        {
            get
            {
                return new XPQuery<ShippingMethodType>(this._session);
            }
        }
        public XPQuery<ShippingCarrierType> shippingCarrierTypeStorageData
        {
            get
            {
                return new XPQuery<ShippingCarrierType>(this._session);
            }
        }
        public XPQuery<PromoType> promoTypesStorageData
        {
            get
            {
                return new XPQuery<PromoType>(this._session);
            }
        }
        public XPQuery<State> statesStorageData
        {
            get
            {
                return new XPQuery<State>(this._session);
            }
        }
        public XPQuery<City> citiesStorageData
        {
            get
            {
                return new XPQuery<City>(this._session);
            }
        }
        public XPQuery<TransactionType> transactionTypesStorageData
        {
            get
            {
                return new XPQuery<TransactionType>(this._session);
            }
        }
        public XPQuery<PhoneType> phoneTypesStorageData
        {
            get
            {
                return new XPQuery<PhoneType>(this._session);
            }
        }
        public XPQuery<ProductLocation> productLocationStorate
        {
            get
            {
                return new XPQuery<ProductLocation>(this._session);
            }
        }
        public XPQuery<ProductLocationDefault> productLocationDefaultStorage
        {
            get
            {
                return new XPQuery<ProductLocationDefault>(this._session);
            }
        }
        public XPQuery<CreditCardType>  creditCardTypesStorageData
        {
            get
            {
                return new XPQuery<CreditCardType>(this._session);
            }
        }
        public XPQuery<AddressType> addressTypesStorageData
        {
            get
            {
                return new XPQuery<AddressType>(this._session);
            }
        }
        public XPQuery<Prefix> prefixStorageData
        {
            get
            {
                return new XPQuery<Prefix>(this._session);
            }
        }
        public XPQuery<Country> countryStorageData
        {
            get
            {
                return new XPQuery<Country>(this._session);
            }
        }
        public XPQuery<ProductVendor> vendorStorageData
        {
            get
            {
                return new XPQuery<ProductVendor>(this._session);
            }
        }
        public XPQuery<ProductImageType> imageTypeStorageData
        {
            get
            {
                return new XPQuery<ProductImageType>(this._session);
            }
        }
        public XPQuery<Suffix> suffixStorageData
        {
            get
            {
                return new XPQuery<Suffix>(this._session);
            }
        }
        public XPQuery<ProductInventoryLog> logStorage
        {
            get
            {
                return new XPQuery<ProductInventoryLog>(this._session);
            }
        }
        public XPQuery<Product> productStorage
        {
            get
            {
                return new XPQuery<Product>(this._session);
            }
        }

        public XPQuery<User> userStorage
        {
            get
            {
                return new XPQuery<User>(this._session);
            }
        }
        public XPQuery<CashInvoice> cashInvoiceStorage
        {
            get
            {
                return new XPQuery<CashInvoice>(this._session);
            }
        }
        public XPQuery<CustomerAddress> customerAddressStorage
        {
            get
            {
                return new XPQuery<CustomerAddress>(this._session);
            }
        }
        public XPQuery<ProductVendorAddress> vendorAddressStorage
        {
            get
            {
                return new XPQuery<ProductVendorAddress>(this._session);
            }
        }
        public XPQuery<InvoiceBillingAddress> invoiceBillingAddressStorage
        {
            get
            {
                return new XPQuery<InvoiceBillingAddress>(this._session);
            }
        }
        public XPQuery<InvoiceShippingAddress> invoiceShippingAddressStorage
        {
            get
            {
                return new XPQuery<InvoiceShippingAddress>(this._session);
            }
        }
        public XPQuery<CustomerCreditLog> customerCreditLogStorage
        {
            get
            {
                return new XPQuery<CustomerCreditLog>(this._session);
            }
        }
        public XPQuery<SystemSetting> systemSettingsStorage
        {
            get
            {
                return new XPQuery<SystemSetting>(this._session);
            }
        }

        #endregion

        #region [ Address type functions ]

        //for city
        public bool IsCityInTable(string p)
        {
            // Runs a count over the whole table first; with an empty table the method returns
            // false without a second query. Otherwise a second count checks for an exact,
            // case-as-stored name match, so it returns true only when at least one City has name
            // equal to p.
            if (citiesStorageData.Count() != 0)
            {
                if (citiesStorageData.Where(c => c.name == p).Count() != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public City getOrCreateCityByName(string cityname)
        {
            // A city created here is new in this session and is not saved by this method. The
            // lookup matches on name, which description sets on the new object.
            City city = this.GetCityByName(cityname);
            if (city == null)
            {
                city = new City(this._session);
                city.description = cityname;
            }
            return city;
        }

        /// <summary>
        /// Exact name match; returns null when no city has that name, and the first match when
        /// several do.
        /// </summary>
        public City GetCityByName(string p)
        {
            return citiesStorageData
                .FirstOrDefault(c => c.name == p);
        }

        public State GetStateByCode(string p)
        {
            // A null code returns null before p.ToUpper() below is reached.
            if (p == null) 
            {
                return null;
            }

            // All states are loaded into memory with ToList, and the comparison runs there as an
            // ordinal string compare against the upper-cased input. Example: "ny" becomes "NY" and
            // matches a state stored with code "NY", but not one stored as "Ny".
            return this.statesStorageData.ToList().FirstOrDefault(c => c.code == p.ToUpper());
        }

        //for prefix
        public Prefix GetPrefixByName(string p)
        {
            // Substring match, not equality: the first prefix whose description contains p is
            // returned, so "Mr" can return a "Mrs" row if that row comes first.
            return prefixStorageData
                .FirstOrDefault(c => c.description.Contains(p));
        }

        public AddressType GetAddressType()
        {
            // No filter or ordering, so this is whichever address type the query yields first;
            // returns null when the table is empty.
            return addressTypesStorageData
                        .FirstOrDefault();
        }

        public Country GetCountryByName(string p)
        {
            return countryStorageData
                        .FirstOrDefault(c => c.name == p);
        }

        /// <summary>
        /// Returns the Shipping Address Type
        /// </summary>
        public AddressType GetSecondaryAddressType()
        {
            // Matches the description "Shipping" exactly; returns null if no address type has that
            // description.
            return this.addressTypesStorageData.FirstOrDefault(ad=>ad.description == "Shipping");
        }
        #endregion
        #region [ Location Stuff ]

        /// <summary>
        /// get the id of the last product location
        /// </summary>
        public int getLastProductLocation()
        {
            int locationId = 0;
            // With no locations the method returns 0.
            if(productLocationStorate.Count() > 0)
            {
                // The location with the highest id counts as "last". Convert.ToInt32 needs id to
                // fit in an int.
                locationId = Convert.ToInt32(productLocationStorate.OrderByDescending(loc => loc.id).FirstOrDefault().id);
            }
            return locationId;
        }

        /// <summary>
        /// Returns null when no location has this id; getLocatinById gives the same result.
        /// </summary>
        public ProductLocation getProductLocationById(int id)
        {
            return productLocationStorate.FirstOrDefault(prd=>prd.id == id);
        }
        #endregion

        #region [ Shipping Type Methods ]

        /// <summary>
        /// Get the shipping amount of the ShippingMethodType with the given Id
        /// </summary>
        public decimal getShippingAmount(int p)
        {
            // The id must exist: FirstOrDefault gives null for an unknown id, and reading
            // shippingAmt from it throws a NullReferenceException. Use getShippingMethodById when
            // the id may be missing.
            return shippingMethodTypeStorageData.FirstOrDefault(ship => ship.id == p).shippingAmt;
        }

        public ShippingMethodType getShippingMethodById(int p)
        {
            return shippingMethodTypeStorageData.FirstOrDefault(ship => ship.id == p);
        }

        /// <summary>
        /// Get a AddressType object based on the id
        /// </summary>
        public AddressType GetAddressType(int p)
        {
            // Overload of the parameterless GetAddressType; this one filters by id and returns
            // null when there is no match.
            return addressTypesStorageData.FirstOrDefault(add => add.id == p);
        }

        public ShippingCarrierType getShippingCarrierById(int p)
        {
            return shippingCarrierTypeStorageData.FirstOrDefault(ship => ship.id == p);
        }
        
        public List<City> getAllCities()
        {
            return this.citiesStorageData.ToList();
        }
        
        public List<State> getAllStates()
        {
            return this.statesStorageData.ToList();
        }

        public List<Product> getAllWebVisibleProducts()
        {
            // Loads only products whose webVisible flag is true.
            return this.productStorage.Where(prd=>prd.webVisible == true).ToList();
        }
        #endregion

        #region [ Customer Methods ]
        /// <summary>
        /// Get all Customers
        /// </summary>
        public List<Customer> getAllCustomers()
        {
            // Loads every customer into memory; getAllCustomersAsXPCollection returns the
            // unexecuted query instead.
            return this.customerStorageData.ToList();
        }
        #endregion

        public User getUserById(int p)
        {
            return userStorage.FirstOrDefault(usr => usr.id == p);
        }

        public List<Product> getAllIxmezoProducts()
        {
            // The vendor name is upper-cased before comparing with the upper-case literal, so the
            // match ignores case.
            return this.productStorage.Where(prd=>prd.vendor.name.ToUpper() == "IXMEZO").ToList();
        }

        public PhoneType GetPhoneType(int p)
        {
            return phoneTypesStorageData.FirstOrDefault(pt => pt.id == p);
        }

        public Invoice getInvoiceByInvoiceNumber(string p)
        {
            return this.invoiceStorageData.FirstOrDefault(inv=>inv.invoiceNumber == p);
        }

        public ProductLocation getLocatinById(int p)
        {
            return this.productLocationStorate.FirstOrDefault(loc => loc.id == p);
        }

        public Product getProductByStyleNumber(string styleNumber)
        {
            // Both sides are upper-cased, so the style number matches regardless of case; the
            // first matching product is returned.
            return productStorage.FirstOrDefault(prd=>prd.styleNumber.ToUpper() == styleNumber.ToUpper());
        }

        public Product getProductById(int productId)
        {
            return productStorage.FirstOrDefault(prd => prd.id == productId);
        }

        public City getCityById(int p)
        {
            return citiesStorageData.FirstOrDefault(city=>city.id == p);
        }

        public List<ProductLocation> getAllLocations()
        {
            return this.productLocationStorate.ToList();
        }

        public ProductLocation getReturnBinLocation()
        {
            // Returns null when no location is flagged as the return bin; getReturnBin falls back
            // to the first location instead.
            return this.productLocationStorate.FirstOrDefault(pl => pl.returnBin == true);
        }

        public List<GiftCertificate> getAllGiftCertificates()
        {
            return this.giftCertificateStorageData.ToList();
        }

        public Customer getCustomerById(int p)
        {
            return this.customerStorageData.FirstOrDefault(cus => cus.id == p);
        }

        public XPQuery<Customer> getAllCustomersAsXPCollection()
        {
            // Returns the query itself, not a list, so each enumeration by the caller queries the
            // database again and further filters can still be added.
            return this.customerStorageData;
        }

        public GiftCertificateLog getGiftLogById(int p)
        {
            return this.giftCertificateLogStorageData.FirstOrDefault(log => log.id == p);
        }

        public GiftCertificate getGiftCertificateBySerial(string p)
        {
            // Serial numbers compare case-insensitively by upper-casing both sides.
            return this.giftCertificateStorageData.FirstOrDefault(gc => gc.serialNumber.ToUpper() == p.ToUpper());
        }

        public List<AddressType> getAllAddressTypes()
        {
            return this.addressTypesStorageData.ToList();
        }

        public List<PhoneType> getAllPhoneTypes()
        {
            return this.phoneTypesStorageData.ToList();
        }

        public List<OtherPaymentType> getAllOtherPaymentTypes()
        {
            // Only payment types whose expired flag is false are returned.
            return this.otherPaymentTypeStorageData.Where(other=>other.expired == false).ToList();
        }

        public InvoiceDetail getInvoiceDetailById(int id)
        {
            return this.invoiceDetailStorageData.FirstOrDefault(ivd => ivd.id == id);
        }

        public Invoice getInvoiceById(int p)
        {
            return this.invoiceStorageData.FirstOrDefault(inv=>inv.id == p);
        }

        /// <summary>
        /// Get all posted balances for the customer
        /// </summary>
        public List<CustomerCreditLog> getAllPostedBalances(int p)
        {
            // Keeps log entries that are both posted and tied to the customer with id p; an
            // unknown id yields an empty list.
            return this.customerCreditLogStorage.Where(cus => cus.posted == true && cus.customer.id == p).ToList(); 
        }

        /// <summary>
        /// Get the bin location by guid
        /// </summary>
        /// <param name="guid"></param>
        public ProductLocation getLocationByGid(Guid guid)
        {
            // Matches on the Gid value; returns null when no location carries that Guid.
            return this.productLocationStorate.FirstOrDefault(loc => loc.Gid == guid);
        }

        /// <summary>
        /// Gets the return bin if any, otherwise the first location
        /// </summary>
        /// <returns>ProductLocation</returns>
        public ProductLocation getReturnBin()
        {
            // Returns the first location flagged returnBin, if there is one.
            var location = this.productLocationStorate.FirstOrDefault(loc => loc.returnBin == true);

            if( location == null)
            {
                // Falls back to the first location when no return bin is flagged, so the method
                // returns null only when there are no locations.
                return this.productLocationStorate.FirstOrDefault(); //return the first location
            }

            return location;
        }

        /// <summary>
        /// Get default product location for purchase order receipts
        /// </summary>
        public ProductLocation getPurchaseOrderDefaultLocation()
        {
            // A default row of type PurchaseOrderReceipt must exist, since location is read from
            // the FirstOrDefault result; with no such row this throws a NullReferenceException.
            // With several rows of that type the first one wins.
            return this.productLocationDefaultStorage.FirstOrDefault(pl => pl.type == DefaultLocationType.PurchaseOrderReceipt).location;
        }

        /// <summary>
        /// Get the default Inventory location
        /// </summary>
        /// <returns>ProductLocation</returns>
        public ProductLocation getInventoryDefaultLocation()
        {
            // Same rule as the other default lookups: an Inventory default row must exist or
            // reading location throws.
            return this.productLocationDefaultStorage.FirstOrDefault(pl => pl.type == DefaultLocationType.Inventory).location;
        }

        /// <summary>
        /// Get the System default location
        /// </summary>
        /// <returns>ProductLocation</returns>
        public ProductLocation getSystemDefaultLocation()
        {
            // Needs a System default row; otherwise reading location throws a
            // NullReferenceException.
            return this.productLocationDefaultStorage.FirstOrDefault(pl => pl.type == DefaultLocationType.System).location;
        }

        /// <summary>
        /// Get all users
        /// </summary>
        public List<User> getAllUsers()
        {
            return userStorage.ToList();
        }

        /// <summary>
        /// Get the default web user account
        /// </summary>
        public User getDefaultWebUser()
        {
            // Looks up the user id stored under the "system.website.commision.login" setting key.
            var defaultSetting = this.systemSettingsStorage.FirstOrDefault(ss => ss.setting == "system.website.commision.login");
            // A missing setting row becomes null, which the next check handles.
            string defaultUsr = defaultSetting != null ? defaultSetting.value : null;
            if (!String.IsNullOrEmpty(defaultUsr))
            {
                // The setting value must be a whole number, since Convert.ToInt32 throws a
                // FormatException otherwise; returns null if no user has that id.
                return userStorage.FirstOrDefault(usr=>usr.id == Convert.ToInt32(defaultUsr));
            }
            else
            {
                // With no setting, or an empty value, the lookup falls back to the fixed user id
                // 18.
                return userStorage.FirstOrDefault(usr=>usr.id == 18); 
            }

        }

        /// <summary>
        /// Gets the safe location, otherwise the first location
        /// </summary>
        /// <returns>ProductLocation</returns>
        public ProductLocation getSafeLocation()
        {
            // The location counts as the safe when its description, upper-cased, equals "SAFE", so
            // "Safe" and "safe" both match.
            var location = this.productLocationStorate.FirstOrDefault(loc => loc.description.ToUpper() == "SAFE");
            if (location == null)
            {
                // Same fallback as getReturnBin: the first location, or null only when there are
                // no locations.
                return this.productLocationStorate.FirstOrDefault(); //return the first location
            }

            return location;
        }

        /// <summary>
        /// Get the default location for invoices
        /// </summary>
        /// <returns>ProductLocation</returns>
        public ProductLocation getDefaultLocationForInvoice()
        {
            // An Invoice default row must exist; otherwise reading location from the null result
            // throws a NullReferenceException.
            return this.productLocationDefaultStorage.FirstOrDefault(p => p.type == DefaultLocationType.Invoice).location;
        }
    }
}
