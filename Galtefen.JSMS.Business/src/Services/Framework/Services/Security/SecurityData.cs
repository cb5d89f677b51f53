/*
 * Looks up users, login credentials, web customers, functions and system settings through one XPO
 * Session. Each storage property builds a new XPQuery on that session every time it is read. Login
 * lookups compare the name case-insensitively and the password by exact equality, and return a
 * match only when exactly one row fits. A current-user field is set by New or the user property
 * and is used by SaveChanges and the parameterless Delete.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using IWebCustomer = Galtefen.Framework.Business.Model.IWebCustomer;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security
{
    public class SecurityData
    {
        private Session _session;
        private User _user;
        private XPServerCollectionSource _xpsUsers;

        public SecurityData(Session s)
        {
            _session = s;
        }


        public XPQuery<User> UserStorage
        {
            get { return new XPQuery<User>(_session); }
        }

        public XPQuery<Function> functionStorage
        {
            get { return new XPQuery<Function>(_session); }
        }

        public XPQuery<SystemSetting> systemStorage
        {
            get { return new XPQuery<SystemSetting>(_session); }
        }

        public User user
        {
            get { return _user; }
            set { _user = value; }
        }


        /// <summary>
        /// Two rows with the same name and password give null, not the first row. Count and First
        /// each run a separate query.
        /// </summary>
        public User getUser(string userName, string password)
        {
            var resultSet = UserStorage.Where(user =>  user.UserName.ToLower() == userName.ToLower() && user.Password == password);
            if (resultSet.Count() == 1)
                return resultSet.First();
            return null;
        }



        /// <summary>
        /// Same rule as getUser, with the email as login name; returns default(CustomerType) unless
        /// exactly one row matches.
        /// </summary>
        public CustomerType getCustomer<CustomerType>(string userName, string password) where CustomerType : IWebCustomer
        {
            var resultSet = new XPQuery<CustomerType>(_session).Where(user => user.email.ToLower() == userName.ToLower() && user.webPassword == password);
            if (resultSet.Count() == 1)
                return resultSet.First();
            return default(CustomerType);
        }

        public CustomerType getCustomerByGuid<CustomerType>(Guid g) where CustomerType : IWebCustomer
        {

            var resultSet = new XPQuery<CustomerType>(_session).Where(user => user.customerId == g);
            if (resultSet.Count() == 1)
                return resultSet.First();
            return default(CustomerType);
        }

        /// <summary>
        /// Matches the name "admin" in any case, and gives null if there are none or several.
        /// </summary>
        public User getAdminUser()
        {
            var resultSet = UserStorage.Where(user => user.UserName.ToLower() == "admin".ToLower());
            if (resultSet.Count() == 1)
                return resultSet.First();
            return null;

        }


        public User New()
        {
            _user = new User(_session);
            return _user;
        }


        /// <summary>
        /// New must be called, or user set, first; with no current user this throws.
        /// </summary>
        public void SaveChanges()
        {
            _user.Save();
        }

        public Function getFunctionByFullName(string fn)
        {
            // Loads every function into memory, then compares full names without regard to case.
            var res = functionStorage.ToList().Where(f => f.FullName.ToLower() == fn.ToLower());
            return res.FirstOrDefault();
        }


        public void Delete(User usr)
        {
            usr.Delete();
        }

        public void Delete()
        {
            _user.Delete();
        }

        public int getUserCount()
        {
            return UserStorage.Count();
        }

        public List<User> getAllUsers()
        {
            return UserStorage.ToList();
        }


        /// <summary>
        /// Created on first call and then reused, so every caller shares one source.
        /// </summary>
        public XPServerCollectionSource getUsersListSource()
        {
            if (_xpsUsers == null)
                _xpsUsers = new XPServerCollectionSource(_session, typeof(User));
            return _xpsUsers;
        }

        /// <summary>
        /// getUsersListSource must be called first; before that the source is null.
        /// </summary>
        public void reload()
        {
            _xpsUsers.Reload();
        }

        internal string getStoreName()
        {
            // Returns the setting's value as text, or null when the "system.storename" row is
            // missing.
            var storeSetting = systemStorage.FirstOrDefault(ss => ss.setting == "system.storename");
            return storeSetting == null ? null : storeSetting.value.ToString();
        }
    }
}
