/*
 * Masks customer address, email and phone text for display when the hide-info system setting is on
 * and the current user is neither admin nor system. That decision is made once in the constructor
 * and kept in MaskData, so later changes to the user or the setting are not seen by an existing
 * instance. Every masking method goes through ReplaceData, which keeps a leading part of the text
 * and replaces the rest with asterisks.
 */
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Helpers
{
    public class MaskInfoHelper
    {
        protected IAppSession _appSession;
        protected ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// Fixed at construction by MaskedData. When false, the public methods return their input
        /// unchanged.
        /// </summary>
        protected bool MaskData;

        public MaskInfoHelper(IAppSession appSession, ISettingsCoordinator settingsCoordinator) 
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            MaskData = MaskedData();
        }

        protected virtual bool MaskedData()
        {
            // Admins and system users are never masked. Other users follow the setting, which
            // defaults to false when it is missing.
            if (_appSession.user.IsAdmin() || _appSession.user.IsSystem()) return false;
            return _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemCustomerHideInfo, false);
        }

        /// <summary>
        /// Keeps the first `length` characters and puts one '*' for each hidden character, then
        /// adds "****" when the hidden part is no longer than the kept part. With length 4: "Main
        /// Street" becomes "Main*******", "Road12" becomes "Road******", "Av1" becomes "Av1****",
        /// and null or empty becomes "".
        /// </summary>
        protected virtual string ReplaceData(int length, string info) 
        {
            if (String.IsNullOrEmpty(info)) return "";
            string replace = "";
            string str;
            if (info.Length > length)
            {
                str = info.Substring(0, length);
                for (int i = 0; i < (info.Length - length); i++)
                {
                    replace += "*";
                }
                if ((info.Length - length) <= length) replace += "****";
            }
            else
            {
                str = info;
                replace = "****";
            }
            return str + replace;
        }

        public virtual string MaskAddress(string address) 
        {
            if (!MaskData) return address;
            return ReplaceData(4, address);
        }

        public virtual string MaskEmail(string email)
        {
            if (!MaskData) return email;
            if (String.IsNullOrEmpty(email)) return "";
            string user, domain;
            // The split is used only when there is exactly one '@'. Otherwise the whole text is
            // treated as the user part and the domain becomes "*****". For example, "abc" masks to
            // "abc****@*********".
            if (email.Split(new char[] { '@' }).Length == 2)
            {
                user = email.Split(new char[] { '@' })[0];
                domain = email.Split(new char[] { '@' })[1];
            }
            else
            {
                user = email;
                domain = "*****";
            }
            return ReplaceData(4, user) + "@" + ReplaceData(4, domain);
        }

        /// <summary>
        /// Uses the first phone whose type id equals `type`. Returns "" for a null or empty list,
        /// or when there is no match, even if masking is off.
        /// </summary>
        public virtual string MaskPhone(List<CustomerPhoneNumber> phones, int type) 
        {
            if (phones is not null && phones.Count > 0)
            {
                CustomerPhoneNumber phn = phones.FirstOrDefault(phn => phn.phoneType.id == type);
                if (phn is null) return "";
                return MaskPhone(phn.number);
            }

            return "";
        }

        public virtual string MaskPhone(string phone)
        {
            if (!MaskData) return phone;
            if (String.IsNullOrEmpty(phone)) return "";
            // Keeps the first two digits and then restores the last four. For example,
            // "5551234567" gives "55********", and the result is "55****4567".
            string phn = ReplaceData(2, phone);
            if (phn.Length > 6 && phone.Length >= 4)
            {
                return phn.Substring(0, phn.Length - 4) + phone.Substring(phone.Length-4, 4);
            }
            else 
            {
                return phn;
            }
        }
    }
}
