/*
 * Customer holds the origin type and place for one customer, and Customers wraps a list of them.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Server.Controllers.Ultra.Objects
{
    public class Customers
    {
        public List<Customer> customers { get; set; }
    }


    public class Customer
    {
        public string TipoOrigen { get; set; }
        public string OrigenCiu { get; set; }
    }
}
