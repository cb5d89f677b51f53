/*
 * Builds an encrypted "applicationId;appSessionLogID;time" ticket and parses one back, passing
 * applicationId to both Encryption calls, so applicationId must be set before loadTicket.
 */
using System;

using Galtefen.Framework.Business.Helpers;
using Galtefen.Framework.Business.Services.Base;

namespace Galtefen.Framework.Business.Services.Security {
    public class SecurityTicket {
        public int appSessionLogID { get; set; }
        public string applicationId { get; set; }

        public bool loadTicket(string ticket) {
            try {
                string[] vals = Encryption.Decrypt(ticket, true, this.applicationId).Split(';');
                // Rejects tickets issued for another application.
                if (this.applicationId != vals[0]) 
                    return false;
                this.appSessionLogID = int.Parse(vals[1]);
            } catch (Exception) {
                return false;
            }
            return true;

        }
        public string getTicket() {
            // loadTicket never reads the third field, the issue time.
            return Encryption.Encrypt(string.Format("{0};{1};{2}", this.applicationId, this.appSessionLogID, DateTime.Now), true, applicationId);
        }





    }
}
