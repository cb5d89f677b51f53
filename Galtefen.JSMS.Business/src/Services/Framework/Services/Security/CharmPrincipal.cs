/*
 * Wraps an identity so it can serve as an IPrincipal. CharmPrincipal holds a CharmIdentity,
 * exposes it through Identity, and logs each change to it at trace level. Role checks are not
 * supported. CharmIdentity carries a name, a numeric id and a station id, and marks itself
 * authenticated when constructed.
 */
using NLog;
using System;
using System.Linq;
using System.Security.Principal;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security
{
    public class CharmPrincipal : IPrincipal
    {
        private CharmIdentity _charmIdentity;
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public CharmPrincipal()
        {

        }

        #region IPrincipal Members

        public bool IsInRole(string role)
        {
            // Any caller that checks roles through the principal gets this exception rather than a
            // true or false answer.
            throw new NotSupportedException();
        }

        public IIdentity Identity
        {
            get
            {
                // The constructor does not set an identity, so this is null until CharmIdentity is
                // assigned.
                return CharmIdentity;
            }
        }

        public CharmIdentity CharmIdentity
        {
            get { return _charmIdentity; }

            set
            {
                // When no identity is set yet, "NULL" is logged as the old value, and the new
                // value is shown through its ToString.
                _logger.Trace(string.Format("Charm Identity changing from {0} to {1}", _charmIdentity?.ToString()??"NULL", value));
                _charmIdentity = value;
            }
        }
        #endregion
    }

    public class CharmIdentity : IIdentity
    {
        #region IIdentity Members

        public string Name { get; private set; }

        public int Id { get; set; }

        public string AuthenticationType { get; private set; }

        public bool IsAuthenticated { get; private set; }

        public int StationId { get; set; }

        public CharmIdentity(string name, int id)
        {
            Name = name;
            Id = id;
            // Every identity built through this constructor reports itself authenticated.
            IsAuthenticated = true;
            
        }

        public  override string ToString()
        {
            return string.Format("CharmIdentity(Id:{0}, Name:{1}, IsAuthenticated:{2})", Id, Name, IsAuthenticated);
        }

       
        #endregion
    }
}
