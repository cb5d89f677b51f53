/*
 * Principal whose Identity is whatever CharmIdentity currently holds, and each replacement of that
 * identity is traced through NLog with its old and new values.
 */
using System.Security.Principal;

namespace Galtefen.Framework.Business.Services.Security
{
    public partial class CharmPrincipal : IPrincipal
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private CharmIdentity _charmIdentity;
        public CharmPrincipal()
        {
        }

        /// <summary>
        /// Returns null until CharmIdentity has been set, because the constructor leaves the field
        /// unassigned.
        /// </summary>
        public IIdentity Identity
        {
            get
            {
                return CharmIdentity;
            }
        }


        public CharmIdentity CharmIdentity
        {
            get
            {
                return _charmIdentity;
            }
            set
            {
                _logger.Trace($"Charm Identity changing from {_charmIdentity?.ToString() ?? "NULL"} to {value}");
                _charmIdentity = value;
            }
        }
    }
}
