/*
 * Maps a gift certificate record onto the replicated base type, with its own id, prefix,
 * activation date, creation time and active flag. The id and createdTime declared here are
 * separate members that hide the base id key and the non-nullable createdTime, so code using
 * GiftCertificateUltra reads these, while code typed as the base reads the inherited ones.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model.Store
{
    public class GiftCertificateUltra : BaseRBO
    {
        public GiftCertificateUltra(Session session) : base(session) { }


        private int _id;
        /// <summary>
        /// Settable, unlike the inherited id, which throws on assignment.
        /// </summary>
        public int id
        {
            get => _id;
            set => SetPropertyValue(nameof(id), ref _id, value);
        }

        private string _prefix;
        public string prefix
        {
            get => _prefix;
            set => SetPropertyValue(nameof(prefix), ref _prefix, value);
        }

        private DateTime? _activationDate;
        public DateTime? activationDate
        {
            get => _activationDate;
            set => SetPropertyValue(nameof(activationDate), ref _activationDate, value);
        }

        DateTime? _createdTime;
        public DateTime? createdTime
        {
            get => _createdTime;
            set => SetPropertyValue(nameof(createdTime), ref _createdTime, value);
        }

        private bool _isActive;
        public bool isActive
        {
            get => _isActive;
            set => SetPropertyValue(nameof(isActive), ref _isActive, value);
        }
    
    }

}
