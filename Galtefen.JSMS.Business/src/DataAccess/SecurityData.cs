/*
 * Looks up users and stations in whichever XPO Session the caller passes. Each lookup except
 * GetOrCreateStationWithName returns null when no row matches.
 */
using System.Linq;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using DevExpress.Xpo;


namespace Galtefen.JSMS.Business.DataAccess
{
    public class SecurityData : ISecurityData
    {
        public User GetUserByCredentials(Session sess,string username, string password)
        {
            return sess.Query<User>().FirstOrDefault(u => u.UserName == username && u.Password == password);
        }

        public Station GetOrCreateStationWithName(Session sess,string name)
        {
            var station = sess.Query<Station>().FirstOrDefault(st => st.name == name);
            if (station == null)
            {
                // The new station is only built in the caller's session with the given name.
                // Nothing here saves it, so saving it is left to the caller.
                station = new Model.Admin.Security.Station(sess);
                station.name = name;
            }
            return station;
        }

        public User GetUserById(Session sess, int id)
        {
            return sess.Query<User>().FirstOrDefault(u => u.id == id);
        }

        public Station GetStationById(Session sess, int id)
        {
            return sess.Query<Station>().FirstOrDefault(s => s.id == id);
        }

    
    }

   
}
