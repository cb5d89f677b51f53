/*
 * Gives the persistent business objects a common base: audit fields, change tracking, validation
 * before save and a globally unique identifier for replicated types. BaseDO supplies the key, the
 * change log and the validation hooks; BaseBO adds who and when created or modified; the Gid, RBO
 * and replicated-entity classes layer a Guid on top. On save, BaseDO.OnSaving validates first,
 * then each derived OnSaving calls its base before filling in an empty Guid or a serial number.
 * Errors gathered by validate() live in the shared errors list, which the DevExpress error
 * interface reads back per property for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Model.Admin.Security;
using DevExpress.Xpo;
using System.ComponentModel;
using NLog;
using DevExpress.XtraEditors.DXErrorProvider;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Replication;

namespace Galtefen.JSMS.Business.Model.Base
{
    [NonPersistent]
    public class BaseBO : BaseDO
    {


        [NonPersistent]
        [Browsable(false)]
        public string modifiedTimeAsSerialNumber
        {
            // The "o" round-trip format keeps the full precision of modifiedTime, so two saves
            // with different modified times give different strings.
            get { return this.modifiedTime.ToString("o"); }
        }

     
        User _modifiedBy;
        [Browsable(false)]
        [NoForeignKey]
        public User modifiedBy
        {
            get { return _modifiedBy; }
            set { SetPropertyValue<User>("modifiedBy", ref _modifiedBy, value); }
        }


        DateTime _modifiedTime;
        [Browsable(false)]
        public DateTime modifiedTime
        {
            get { return _modifiedTime; }
            set { SetPropertyValue<DateTime>("modifiedTime", ref _modifiedTime, value); }
        }

        User _createdBy;
        [Browsable(false)]
        [NoForeignKey]
        public User createdBy
        {
            get { return _createdBy; }
            set { SetPropertyValue<User>("createdBy", ref _createdBy, value); }
        }

      
        /// <summary>
        /// Starts at DateTime.MinValue, so an object whose creator never set it still has a
        /// definite value.
        /// </summary>
        DateTime _createdTime = DateTime.MinValue;
        [Browsable(false)]
        public DateTime createdTime
        {
            get { return _createdTime; }
            set { SetPropertyValue<DateTime>("createdTime", ref _createdTime, value); }
        }

        string _comments;
        [Browsable(false)]
        public string comments
        {
            get { return _comments; }
            set { SetPropertyValue<string>("comments", ref _comments, value); }
        }

        /// <summary>
        /// Only stamps the local current time; modifiedBy is left for the caller to set.
        /// </summary>
        public virtual void SetModified()
        {
            modifiedTime = DateTime.Now;
        }


        public BaseBO(Session a ) : base(a)
        {
        }

    }
    
    /// <summary>
    /// This base class declares and initializes the GID property which can be used to subsequently replicate this entity.  This base class must be used on any class 
    /// that is going to be capable of being replicated globally.
    /// </summary>
    [NonPersistent]
    public class BaseBOWithGid : BaseBO, IIdentifiedByGid
    {
        private Guid _gid = Guid.NewGuid();

        public BaseBOWithGid(Session sess) : base(sess)
        {

        }

        public Guid Gid
        {
            get => _gid;
            set => SetPropertyValue<Guid>(nameof(Gid), ref _gid, value);
        }

        /// <summary>
        /// base.OnSaving runs validation first, so an invalid object throws before a Guid is
        /// assigned.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();

            // Covers a Gid that was explicitly set to Guid.Empty after construction, since the
            // field initializer already gives a fresh Guid.
            if(_gid == Guid.Empty)
            {
                this.Gid = Guid.NewGuid();
            }
        }
    }

    [NonPersistent]
    public class BaseDOWithGid : BaseDO, IIdentifiedByGid
    {
        private Guid _gid = Guid.NewGuid();

        public BaseDOWithGid(Session sess) : base(sess)
        {

        }

        public Guid Gid
        {
            get => _gid;
            set => SetPropertyValue<Guid>(nameof(Gid), ref _gid, value);
        }

        protected override void OnSaving()
        {
            base.OnSaving();

            if (_gid == Guid.Empty)
            {
                this.Gid = Guid.NewGuid();
            }
        }
    }
 
    [NonPersistent]
    [OptimisticLocking("version")]
    public class BaseDO : XPBaseObject, IDXDataErrorInfo
    {

        /// <summary>
        /// Shared by all instances: the first new object gets -1, the next -2, and so on, so
        /// objects not yet saved have distinct negative ids.
        /// </summary>
        static int cur_id = -1;

        [Browsable(false)]
        public ValidationErrors errors { get; set; }


        /// <summary>
        /// True from the first property change until the next successful save.
        /// </summary>
        private bool _isDirty = false;


        [Key(true)]
        [Persistent("id")]
        int _id = cur_id--;

        /// <summary>
        /// Created on first use and named after the runtime type, so each subclass logs under its
        /// own name.
        /// </summary>
        protected NLog.Logger logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = NLog.LogManager.GetLogger(base.GetType().Name);
                }
                return _logger;
            }
        }

        [Browsable(false)]
        [PersistentAlias("_id")]
        public int id
        {
            get
            {
                return this._id;
            }

            // Any assignment throws, so id only ever reflects the _id key field.
            set//hack to get rid of warnings in edit recauses this member to get called sometims
            {
                throw new Exception("Id Property should not be changed");
            }

        }

        private List<ChangeDetail> _changes;
        private NLog.Logger _logger;

        /// <summary>
        /// Hooks Changed here so every property set through SetPropertyValue is recorded from
        /// construction onward.
        /// </summary>
        public BaseDO(Session session) : base(session)
        {
            _changes = new List<ChangeDetail>();
            Changed += new DevExpress.Xpo.ObjectChangeEventHandler(BaseDO_Changed);
            errors = new ValidationErrors();
        }



        /// <summary>
        /// Keeps one ChangeDetail per property: if a name goes "A" to "B" to "C" before a save, the
        /// entry holds original "A" and new "C".
        /// </summary>
        void BaseDO_Changed(object sender, DevExpress.Xpo.ObjectChangeEventArgs e)
        {
            if (e.Reason == DevExpress.Xpo.ObjectChangeReason.PropertyChanged)
            {
                _isDirty = true;

                var change = _changes.FirstOrDefault(c => { return c.propertyName == e.PropertyName; });
                if (change == null)
                {
                    change = new ChangeDetail();
                    change.propertyName = e.PropertyName;
                    change.originalValue = e.OldValue;
                    _changes.Add(change);
                    // Logged only on the first change of a property since the last save, not on
                    // later ones.
                    logger.Trace(string.Format("Change {0} from {1} to {2}", e.PropertyName, e.OldValue, e.NewValue)) ; 
                }
                change.newValue = e.NewValue;
            }           
        }

        /// <summary>
        /// Clears the dirty flag and the change list only after the base save completes, so the
        /// next round of edits starts fresh.
        /// </summary>
        protected override void OnSaved()
        {
            base.OnSaved();
            _isDirty = false ;
            _changes.Clear();
           
        }

        
        /// <summary>
        /// The base version clears old errors and always passes; subclasses override it to clear,
        /// add entries to errors and return false on failure.
        /// </summary>
        public virtual bool validate()
        {
            clearErrors();

            return true;
        }

        public bool isValid()
        {
            return ((errors.Count == 0));
        }

        [Browsable(false)]
        public bool hasErrors
        {
            get
            {
                return (errors.Count > 0);
            }
        }

        protected void clearErrors()
        {
            errors.Clear();
        }

        /// <summary>
        /// Reports a single critical error for the whole object whenever the errors list is
        /// non-empty.
        /// </summary>
        public void GetError(ErrorInfo info)
        {
            if (errors.Count > 0)
            {
                info.ErrorType = ErrorType.Critical;
                info.ErrorText = "Validation Errors";
            }
            else
            {
                info.ErrorType = ErrorType.None;
                info.ErrorText = null;
            }
        }

        /// <summary>
        /// Strips "!" from the requested name, then joins the messages of every matching error,
        /// each followed by CRLF: two errors "Required" and "Too long" give "Required\r\nToo
        /// long\r\n".
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {

            propertyName = propertyName.Replace("!", ""); //replace !

            // The Any check and the Where filter both ignore case.
            if (errors.Any(p => { return p.propertyName.ToLower() == propertyName.ToLower(); }))
            {
                info.ErrorType = ErrorType.Critical;
                var e = "";
                errors.Where(p => { return p.propertyName.ToLower() == propertyName.ToLower(); }).ToList().ForEach(p => { e += p.message + "\r\n"; });
                info.ErrorText = e;
            }
            else
            {
                info.ErrorType = ErrorType.None;
                info.ErrorText = "";
            }

        }


        /// <summary>
        /// Deleted objects skip validation, so they can be removed even when their data would fail
        /// it.
        /// </summary>
        protected override void OnSaving()
        {
            
            if (IsDeleted == false)
            {
                if (validate() == false)
                {
                    logger.Trace("Validation Failed");
                    foreach (ValidationError e in errors)
                    {
                        logger.Trace("ID:{0} PRP:{1} MSG:{2}", e.id, e.propertyName, e.message );
                    }

                    // Throwing here stops the save before base.OnSaving runs, and the exception
                    // carries this object's errors list to the caller.
                    throw new ValidationFailedException("VE", "Validation Failed") { validationErrors = this.errors };
                }
            }
            base.OnSaving();
        }

        /// <summary>
        /// You should not call BeginEdit EndEdit or CancelEdit on XPObjects as they don't function the way you would expect 
        /// and can cause data loss.  The UnitOfWork handles all of this for you.  Hence overriding these members 
        /// to prevent someone from stupidly calling them.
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

    public static class ModelHelperExtensions
    {
        /// <summary>
        /// Lets callers take the id of an optional reference without a null check; null gives 0.
        /// </summary>
        public static int idOrZero(this BaseDO dobj)
        {
            if (dobj == null) return 0; 
            return dobj.id;
        }
    }

    [NonPersistent]
    public class BaseRBO : BaseBO, ICouchReplicatedByGid
    {
        public BaseRBO(Session s) :base(s)
        {
            
        }
        /// <summary>
        /// A static logger shared by all BaseRBO instances, separate from the per-type logger in
        /// BaseDO.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private Guid _gid = Guid.NewGuid();
        public Guid gid
        {
            get { return _gid; }
            set { SetPropertyValue<Guid>("gid", ref _gid, value); }
        }


        /// <summary>
        /// Returns whatever a subclass stores in the protected _itemType field; null if it never
        /// sets it.
        /// </summary>
        [NonPersistent]
        public string itemType
        {
            get { return _itemType; }
        }


        [NonPersistent]
        public string itemDescription
        {
            get { return getItemDescription(); }
        }

        private DateTime _replicatedTime;
        public DateTime replicatedTime
        {
            get { return _replicatedTime; }
            set { SetPropertyValue<DateTime>("replicatedTime", ref _replicatedTime, value); }
        }

        private string _serialNumber;
        protected string _itemType;

        /// <summary>
        /// Subclasses override this to feed itemDescription; the default is an empty string.
        /// </summary>
        protected virtual string getItemDescription()
        {
            return "";
        }


        /// <summary>
        /// Validation in base.OnSaving runs before the empty gid is replaced and the new value
        /// traced.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (_gid == Guid.Empty)
            {
                this.gid = Guid.NewGuid();
                _logger.Trace("No guid set.  Set to {0}", this.gid);
            }


        }
    }

    [NonPersistent]

    public class BaseTRBO : BaseRBO
    {
        private string _replicatedSerial;
        [NonPersistent]
        public string replicatedSerial
        {
            get { return _replicatedSerial; }
            set { SetPropertyValue<string>("replicatedSerial", ref _replicatedSerial, value); }
        }

        private string _serialNumber;
        public string serialNumber
        {
            get { return _serialNumber; }
            set { SetPropertyValue<string>("serialNumber", ref _serialNumber, value); }
        }

        public BaseTRBO(Session s) : base(s) { }



        /// <summary>
        /// The base runs first, so serialNumber is set only once validation has passed and the gid
        /// exists.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            // Copies modifiedTime in round-trip form, so the serial changes only when SetModified
            // or another setter changes modifiedTime.
            this.serialNumber = this.modifiedTimeAsSerialNumber;
        }
    }

    public class ValidationError  
    {
        public ValidationErrors validationErrors;

        /// <summary>
        /// Integer ids are stored as strings, so 5 becomes "5" and matches the string overloads of
        /// Contains and Remove.
        /// </summary>
        public ValidationError(int i, string m, string p)
            : this(i.ToString(), m, p)
        {
            
        }
 
        public ValidationError(string i, string m)
            : this(i, m, null)
        {
        }
 
        public ValidationError(string i, string m, string p)
        {
            this.id = i;
            this.message = m;
            this.propertyName = p;
        }

        public string id;
        public string message;
        public string propertyName;

        public  const string codeSERIAL_MISMATCH = "VESERMIS";

    }

    /// <summary>
    /// A list of errors keyed by string id; the int overloads convert with ToString so both forms
    /// refer to the same entries.
    /// </summary>
    public class ValidationErrors : List<ValidationError>
    {
        public void Add(ValidationErrors ve)
        {
            ve.ForEach(v => { this.Add(v); });
        }


        public void Add(int id, string message, string property)
        {
            Add(new ValidationError(id, message, property));
        }
        public void Add(string id, string message, string property)
        {
            Add(new ValidationError(id, message, property));
        }
        /// <summary>
        /// Uses an empty property name, so the error shows only through GetError, not against a
        /// property.
        /// </summary>
        public void Add(string id, string message)
        {

            Add(new ValidationError(id, message, ""));
        }
        /// <summary>
        /// Formats the message with string.Format before storing it; the property name is empty.
        /// </summary>
        public void AddFormat(string id, string message,params object[] args)
        {

            Add(new ValidationError(id, string.Format(message,args), ""));
        }
        public bool Contains(int id)
        {
            return this.Exists(e => e.id == id.ToString());
        }

        public bool Contains(string id)
        {
            return this.Exists(e => e.id == id);
        }

        /// <summary>
        /// Removes every entry with that id, not just the first.
        /// </summary>
        public void Remove(int id)
        {
            this.RemoveAll(ve => ve.id == id.ToString());
        }

        public void Remove(string id)
        {
            this.RemoveAll(ve => ve.id == id);
        }


    }

    /// <summary>
    /// Holds one property's value before the first change and after the latest change since the
    /// last save.
    /// </summary>
    public class ChangeDetail
    {

        private string _propertyName;
        public string propertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

        private object _newValue;
        public object newValue
        {
            get { return _newValue; }
            set { _newValue = value; }
        }

        private object _originalValue;
        public object originalValue
        {
            get { return _originalValue; }
            set { _originalValue = value; }
        }

    }


    internal class Dictionary
    {
        public Dictionary()
        {
        }
    }



    public class ReadonlyLookupTable : Dictionary<int, string>
    {
      
        public System.ComponentModel.BindingList<KeyValuePair<int, string>> asBindingList()
        {
            // Copies the entries into a new list, so later changes to the dictionary do not show
            // in the returned BindingList.
            return new System.ComponentModel.BindingList<KeyValuePair<int, string>>(this.ToList());

        }
    }

    /// <summary>
    /// A base for entities replicated by Gid with a revision number and revision time; subclasses
    /// must say which ReplicatedEntityType they are.
    /// </summary>
    [NonPersistent]
    public abstract class ReplicatedEntityBO : BaseBO, IReplicatedEntity
    {
        public ReplicatedEntityBO(Session sess) : base(sess)
        {

        }

        /// <summary>
        /// The backing field starts as a new Guid, so each new instance has a Gid before it is
        /// saved.
        /// </summary>
        public Guid Gid
        {
            get => _gid;
            set => SetPropertyValue(nameof(Gid), ref _gid, value);
        }

        private int _rev;
        public int Rev
        {
            get => _rev;
            set => SetPropertyValue(nameof(Rev), ref _rev, value);
        }

        private string _revTime;
        public string RevTime
        {
            get => _revTime;
            set => SetPropertyValue(nameof(RevTime), ref _revTime, value);
        }

        [NonPersistent]
        public abstract ReplicatedEntityType EntityType { get;  }
        private Guid _gid = Guid.NewGuid();

        /// <summary>
        /// Not stored, so it resets to false whenever the object is loaded again.
        /// </summary>
        [NonPersistent]
        public bool IsReplicatedCopy { get; set; }
    }
}
