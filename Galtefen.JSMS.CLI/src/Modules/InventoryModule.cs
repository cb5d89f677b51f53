/*
 * Handles the inventory wipe command. Given a location id in the parsed arguments, it looks up
 * that product location, asks the operator to confirm on the console, and empties its inventory
 * through a wipe service. Process does nothing unless both the inventory and wipe entries are
 * true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Products.Inventory;

namespace Galtefen.JSMS.CLI.Modules
{
    public class InventoryModule
    {
        private IAppSession _appSession;
        public InventoryModule(IAppSession appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// args is the dictionary produced by Docopt, and it must contain the inventory, wipe and
        /// &lt;locationid&gt; keys.
        /// </summary>
        public void Process(IDictionary<string, DocoptNet.ValueObject> args)
        {
            if(args["inventory"].IsTrue)
            {
                
                if(args["wipe"].IsTrue)
                {
                    // The unit of work serves only the location lookup; the wipe itself goes to a
                    // separately resolved service.
                    using (var uow = _appSession.BeginUnitOfWork())
                    {
                        int locationId = 0;
                        // A non-numeric id such as "abc" ends with a message, and no lookup is
                        // made.
                        if(int.TryParse(args["<locationid>"].ToString(), out locationId))
                        {
                            var location = (from l in new XPQuery<ProductLocation>(uow)
                                            where l.id == locationId
                                            select l).FirstOrDefault();

                            // An id with no match prints a message and returns without prompting.
                            if (location == null)
                            {
                                Console.WriteLine("Unable to find a location with that ID");
                                return;
                            }

                            Console.WriteLine("Wiping out location " + location.description);
                            Console.Write("Are you sure you want to do this (type YES): ");
                            string answer = Console.ReadLine();
                            // Only "yes" in any letter case goes ahead, so "YES" or "Yes" work.
                            // "y", an empty line, or end of input (null) all abort.
                            if (answer != null && answer.ToLower() == "yes")
                            {
                                Console.WriteLine("WIPING!");
                                // Only the id is passed, not the object loaded in this unit of
                                // work.
                                ServiceLocator.Resolve<ProductLocationInventoryWipeService>().RemoveAllInventoryFromLocationWithId(location.id);
                            }
                            else
                            {
                                Console.WriteLine("Abort!");
                            }

                        }
                        else
                        {
                            Console.WriteLine("Unable to parse locationId");
                        }
                    }
                }
            } //end inv
        } // end fun
    }
}
