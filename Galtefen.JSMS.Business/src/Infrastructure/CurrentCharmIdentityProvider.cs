/*
 * Supplies Ninject with the identity of the signed-in user, read from the current thread's
 * CharmPrincipal. When there is none, it falls back to a "System" identity with id 0.
 */
using System.Security.Principal;
using System.Threading;
using Ninject;
using Ninject.Activation;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Infrastructure
{
    public class CurrentCharmIdentityProvider : Provider<CharmIdentity>
    {
        protected override CharmIdentity CreateInstance(IContext context)
        {
            var p = Thread.CurrentPrincipal as CharmPrincipal;
            if(p == null) //IF app is not dependant on login/pass
                return new CharmIdentity("System",0);

            return p.CharmIdentity;
        }
    }
}
