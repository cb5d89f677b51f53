/*
 * Adds audit fields on top of BaseDO: who created and last modified the object, when, and
 * free-text comments. Every setter goes through SetPropertyValue, so each change raises BaseDO's
 * Changed event and is recorded in its change list. CreatedByModifiedByObjectSavingEventDelegate
 * fills these fields before each save and copies modifiedTimeAsSerialNumber into
 * BaseTRBO.serialNumber.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model;
using System;

namespace Galtefen.Framework.Business
{
    [NonPersistent]
    public class BaseBO : BaseDO
    {
        private User _modifiedBy;
        private DateTime _modifiedTime;
        private User _createdBy;
        private string _comments;


        [NonPersistent]
        [System.ComponentModel.Browsable(false)]
        public string modifiedTimeAsSerialNumber
        {
            get
            {
                // The "o" round-trip format keeps all seven fractional-second digits, so two saves
                // in the same second still give different strings.
                return this.modifiedTime.ToString("o");
            }
        }

        [System.ComponentModel.Browsable(false)]
        [NoForeignKey]
        public User modifiedBy
        {
            get { return _modifiedBy; }
            set { SetPropertyValue<User>("modifiedBy", ref _modifiedBy, value); }
        }

        [System.ComponentModel.Browsable(false)]
        public DateTime modifiedTime
        {
            get { return _modifiedTime; }
            set { SetPropertyValue<DateTime>("modifiedTime", ref _modifiedTime, value); }
        }
        
        [System.ComponentModel.Browsable(false)]
        [NoForeignKey]
        public User createdBy
        {
            get { return _createdBy; }
            set { SetPropertyValue<User>("createdBy", ref _createdBy, value); }
        }

        [System.ComponentModel.Browsable(false)]
        public DateTime createdTime
        {
            get { return _createdTime; }
            set { SetPropertyValue<DateTime>("createdTime", ref _createdTime, value); }
        }

        [System.ComponentModel.Browsable(false)]
        public string comments
        {
            get { return _comments; }
            set { SetPropertyValue<string>("comments", ref _comments, value); }
        }
        /// <summary>
        /// Stays DateTime.MinValue until the saving delegate stamps it on the first save of a new
        /// object.
        /// </summary>
        private DateTime _createdTime = DateTime.MinValue;

        public BaseBO(Session a) : base(a) { }

        /// <summary>
        /// Only touches modifiedTime, not modifiedBy, and it goes through the setter, so it shows
        /// up as a tracked change.
        /// </summary>
        public virtual void SetModified()
        {
            this.modifiedTime = DateTime.Now;
        }
    }
}
