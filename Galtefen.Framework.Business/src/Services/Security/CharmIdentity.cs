/*
 * Identity record that holds a display name, a numeric Id and a settable StationId, and exposes
 * them through the standard IIdentity interface.
 */
using System.Security.Principal;

namespace Galtefen.Framework.Business.Services.Security
{
    public class CharmIdentity: IIdentity
    {
        public string Name { get; private set; }        
        public int Id { get; set; }
        public string AuthenticationType { get; private set; }
        public bool IsAuthenticated { get; private set; }

        public int StationId { get; set; }

        /// <summary>
        /// Every instance built here is authenticated; AuthenticationType is never assigned, so it
        /// stays null.
        /// </summary>
        public CharmIdentity(string name, int id)
        {
            Name = name;
            Id = id;
            IsAuthenticated = true;
        }

        public override string ToString()
        {
            return $"CharmIdentity(Id:{Id}, Name:{Name}, IsAuthenticated:{IsAuthenticated})";
        }
    }
}
