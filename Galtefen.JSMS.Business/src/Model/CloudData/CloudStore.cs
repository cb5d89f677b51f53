/*
 * Persists a store record received from the cloud: its cloud id, name, international id, code and
 * active flag.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.CloudData
{
    /// <summary>
    /// A representation of store information coming from the cloud. Not to be confused with Subsidiaria!
    /// </summary>

    public class CloudStore : BaseDO
    {
        private int _cloudId;
        private string _name;
        private string _internationalId;
        private string _code;
        private bool _isActive;

        public CloudStore(Session session) : base(session) { }

        /// <summary>
        /// Each setter passes nameof to SetPropertyValue, so renaming a property also renames the
        /// property name XPO tracks.
        /// </summary>
        public int CloudId { get => _cloudId; set => SetPropertyValue(nameof(CloudId), ref _cloudId, value); }
        public string Name { get => _name; set => SetPropertyValue(nameof(Name), ref _name, value); }
        public string InternationalId { get => _internationalId; set => SetPropertyValue(nameof(InternationalId), ref _internationalId, value); }
        public string Code { get => _code; set => SetPropertyValue(nameof(Code), ref _code, value); }
        public bool IsActive { get => _isActive; set => SetPropertyValue(nameof(IsActive), ref _isActive, value); }
    }

}
