/*
 * Edits one Address, using the Manager it is built from to look up entities. A city name or a
 * state id string is turned into the entity that the address refers to.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Store
{
    public class AddressManager : Manager
    {
        Address _address;
        public AddressManager(Manager m, Address a)
            : base(m, false)
        {
            _address = a;
        }

        /// <summary>
        /// A null or blank name clears the city. Otherwise the trimmed name is matched ignoring
        /// case, for example " Springfield " matches "springfield". If no city matches, a new one
        /// is saved.
        /// </summary>
        public void setCity(string name)
        {
            if (name == null) { _address.city = null; return; }
            name = name.Trim();
            if (name == "") { _address.city = null; return; }
            City c = storage<City>().FirstOrDefault(e => e.name.ToLower() == name.ToLower());
            if (c == null)
            {
                c = new City(xpoSession);
                c.name = name;
                c.Save();
            }
            _address.city = c;
        }

        /// <summary>
        /// Used to lookup integration DTOs by ID of the database. 
        /// Integration DTOs are passed around using a string
        /// </summary>
        /// <param name="idstring"></param>
        public void setStateFromId(string idstring)
        {
            // A non-numeric string or an id with no match sets the state to null, which clears any
            // state the address already had.
            int id; State s;
            if (int.TryParse(idstring, out id))
            {
                s = storage<State>().FirstOrDefault(state => state.id == id);
            }
            else
            {
                s = null;
            }
            _address.state = s;
        }

        public Address address { get { return _address; } }
    }
}
