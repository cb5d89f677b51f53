/*
 * Base class for persistent XPO objects: it hands out ids, records per-property changes, keeps
 * validation errors and refuses to save an object that fails validation. The constructor
 * subscribes BaseDO_Changed, so every SetPropertyValue call in a subclass lands in _changes.
 * Before a save, OnSaving calls validate() unless the object is deleted; a false result throws
 * ValidationFailedException carrying the errors. After a save, OnSaved resets the dirty flag and
 * the change list. The same errors collection drives GetError and GetPropertyError, which
 * DevExpress error providers call through IDXDataErrorInfo.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Model.Base;
using Galtefen.Framework.Business.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// BaseDO represents the base data element
    /// it is derived from XPBaseObject
    /// </summary>
    /// 
    [NonPersistent]
    [OptimisticLocking("version")]
    public class BaseDO : XPBaseObject, DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo
    {
        /// <summary>
        /// Set by any property change and reset in OnSaved.
        /// </summary>
        bool _isDirty = false;

        /// <summary>
        /// Holds one entry per property name, keeping the value from before the first change and
        /// the latest new value since the last save.
        /// </summary>
        List<ChangeDetail> _changes;

        
        /// <summary>
        /// Created lazily by the logger property and cached per instance.
        /// </summary>
        NLog.Logger _logger;

        [System.ComponentModel.Browsable(false)]
        public ValidationErrors errors { get; set; }

        /// <summary>
        /// Logger
        /// </summary>
        protected NLog.Logger logger
        {
            get
            {
                if (_logger is null)
                {
                    // Uses the runtime type name, so each subclass logs under its own name.
                    _logger = NLog.LogManager.GetLogger(this.GetType().Name);
                }

                return _logger;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [PersistentAlias("_id")]
        public int id
        {
            // id maps onto the _id key field; the setter always throws, so code can only read the
            // key through this property.
            get
            {
                return _id;
            }
            set
            {
                throw new Exception("Id Property should not be changed");
            }
        }

        /// <summary>
        /// Negative starting with 0 reserved for internal usage
        /// </summary>
        static int cur_id = -1;
        /// <summary>
        /// Each new instance takes the shared static counter and then decrements it, so the first
        /// object gets -1 and the next -2, and unsaved objects have distinct ids; Key(true) lets
        /// the database generate the stored key.
        /// </summary>
        [Persistent("id"), Key(true)]
        int _id = cur_id--;

        public BaseDO(Session session)
            : base(session) {
            // Created here, before any property change can raise Changed.
            _changes = new List<ChangeDetail>();

            Changed += BaseDO_Changed;

            errors = new ValidationErrors();
        }

        private void BaseDO_Changed(object? sender, ObjectChangeEventArgs e)
        {
            // Only property changes count; every other change reason is ignored.
            if (e.Reason == ObjectChangeReason.PropertyChanged)
            {
                _isDirty = true;

                // If a property changes twice, say A to B and then B to C, the entry keeps
                // original A and new C. The trace line is written only on the first change.
                var change = _changes.FirstOrDefault(c => c.propertyName == e.PropertyName);
                if (change is null)
                {
                    change = new ChangeDetail();

                    change.propertyName = e.PropertyName;
                    change.originalValue = e.OldValue;
                    _changes.Add(change);

                    logger.Trace($"Change {e.PropertyName} from {e.OldValue} to {e.NewValue}");
                }

                change.newValue = e.NewValue;
            }
        }

        protected override void OnSaved()
        {
            base.OnSaved();
            // Runs after base.OnSaved, so the saved state becomes the new baseline for change
            // tracking.
            _isDirty = false;
            _changes.Clear();
        }

        /// <summary>
        /// Performs Validation
        /// </summary>
        /// <returns></returns>
        public virtual bool validate()
        {
            // Overrides should call this base first to clear old errors, then add their own and
            // return false on failure. A false result makes OnSaving throw.
            clearErrors();
            return true;
        }

        /// <summary>
        /// Reads the errors left by the last validate() call; it does not run validation itself.
        /// </summary>
        public bool isValid()
        {
            return errors.Count == 0;
        }

        [System.ComponentModel.Browsable(false)]
        public bool hasErrors
        {
            get
            {
                return errors.Count > 0;
            }
        }

        protected void clearErrors()
        {
            this.errors.Clear();
        }

        /// <summary>
        /// Gives an object-level summary: only whether errors exist, not their text.
        /// </summary>
        public void GetError(DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            if (errors.Count > 0)
            {
                info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                info.ErrorText = "Validation Errors";
            }
            else
            {
                info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
                info.ErrorText = null;
            }
        }

        public void GetPropertyError(string propertyName, DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            // Removes every "!" from the requested name, then compares names without regard to
            // case.
            propertyName = propertyName.Replace("!", "");
            if (errors.Any(p => p.propertyName.ToLower() == propertyName.ToLower()))
            {
                info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                string s = "";
                // Each message is followed by CRLF, so two errors m1 and m2 give "m1\r\nm2\r\n".
                errors.Where(p => p.propertyName.ToLower() == propertyName.ToLower()).ToList().ForEach(p => 
                {
                    s = s + p.message + "\r\n";
                });
                info.ErrorText = s;
            }
            else
            {
                info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;
                info.ErrorText = "";
            }
        }

        /// <summary>
        /// Occurs when about to save, It calls Validate.
        /// perform additional logic here , before object is saved
        /// </summary>
        protected override void OnSaving()
        {
            // Deleted objects are saved without validation.
            if (!IsDeleted)
            {
                if (!validate())
                {
                    logger.Trace($"Validation Failed");
                    foreach (var l in errors)
                    {
                        logger.Trace($"ID:{l.id} PRP:{l.propertyName} MSG:{l.message}");
                    }

                    // The exception carries the object's own errors collection, so callers can
                    // show the messages per property.
                    throw new ValidationFailedException("VE", "Validation Failed", "")
                    {
                        validationErrors = errors
                    };
                }
            }

            // Reached only when validation passes or the object is deleted.
            base.OnSaving();
        }

        /// <summary>
        /// Empty overrides, so the base class's begin, end and cancel edit behaviour never runs for
        /// these objects.
        /// </summary>
        protected override void BeginEdit()
        {
        }
        protected override void EndEdit()
        {
        }
        protected override void CancelEdit()
        {

        }
    }
}
