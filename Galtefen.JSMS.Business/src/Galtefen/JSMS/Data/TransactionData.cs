/*
 * Two session-bound data accessors. SystemMessagesData queries SystemMessage records, and
 * TransactionData queries invoices, customers, products, states, transaction types and users. Like
 * the other data classes, each holds one XPO Session, either supplied by the caller or opened on
 * an AppSession's data layer. Each storage property builds a new XPQuery on that session. The
 * lookups take the first match, or null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Data
{
    /// <summary>
    /// Looks up system messages for a user through its own session.
    /// </summary>
    public class SystemMessagesData
    {
        Session _session;

        public SystemMessagesData(Session s)
        {
            _session = s;
        }

        /// <summary>
        /// A new Session on the shared data layer keeps this object's loaded messages apart from
        /// other sessions.
        /// </summary>
        public SystemMessagesData(AppSession s)
        {
            _session = new Session(s.dataLayer);
        }

        public XPQuery<SystemMessage> systemMessagesStorageData
        {
            get { return new XPQuery<SystemMessage>(_session); }
        }


        public SystemMessage getMessageById(int id)
        {
            return systemMessagesStorageData.FirstOrDefault(c => c.id == id);
        }

        internal IEnumerable<SystemMessage> getUserMessages(int p)
        {
            // Returns an unexecuted query, so it runs each time it is enumerated. It keeps only
            // messages for user id p whose Priority equals the integer value of
            // MessagePriority.Critical.
            return systemMessagesStorageData.Where(sm => sm.user.id == p && sm.Priority == Convert.ToInt32(MessagePriority.Critical));
        }
    }

    public class TransactionData
    {
        Session _session;

        public TransactionData(Session s)
        {
            _session = s;
        }

        public TransactionData(AppSession s)
        {
            _session = new Session(s.dataLayer);
        }

        /// <summary>
        /// Invoices are exposed under the name transaction throughout this class.
        /// </summary>
        public XPQuery<Invoice> transactionStorage
        {
            get { return new XPQuery<Invoice>(_session); }
        }

        public XPQuery<Customer> customerStorage
        {
            get { return new XPQuery<Customer>(_session); }
        }

        public XPQuery<Product> prodcutsStorage
        {
            get { return new XPQuery<Product>(_session); }
        }

        public XPQuery<State> stateStorage
        {
            get { return new XPQuery<State>(_session); }
        }

        public XPQuery<TransactionType> transactionTypeStorage
        {
            get { return new XPQuery<TransactionType>(_session); }
        }

        public XPQuery<User> usersStorage
        {
            get { return new XPQuery<User>(_session); }
        }

        public List<State> getAllStates()
        {
            return stateStorage.ToList();
        }


        public Invoice getTransactionById(int id)
        {
            return transactionStorage.FirstOrDefault(c => c.id == id);
        }

        public Customer getCustomerById(int id)
        {
            return customerStorage.FirstOrDefault(c => c.id == id);
        }

        internal Product getProductById(int p)
        {
            return prodcutsStorage.FirstOrDefault(c => c.id == p);
        }

        /// <summary>
        /// Fetches the TransactionType with id 1. The discount and return lookups below use ids 2
        /// and 3 the same way, so those rows must exist for them to return non-null.
        /// </summary>
        internal TransactionType GetProductTransactionType()
        {
            return transactionTypeStorage.FirstOrDefault(td=>td.id == 1);
        }

        internal TransactionType GetDiscountTransactionType()
        {
            return transactionTypeStorage.FirstOrDefault(td => td.id == 2);
        }

        internal Image getProductImageById(int p)
        {
            // Needs a product with this id to exist, because pd is dereferenced on the next line
            // without a null check.
            Product pd = prodcutsStorage.FirstOrDefault(prd=>prd.id == p);
            // Returns the image of the first product image when there is at least one, otherwise
            // null.
            if (pd.productImages.Count() > 0)
            {
                return pd.productImages.First().image;
            }
            else {
                return null;
            }
        }

        internal TransactionType GetReturnTransactionType()
        {
            return transactionTypeStorage.FirstOrDefault(td => td.id == 3);
        }

        /// <summary>
        /// Loads every User into memory at once.
        /// </summary>
        internal List<User> getAllUsers()
        {
            return usersStorage.ToList();

        }
    }
}
