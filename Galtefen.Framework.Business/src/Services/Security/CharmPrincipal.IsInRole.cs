using System;

namespace Galtefen.Framework.Business.Services.Security
{
    public partial class CharmPrincipal
    {
        /// <summary>
        /// Charm grants access by security functions, not by roles (as the JSMS principal does).
        /// </summary>
        public bool IsInRole(string role)
        {
            throw new NotSupportedException();
        }
    }
}
