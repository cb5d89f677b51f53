/*
 * Persisted XPO object holding two inventory-task settings, a flag and a count. Both setters go
 * through SetPropertyValue so the owning session records each change for saving.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class InventoryTaskSettings : BaseBO, IInventoryTaskSettings
    {
        private bool _includeOldestOnEmptyDaily;
        private int _numOldestToInclude;

        /// <summary>
        /// XPO needs this Session constructor to create or load the object within that session.
        /// </summary>
        public InventoryTaskSettings(Session sess) : base(sess)
        {
        }

        public bool IncludeOldestOnEmptyDaily
        {
            get
            {
                return _includeOldestOnEmptyDaily;
            }
            set
            {
                SetPropertyValue(nameof(IncludeOldestOnEmptyDaily), ref _includeOldestOnEmptyDaily, value);
            }
        }

        public int NumOldestToInclude
        {
            get
            {
                return _numOldestToInclude;
            }
            set
            {
                SetPropertyValue(nameof(NumOldestToInclude), ref _numOldestToInclude, value);
            }
        }
    }
}
