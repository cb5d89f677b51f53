/*
 * Prints each product location as an id-and-description table sorted by description, but only when
 * both the list and locations entries are true.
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

namespace Galtefen.JSMS.CLI.Modules
{
    public class ListModule
    {
        private IAppSession _appSession;
        public ListModule(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public void Process(IDictionary<string, DocoptNet.ValueObject> args)
        {
            if(args["list"].IsTrue)
            {
                
                if(args["locations"].IsTrue)
                {
                    using (var uow = _appSession.BeginUnitOfWork())
                    {
                        Console.WriteLine("Id         Name                                                              ");
                        Console.WriteLine("---------- ------------------------------------------------------------------");
                        // The query runs while the unit of work is open. Each row prints the id
                        // right-aligned in 10 characters to line up under the header dashes, so id
                        // 42 appears as eight spaces followed by "42".
                        foreach(var location in from q in new XPQuery<ProductLocation>(uow) orderby q.description select q)
                        {
                            Console.WriteLine(string.Format("{0,10} {1}", location.id, location.description));
                        }
                    }
                }
            }
        }
    }
}
