/*
 * Declares a public class with no fields or behaviour, only an empty parameterless constructor, in
 * the application security namespace.
 */
namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    using Galtefen.JSMS.Business.Services.Framework.Services.Security.Users;
    using Galtefen.JSMS.Business.Services.Framework.Services;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;

    public class ISecurityProvider
    {
        public ISecurityProvider()
        {

        }
    }

}
