/*
 * Manager subclass that adds nothing and only passes an app session, or a parent manager with a
 * new-session flag, to the base constructors.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services
{
    public class Masnager : Manager
    {
        public Masnager(AppSession appSession) : base(appSession) { }

		public Masnager(Masnager parentManager, bool newSession) : base(parentManager, newSession)
        {
        }
	}
}
