/*
 * Loads, edits, validates and saves one customer (the current business object) through the base
 * manager's session, along with its wish list, addresses and phone numbers. Lookups go through a
 * CustomerData helper that most methods create on first use, or through direct session queries.
 * Edits are made in place on the loaded customer and persist only when SaveChanges validates and
 * commits them. The DTO path (loadByGuid then updateCustomerByDTO) copies scalar fields. It then
 * syncs each child collection in three passes (delete, create, update) that match rows by Guid.
 * Address and phone editing can also be handed off to child managers built with this manager as
 * their parent.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System.Collections.Generic;
using Galtefen.JSMS.Data;
using System;
using System.Linq;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.DetailManagers;
using Galtefen.JSMS.Business.Model.Lookups;
using NLog;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;

namespace Galtefen.JSMS.Services
{
    /// <summary>
    /// Every member that touches the customer works on the inherited bo. It must be loaded or
    /// created first, or those calls fail.
    /// </summary>
    public class CustomerManager : TransactionalDetailManager<Customer>
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Reused by most lookup methods and created on first use against xpoSession.
        /// createNewPhone(object) and getProductByGid replace it with a new instance on every call.
        /// </summary>
        private CustomerData _data;
        

        /// <summary>
        /// Returns bo with no null check, unlike the public customer property, so callers get null
        /// rather than an exception when nothing is loaded.
        /// </summary>
        private Customer _customer
        {
            get
            {
                return bo;
            }
        }


        
        #region Validation Messages

        public const string ValidationEmailRequired = "1";
        public const string ValidationPasswordRequire = "2";
        /// <summary>
        /// Error key that Validate attaches to the email field when another customer already uses
        /// the address.
        /// </summary>
        public const string ValidationEmailAlreadyExists = "10";
        #endregion

        public CustomerManager(AppSession s)
            : base(s)
        {
        }

        public CustomerManager(AppSession s, Session sess)
            : base(s,sess) 
        {

        }

        /// <summary>
        /// Guarded accessor used by the create/add helpers so that adding children to an unloaded
        /// customer fails with a clear message.
        /// </summary>
        public Customer customer
        {
            get
            {
                if (bo == null)
                {
                    throw new Exception("Customer hasn't been loaded/created yet.");
                }
                return bo;
            }
        }

        /// <summary>
        /// Builds a new RefData over the current session on every read, so repeated reads in one
        /// method use separate instances.
        /// </summary>
        public RefData refData
        {
            get
            {
                return new RefData(xpoSession);
            }
        }
        #region Persistence

        

        /// <summary>
        /// Runs Validate on the current customer before committing. Any error aborts with a
        /// ValidationFailedException carrying the full error set, and nothing is committed.
        /// </summary>
        public void SaveChanges()
        { 
            

            //Perform Business Logic Acceptance
            ValidationErrors valErrors = this.Validate(bo);
            //if it doesn't acceptthrow up exception
            if (valErrors.Count() > 0)
            {
                throw new ValidationFailedException() { validationErrors = valErrors };
            }

            // Commits the session and reloads the business object, so the object read afterward
            // reflects the stored state.
            commitChangesAndReload();


        }

        protected override void onChangesCommited()
        {

            base.onChangesCommited();
        }

       
                               

        #endregion

        #region Validation Methods
        /// <summary>
        /// Validates a Customer
        /// </summary>
        /// <param name="c">the customer being validated</param>
        /// <returns></returns>
        public ValidationErrors Validate(Customer c)
        {
            // Only one rule is checked. A blank or whitespace email is skipped entirely, so
            // customers without email always pass.
            ValidationErrors errors = new ValidationErrors();

            if (!String.IsNullOrWhiteSpace(c.email))
            {

                // Passing false excludes the customer's own record, so re-saving an unchanged
                // email does not count as a duplicate.
                if (checkIfEmailExists(c.email,false))
                {
                    errors.Add(ValidationEmailAlreadyExists, "E-mail already exists", "email");

                }
            }
            return errors;

        }

        public bool checkIfEmailExists(string sEmailAddress, bool includeThisCustomer)
        {
            string lowerEmail = sEmailAddress == null ? null : sEmailAddress.ToLower();
            return storage<Customer>().Where(c => c.email.ToLower() == lowerEmail && (includeThisCustomer || c.id != _customer.id)).Count() > 0;
        }
        #endregion


        #region Ref Data

        public List<State> States
        {
            get
            {
                return _data.getAllStates();
            }
        }

        public List<City> Cities
        {
            get
            {
                return _data.getAllCities();
            }
        }
         
        #endregion

        /// <summary>
        /// Special-case method to attach POI objects to an existing XPC
        /// </summary>
        public void AttachXPCPOI(XPCollection xPCollection, Customer currentPOI)
        {
            // Turning off loading keeps the collection from fetching from the data store, so it
            // holds only what is added here. It is then rebound to this manager's session before
            // the customer is added.
            xPCollection.LoadingEnabled = false;
            xPCollection.Session = xpoSession;
            xPCollection.Add(currentPOI);
        }

        #region Customer


        public Customer GetSpecificCustomer(int ID)
        {
            // Reads through _data directly without creating it first, unlike the lookup methods
            // further down.
            return _data.getCustomerById(ID);
        }

        /// <summary>
        /// Checks to see if there is a product in the current customer's wish list
        /// </summary>
        /// <param name="productId">the product</param>
        /// <returns></returns>
        public bool isProductInWishList(int productId, string forWHom)
        {

            // GetObjectByKey yields null for an unknown id, which the Product overload turns into
            // false.
            return isProductInWishList(
                xpoSession.GetObjectByKey<Galtefen.JSMS.Business.Model.Product>(productId), forWHom
            );
        }

        
        /// <summary>
        /// Checks to see if there is a product in the current customer's wish list
        /// </summary>
        /// <param name="p">the product</param>
        /// <returns></returns>
        public bool isProductInWishList(Product p, String forWhom)
        {
            // A match needs both the same product id and an exactly equal forWhom string. An item
            // saved for "" (the general list) therefore does not match a query for a named person,
            // and the reverse holds too. Items with no product are filtered out before the id
            // comparison.
            return p != null && _customer.wishList.AsQueryable().Where(wl => wl.product!=null).Where(wl => wl.product.id == p.id && wl.forWhom == forWhom).Count() > 0;
        }

        /// <summary>
        /// Add the specified product for a general list
        /// </summary>
        /// <param name="productId">the product id</param>
        /// <returns></returns>
        public bool addProductToWishList(int productId)
        {
            // The general list is represented by empty strings for both forWhom and notes.
            return addProductToWishList(productId, "", "");
        }

        /// <summary>
        /// Add the speicified product for a person the client 
        /// is looking for
        /// </summary>
        /// <param name="p">the product</param>
        /// <param name="forWhom">person for whom product is being requested</param>
        /// <returns></returns>
        public bool addProductToWishList(int productId, String forWhom, String notes)
        {
            return addProductToWishList(
                xpoSession.GetObjectByKey<Galtefen.JSMS.Business.Model.Product>(productId), forWhom, notes
            );
        }



        /// <summary>
        /// Add the specified product for a general list
        /// </summary>
        /// <param name="p">the product</param>
        /// <returns></returns>
        public bool addProductToWishList(Product p)
        {
            return addProductToWishList(p, "","");
            
        }



        /// <summary>
        /// Add the speicified product for a person the client 
        /// is looking for
        /// </summary>
        /// <param name="p">the product</param>
        /// <param name="forWhom">person for whom product is being requested</param>
        /// <returns></returns>
        public bool addProductToWishList(Product p, String forWhom, String notes)
        {
            // An unknown product id reaches here as null and is reported as not added.
            if (p == null)
            {
                return false;
            }


            //If we are in a different session we need to update ourselves!
            if (p.Session != this.xpoSession)
            {
                // Re-fetches the product by id in this manager's session so the new wish-list item
                // references an object from the same session as the customer.
                p = xpoSession.GetObjectByKey<Galtefen.JSMS.Business.Model.Product>(p.id);
            }

            // Duplicates are detected per product and forWhom pair. The same product can be added
            // once for the general list and once for each named person.
            if (!isProductInWishList(p, forWhom))
            {
                CustomerWishlistItem wli = new CustomerWishlistItem(this.xpoSession);
                wli.customer = _customer;
                wli.product = p;
                wli.dateAdded = DateTime.Now;
                wli.forWhom = forWhom;
                wli.Notes = notes;
                // The item is only added to the in-memory collection. It is written when the
                // session is committed, for example by SaveChanges.
                _customer.wishList.Add(wli);
                return true;
            }
            // False means the product was already on the list for that person; nothing is changed.
            return false;
        }


        /// <summary>
        /// Removes the specified product from the customer's wish list
        /// </summary>
        /// <param name="productId">the product to be removed</param>
        /// <returns></returns>
        public bool removeProductFromWishList(int productId)
        {
            return removeProductFromWishList(xpoSession.GetObjectByKey<Galtefen.JSMS.Business.Model.Product>(productId));
        }

        /// <summary>
        /// Removes the specified product from the customer's wish list
        /// </summary>
        /// <param name="p">the product to be removed</param>
        /// <returns></returns>
        public bool removeProductFromWishList(Product p)
        {

            //If product not defined we return false
            if (p == null)
            {
                return false;
            }

            //Create a nested unit of work
            using (NestedUnitOfWork nuow = xpoSession.BeginNestedUnitOfWork())
            {

                // The nested copy of the customer is obtained, but the removal loop below operates
                // on the outer session's customer.
                Customer current = nuow.GetNestedObject<Customer>(_customer);

                // Removes every item for the product regardless of forWhom. ToList takes a
                // snapshot because the loop removes from the collection it iterates.
                foreach (CustomerWishlistItem wl in _customer.wishList.Where(wl => wl.product != null && wl.product.id == p.id).ToList())
                {
                    _customer.wishList.Remove(wl);
                    wl.Delete();
                }
                nuow.CommitChanges();
            }

            // Returns true for any non-null product, even when no item matched.
            return true;
        }

        public void removeWishListItem(int wishListItemId)
        {
            using (NestedUnitOfWork nuow = xpoSession.BeginNestedUnitOfWork())
            {

                Customer current = nuow.GetNestedObject<Customer>(_customer);

                // An id not found in this customer's list leaves the list unchanged, but the
                // nested unit of work is still committed.
                CustomerWishlistItem wli = _customer.wishList.FirstOrDefault(c => c.id == wishListItemId);

                if (wli != null)
                {
                    _customer.wishList.Remove(wli);
                    wli.Delete();
                }

                nuow.CommitChanges();

            }
        }

        #endregion

         #region Address Managers


        public CustomerAddressManager getPrimaryAddressManager()
        {
            // Returns a child manager for the primary address. An existing primary address is
            // loaded for editing; otherwise a new address is created and marked primary.
            CustomerAddressManager cam = new CustomerAddressManager(this);

            //If we already have an address load it
            if (bo.primaryAddress != null)
            {
                cam.load(bo.primaryAddress);
            }
            else
            {
                cam.createNew();
                cam.setAsPrimary();
            }

            return cam;

        }

        public CustomerAddressManager getAddressManagerForNewAddress()
        {
            CustomerAddressManager cam = new CustomerAddressManager(this);
            cam.createNew();
            return cam;
        }

        public CustomerPhoneManager getPhoneManagerForNewPhone()
        {
            CustomerPhoneManager cam = new CustomerPhoneManager(this);
            cam.createNew();
            return cam;
        }

        public CustomerAddressManager getAddressManager(CustomerAddress ca)
        {
            CustomerAddressManager cam = new CustomerAddressManager(this);
            cam.load(ca);
            return cam;
        }

        public CustomerPhoneManager getPhoneManager(CustomerPhoneNumber ca)
        {
            CustomerPhoneManager cam = new CustomerPhoneManager(this);
            cam.load(ca);
            return cam;
        }

        public void removeAddress(CustomerAddress ca)
        {
            // The address is detached from the customer's collection before being marked deleted.
            // removePhoneNumber follows the same order for phones.
            bo.addresses.Remove(ca);
            ca.Delete();

        }

        public void removePhoneNumber(CustomerPhoneNumber ca)
        {
            bo.phoneNumbers.Remove(ca);
            ca.Delete();

        }

        #endregion

        public CustomerWishlistItem CreateNewWishListItem()
        {
            CustomerWishlistItem wli = new CustomerWishlistItem(xpoSession);
            // Goes through the guarded customer property, so this throws if no customer is loaded.
            // CreateNewMileStone, createNewAddress and createNewPhone behave the same way.
            customer.wishList.Add(wli);
            return wli;
        }

        public Customer findCustomerByLastName(string p)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            return _data.findByCustomerLastName(p);
        }

        public Customer findCustomerByEmail(string p)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            return _data.findByCustomerEmail(p);
        }

        public Customer findCustomerByGid(Guid gid)
        {
            // Queries storage directly. getCustomerByGid does the same lookup through
            // CustomerData.
            return storage<Customer>().FirstOrDefault(c => c.Gid == gid);
        }

        public CustomerMilestone CreateNewMileStone()
        {
            CustomerMilestone cm = new CustomerMilestone(xpoSession);
            customer.milestones.Add(cm);
            return cm;
        }

        internal XPQuery<Customer> getAllCustomers()
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            // Returns the helper's query over all customers, not a materialized list.
            return _data.customerStorage;
        }

        public bool canDelete()
        {
            return _customer.canDelete();
        }

        public CustomerAddress createNewAddress()
        {
            CustomerAddress ca = new CustomerAddress(xpoSession);
            customer.addresses.Add(ca);
            return ca;
        }

        public CustomerPhoneNumber createNewPhone()
        {
            CustomerPhoneNumber cpn = new CustomerPhoneNumber(xpoSession);
            customer.phoneNumbers.Add(cpn);
            return cpn;
        }

        public CustomerPhoneNumber createNewPhone(object phoneNumber)
        {
            // Unlike the other lookups, this always replaces _data. The new phone takes the
            // number's ToString text and the phone type with id 1.
            _data = new CustomerData(xpoSession);
            string sPhone = phoneNumber.ToString();
            CustomerPhoneNumber cpn = new CustomerPhoneNumber(xpoSession);
            customer.phoneNumbers.Add(cpn);
            cpn.number = sPhone;
            cpn.phoneType = _data.getPhoneTypeById(1);

            return cpn;
        }

        public AddressType GetAddressTypeById(int p)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            return _data.getAddressTypeById(p);
        }

        public PhoneType GetPhoneTypeById(int p)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            return _data.getPhoneTypeById(p);

        }

        public City GetCityById(int p)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            // Loads the full city list and filters it in memory. GetStateById does the same for
            // states.
            return _data.getAllCities().Where(c => c.id == p).FirstOrDefault();
        }

        public State GetStateById(int p)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            return _data.getAllStates().Where(s => s.id == p).FirstOrDefault();
        }

        public Customer findCustomerByEmailOrPhone(string p)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            return _data.findByCustomerEmailOrPhone(p);
        }

        public decimal getShippingAmount(object p)
        {
            // Uses the application session rather than xpoSession. Convert.ToInt32 turns a null
            // argument into 0 and throws on text that is not a number.
            RefData d = new RefData(appSession);
            return d.getShippingAmount(Convert.ToInt32(p));
        }

        internal Customer getCustomerByGid(Guid gid)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            return _data.getCustomerByGid(gid);
        }

        public Customer getCustomerById(int id)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }
            return _data.getCustomerById(id);
        }

        public void loadByGuid(Guid gid)
        {
            if (_data == null)
            {
                _data = new CustomerData(xpoSession);
            }

            // An existing customer with this Guid is loaded by its id. Otherwise a new customer is
            // created and stamped with the Guid, so repeated DTO pushes with the same Guid update
            // one record.
            Customer c = _data.getCustomerByGid(gid);

            if (c != null)
            {
                this.loadById(c.id);
                return;
            }
            else
            {
                // The empty-Guid check runs only when no customer matched, so an empty Guid is
                // refused only when it would create a new customer.
                if (gid == Guid.Empty)
                {   
                    throw new Exception("All Customers must have an associated Guid to update through WebService");
                }
                this.createNew();
                this.customer.Gid = gid;
            }
        }


        public void updateCustomerByDTO(CustomerDTO dto)
        {
            Guid result;
            Guid docResult;
            Guid secondaryDocType;
            
            // Expects a loaded or created customer, normally set up through loadByGuid. Fields are
            // overwritten in place and nothing is committed here.
            customer.DOB = dto.dateOfBirth;
            customer.gender = dto.gender;
            // Blank or whitespace email is stored as null and any other value is trimmed. Validate
            // then skips the duplicate check for null.
            if (string.IsNullOrWhiteSpace(dto.email))
            {
                customer.email = null;
            }
            else
            {
                customer.email = dto.email.Trim();
            }
            customer.firstName = dto.firstName;
            customer.lastName = dto.lastName;
            customer.middleName = dto.middleName;
            customer.ClientId = dto.clientId;
            customer.secondaryClientId = dto.secondaryClientId;
            customer.Nationality = dto.nationality;
            // company and companyOperations are overwritten only when the DTO supplies them. Null
            // leaves the existing values.
            if (dto.company != null)
            {
                customer.company = dto.company;
            }
            
            if (dto.companyOperations != null)
            {
                customer.CompanyOperations = dto.companyOperations;
            }

            
            // Each child sync writes newly generated Guids back into the DTO entries, so the
            // caller's DTO ends up carrying the stored Guids.
            updateCustomerAddressesByDTO(dto);
            updateCustomerPhonesByDTO(dto);
            updateCustomerWishListByDTO(dto);



            // A Guid string that is null or fails to parse clears the tax type. One that parses
            // but matches no row also yields null, through FirstOrDefault. The two document-type
            // lookups below follow the same rule.
            if (Guid.TryParse(dto.customerTaxTypeGid,out result))
            {
                customer.CustomerTaxType = DevExpress.Xpo.XPQueryExtensions.Query<CustomerTaxType>(customer.Session).FirstOrDefault(c => c.Gid == result);
            }
            else
            {
                customer.CustomerTaxType = null;
            }

            if (Guid.TryParse(dto.customerIdDocumentTypeGid, out docResult))
            {
                customer.customerIdDocumentType = DevExpress.Xpo.XPQueryExtensions.Query<CustomerIdDocumentType>(customer.Session).FirstOrDefault(c => c.Gid == docResult);
            }
            else
            {
                customer.customerIdDocumentType = null;
            }

            if (Guid.TryParse(dto.secondaryCustomerIdDocumentTypeGid, out secondaryDocType))
            {
                customer.secondaryCustomerIdDocumentType = DevExpress.Xpo.XPQueryExtensions.Query<CustomerIdDocumentType>(customer.Session).FirstOrDefault(c => c.Gid == secondaryDocType);
            }
            else
            {
                customer.secondaryCustomerIdDocumentType = null;
            }


            // Only 1 and 2 map to named types; any other number becomes Unknown.
            switch (dto.customerType)
            {
                case 1:
                    customer.CustomerType = Galtefen.Charm.Objects.Customers.CustomerType.PrincipalCustomer;
                    break;
                case 2:
                    customer.CustomerType = Galtefen.Charm.Objects.Customers.CustomerType.GuestCustomer;
                    break;
                default:
                    customer.CustomerType = Galtefen.Charm.Objects.Customers.CustomerType.Unknown;
                    break;
            };


            // Runs after the switch, so a customer left without an ID document type is given the
            // type whose FiscalCode is "DNI". That customer is always marked PrincipalCustomer,
            // whatever customerType the DTO sent.
            if (customer.customerIdDocumentType == null)
            {
                customer.customerIdDocumentType = DevExpress.Xpo.XPQueryExtensions.Query<CustomerIdDocumentType>(customer.Session).FirstOrDefault(c => c.FiscalCode == "DNI");
                customer.CustomerType = Galtefen.Charm.Objects.Customers.CustomerType.PrincipalCustomer;
            }

        }

        private void updateCustomerWishListByDTO(CustomerDTO dto)
        {

            //Delete the removed wish list items
            foreach (var modelDetail in customer.wishList.ToList().Where(modelDetail => dto.wishLists.Exists(dtoDetail => dtoDetail.Gid == modelDetail.Gid) == false))
            {
                _logger.Trace("Removing WishList record: {0} ", modelDetail.Gid);
                customer.wishList.Remove(modelDetail);
                modelDetail.Delete();
            }

            // Second pass: each DTO entry with no matching model item gets a new item with a fresh
            // Guid. The Guid is copied back into the DTO entry so the third pass can pair them.
            // For example, model {A, B} and DTO {B, C}: A is deleted, C receives new Guid G, and B
            // and G are updated.
            foreach (var dtoDetail in dto.wishLists.Where(dtoDetail => !customer.wishList.ToList().Exists(modelDetail => modelDetail.Gid == dtoDetail.Gid)).ToList())
            {
                //let's CREATE a new one
                CustomerWishlistItem modelDetail = new CustomerWishlistItem(xpoSession);
                modelDetail.customer = customer;
                modelDetail.Gid = Guid.NewGuid();
                dtoDetail.Gid = modelDetail.Gid;
                customer.wishList.Add(modelDetail);
            }

            foreach (CustomerWishlistItem modelDetail in customer.wishList)
            {

                // After the first two passes every model item has a DTO entry with the same Gid,
                // so this lookup finds a match.
                var dtoDetail = dto.wishLists.FirstOrDefault(d => d.Gid == modelDetail.Gid);
                modelDetail.dateAdded = dtoDetail.dateAdded;
                modelDetail.Description = dtoDetail.descrip;
                modelDetail.forWhom = dtoDetail.forWhom;
                modelDetail.Notes = dtoDetail.notes;
                // An unknown product Guid leaves the item with whatever getProductByGuid returns
                // for it.
                modelDetail.product = getProductByGid(dtoDetail.productGid);
                modelDetail.Qty = dtoDetail.quantity;
                modelDetail.customer = customer;
            }

        }

        private Product getProductByGid(Guid guid)
        {
            // Replaces the shared _data with a new helper on every call, including once per
            // wish-list item during sync.
            _data = new CustomerData(xpoSession);
            return _data.getProductByGuid(guid);
        }

        private void updateCustomerPhonesByDTO(CustomerDTO dto)
        {

            //Delete the removed phones
            foreach (CustomerPhoneNumber modelDetail in customer.phoneNumbers.ToList().Where(modelDetail => dto.phones.Exists(dtoDetail => dtoDetail.gid == modelDetail.Gid) == false))
            {
                _logger.Trace("Removing phone record: {0} ", modelDetail.Gid);
                customer.phoneNumbers.Remove(modelDetail);
                modelDetail.Delete();
            }

            foreach (var dtoDetail in dto.phones.Where(dtoDetail => !customer.phoneNumbers.ToList().Exists(modelDetail => modelDetail.Gid == dtoDetail.gid)).ToList())
            {
                //let's CREATE a new one
                CustomerPhoneNumber modelDetail = new CustomerPhoneNumber(xpoSession);
                modelDetail.customer = customer;
                modelDetail.Gid = Guid.NewGuid();
                dtoDetail.gid = modelDetail.Gid;
                customer.phoneNumbers.Add(modelDetail);
            }

            foreach (CustomerPhoneNumber modelDetail in customer.phoneNumbers)
            {

                var dtoDetail = dto.phones.FirstOrDefault(d => d.gid == modelDetail.Gid);
                modelDetail.number = dtoDetail.number;
                modelDetail.ext = dtoDetail.ext;
                // Phone type is resolved by numeric id through the lazily created _data.
                modelDetail.phoneType = GetPhoneTypeById(dtoDetail.phoneType);

            }

        }


        /// <summary>
        /// Updates Customer Addresss from a client DTO detail
        /// </summary>
        /// <param name="dto"></param>
        private void updateCustomerAddressesByDTO(CustomerDTO dto)
        {

            //Delete the removed addresses
            foreach (CustomerAddress modelDetail in customer.addresses.ToList().Where(modelDetail => dto.addresses.Exists(dtoDetail => dtoDetail.gid == modelDetail.gid) == false))
            {
                _logger.Trace("Removing address record: {0} / {1} / {2}", modelDetail.gid);
                if (customer.primaryAddress == modelDetail)
                {
                    customer.primaryAddress.Delete();
                }
                customer.addresses.Remove(modelDetail);
                if (customer.primaryAddress == modelDetail)
                {
                    customer.primaryAddress = null;
                }
                modelDetail.Delete();

            }

            //Create the new addresses
            foreach (var dtoDetail in dto.addresses.Where(dtoDetail => !customer.addresses.ToList().Exists(modelDetail => modelDetail.gid == dtoDetail.gid)).ToList())
            {   //let's CREATE a new one
                CustomerAddress modelDetail = new CustomerAddress(xpoSession);
                modelDetail.customer = customer;
                modelDetail.gid = Guid.NewGuid();
                dtoDetail.gid = modelDetail.gid;
                customer.addresses.Add(modelDetail);
            };

            //-- Update everything else
            foreach (CustomerAddress modelDetail in customer.addresses)
            {
                var dtoDetail = dto.addresses.FirstOrDefault(d => d.gid == modelDetail.gid);
                // Field copying and the required-field checks happen per address. A missing city
                // or state throws from inside the loop, after earlier addresses have already been
                // updated.
                updateCustomerAddress(modelDetail, dtoDetail);
            }


        }

        private void updateCustomerAddress(CustomerAddress address, CustomerAddressDTO dto)
        {
            address.address1 = dto.address1;
            address.address2 = dto.address2;
            address.address3 = dto.address3;
            address.addressDescription = dto.addressDescription;

            // An address type id that matches nothing sets addressType to null.
            AddressType x = this.storage<AddressType>().FirstOrDefault(at => at.id == dto.addressType);
            address.addressType = x;
            // A null city name aborts with error UCA0002 before any city lookup. An empty string
            // is not caught here and reaches the name lookup.
            if (dto.cityName == null) ValidationFailedException.throwSingle("UCA0002", "City is required for addresses");

            City c = null;
            c = refData.GetCityByName(dto.cityName);
            if (c == null)
            {
                // An unknown city name creates and saves a new City whose name and description are
                // both that name.
                address.city = this.CreateNewCity(dto.cityName);
            }
            else
            {
                address.city = c;
            }



            // Assigns the same value the address already carries, since the sync pass paired them
            // by this gid.
            address.gid = dto.gid;
            address.name = dto.receiptName;
            address.phoneNumber = dto.phoneNumber;

            // The state code is trimmed and upper-cased before lookup. A null code leaves the
            // address's current state unchanged.
            if (dto.stateCode != null)
            {
                address.state = refData.GetStateByCode(dto.stateCode.Trim().ToUpper());
            }

            address.zipCode = dto.zipCode;
            address.IsPrimary = dto.primary;

            address.internationalAddress = dto.international;

            // State is required only for domestic addresses. This runs after the international
            // flag is set, so an international address with no state passes.
            if (address.state == null && !address.internationalAddress)
                ValidationFailedException.throwSingle("UCA0001", "State is required on addresses");


            if (!String.IsNullOrWhiteSpace(dto.cityIntName))
            {
                // International city, province and country each follow the same pattern. A
                // non-blank name is matched exactly, and if nothing matches a new object is
                // created in the customer's session with the name as both name and description. A
                // blank name clears the field.
                CityInternational cint = this.storage<CityInternational>().FirstOrDefault(ci => ci.name == dto.cityIntName);
                if (cint == null)
                {
                    cint = CreateNewCityInternational(dto.cityIntName);
                }
                address.cityInternational = cint;
            }
            else
            {
                address.cityInternational = null;
            }



            if (!String.IsNullOrWhiteSpace(dto.provinceName))
            {
                Province province = new XPQuery<Province>(customer.Session).FirstOrDefault(ci => ci.name == dto.provinceName);
                if (province == null)
                {
                    province = new Province(customer.Session)
                    {
                        name = dto.provinceName,
                        description = dto.provinceName
                    };
                }
                address.province = province;
            }
            else
            {
                address.province = null;
            }


            if (!String.IsNullOrWhiteSpace(dto.countryName))
            {
                Country country = new XPQuery<Country>(customer.Session).FirstOrDefault(ci => ci.name == dto.countryName);
                if (country == null)
                {
                    country = new Country(customer.Session)
                    {
                        name = dto.countryName,
                        description = dto.countryName
                    };
                }
                address.country = country;
            }
            else
            {
                address.country = null;
            }






        }

        private City CreateNewCity(string p)
        {
            City c = new City(customer.Session);
            c.name = p;
            c.description = p;
            // Saves immediately, unlike CreateNewCityInternational, whose new object waits for the
            // session commit.
            c.Save();
            return c;
        }

        public CityInternational CreateNewCityInternational(string p)
        {
            CityInternational c = new CityInternational(customer.Session);
            c.name = p;
            c.description = p;

            return c;
        }

        public void loadByEmail(string emailAddress)
        {
            // Looks up the customer through the application session, then loads it by id into this
            // manager. An unknown email leaves the current state untouched and throws nothing.
            CustomerData cd = new CustomerData(appSession);
            Customer c = cd.getCustomerByEmail(emailAddress);
            if (c != null)
            {
                this.loadById(c.id);
            }
        }

        public Product getProductByStyleNumber(string p)
        {
            // Builds a fresh CustomerData helper for this call only and leaves _data unchanged.
            CustomerData cd = new CustomerData(xpoSession);
            return cd.getProductByStyleNumber(p);
        }
    }
}
