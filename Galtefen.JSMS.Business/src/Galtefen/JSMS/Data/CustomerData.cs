/*
 * Wraps one XPO Session and hands out LINQ lookups for customers, products, addresses, phone types
 * and phone numbers. Each storage property builds a fresh XPQuery over the shared session, and the
 * lookup methods filter it and take the first match, returning null when nothing matches. Every
 * query therefore sees the objects and caching of that one session. findByCustomerEmailOrPhone is
 * the only multi-step lookup: it tries an email match first, then falls back through several
 * phone-number formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Data
{
    public class CustomerData
    {
        Session _session;

        /// <summary>
        /// Reuses the caller's session, so objects loaded here belong to that unit of work.
        /// </summary>
        public CustomerData(Session s)
        {
            _session = s;
        }

        /// <summary>
        /// Opens a new Session over the AppSession's data layer, so loaded objects are separate
        /// from those of other sessions.
        /// </summary>
        public CustomerData(AppSession s)
        {
            _session = new Session(s.dataLayer);
        }

        /// <summary>
        /// Each get returns a new, unexecuted query; nothing is fetched until it is enumerated.
        /// </summary>
        public XPQuery<Product> productStorage {
            get { return new XPQuery<Product>(_session); } }

        public XPQuery<Customer> customerStorage
        {
            get { return new XPQuery<Customer>(_session); }
        }

        public XPQuery<State> stateStorage
        {
            get { return new XPQuery<State>(_session); }
        }


        public XPQuery<City> cityStorage
        {
            get { return new XPQuery<City>(_session); }
        }

        /// <summary>
        /// Same query as stateStorage.
        /// </summary>
        public XPQuery<State> statesStorage
        {
            get { return new XPQuery<State>(_session); }
        }

        public XPQuery<AddressType> addressTypeStorage {
            get { return new XPQuery<AddressType>(_session); }
        }

        public XPQuery<PhoneType> phoneTypeStorage
        {
            get { return new XPQuery<PhoneType>(_session); }
        }

        public XPQuery<CustomerPhoneNumber> customerPhoneNumbers
        {
            get { return new XPQuery<CustomerPhoneNumber>(_session); }
        }

        /// <summary>
        /// ToList runs the query immediately and loads every State.
        /// </summary>
        public List<State> getAllStates()
        {
            return stateStorage.ToList();
        }

        public Customer getCustomerById(int id)
        {
            return customerStorage.FirstOrDefault(c => c.id == id);
        }

        public Boolean customerExistsWithEmailAddress(string email)
        {
            return (customerStorage.FirstOrDefault(c => c.email.ToLower() == email.ToLower()) != null);
        }

        internal List<City> getAllCities()
        {
            return cityStorage.ToList();
        }

        /// <summary>
        /// Exact, case-sensitive comparison; when several customers share the last name, only the
        /// first one returned counts.
        /// </summary>
        internal Customer findByCustomerLastName(string p)
        {
            return customerStorage.FirstOrDefault(cus => cus.lastName == p);
        }

        internal AddressType getAddressTypeById(int p)
        {
            return addressTypeStorage.Where(a => a.id == p).FirstOrDefault();
        }

        internal PhoneType getPhoneTypeById(int p)
        {
            return phoneTypeStorage.Where(a => a.id == p).FirstOrDefault();
        }

        /// <summary>
        /// Lowercases both sides like customerExistsWithEmailAddress, unlike getCustomerByEmail,
        /// which compares exactly.
        /// </summary>
        internal Customer findByCustomerEmail(string p)
        {
            return customerStorage.FirstOrDefault(cus => cus.email.ToLower() == p.ToLower());
        }

        /// <summary>
        /// Looks a customer up by a string that may be an email or a phone number, trying the
        /// formats in order and returning null on no match or on any failure.
        /// </summary>
        internal Customer findByCustomerEmailOrPhone(string p)
        {
            // The email step compares exactly, with no lowercasing.
            Customer c = customerStorage.Where(cus => cus.email == p).FirstOrDefault();
            if (c != null)
            {
                return c;
            }
            else { 
                try
                {

                    // Strips spaces from stored numbers before comparing, so a stored "(555)
                    // 123-4567" matches the input "(555)123-4567".
                    CustomerPhoneNumber cfn = customerPhoneNumbers.Where(ph => ph.number.Replace(" ", "") == p).FirstOrDefault();
                    if (cfn != null)
                    {
                        c = cfn.customer;
                    }
                    if (c == null)
                    {
                        try
                        {
                            string phoneNumber = string.Format("{0:(###)###-####}", Convert.ToDouble(p));
                            cfn = customerPhoneNumbers.Where(ph => ph.number.Replace(" ", "") == phoneNumber).FirstOrDefault();
                            if (cfn != null) {
                                return cfn.customer;
                            }
                            else{
                                return null;
                            }
                        }
                        catch {
                            // Removes dashes and retries, so "555-123-4567" becomes "5551234567"
                            // and then "(555)123-4567". If this conversion throws too, the outer
                            // catch returns null.
                            string p2 = p.Replace("-", "");
                            string phoneNumber = string.Format("{0:(###)###-####}", Convert.ToDouble(p2));
                            cfn = customerPhoneNumbers.Where(ph => ph.number.Replace(" ", "") == phoneNumber).FirstOrDefault();
                            if (cfn != null)
                            {
                                return cfn.customer;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }

                    return c;
                }
                catch {
                    return null ;
                }
            }
        }

        /// <summary>
        /// Matches on the persistent Gid rather than the integer id.
        /// </summary>
        internal Customer getCustomerByGid(Guid gid)
        {
            return customerStorage.FirstOrDefault(cus => cus.Gid == gid);
        }

        internal Customer getCustomerByEmail(string emailAddress)
        {
            return customerStorage.FirstOrDefault(cus => cus.email == emailAddress);
        }

        internal Product getProductByGuid(Guid guid)
        {
            return productStorage.FirstOrDefault(prd=>prd.Gid == guid);
        }

        internal Product getProductByStyleNumber(string p)
        {
            return productStorage.FirstOrDefault(prd => prd.styleNumber == p);
        }
    }
}
