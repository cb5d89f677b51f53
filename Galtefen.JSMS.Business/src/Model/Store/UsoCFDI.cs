/*
 * Holds a code and description entry with an on/off State flag plus its own audit and version
 * fields, as a plain persisted lookup with no methods or replication mapping.
 */
using System;

using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Store
{
    public class UsoCFDI : BaseBOWithGid
    {
        public UsoCFDI(Session sess) : base(sess) { }

        /// <summary>
        /// These members reuse names the base type already offers: InvoiceClass reads id,
        /// createdBy, modifiedBy, comments and Gid from the same base. Code holding a UsoCFDI
        /// therefore sees these versions, an int id, string audit users instead of the base's user
        /// references, and a string Gid.
        /// </summary>
        int _id;
        public int id
        {
            get { return _id; }
            set { SetPropertyValue<int>("id", ref _id, value); }
        }

        string _code;
        public string Code
        {
            get { return _code; }
            set { SetPropertyValue<string>("Code", ref _code, value); }
        }

        string _description;
        public string Description
        {
            get { return _description; }
            set { SetPropertyValue<string>("Description", ref _description, value); }
        }

        /// <summary>
        /// A plain bool, so it is never null, and a new entry starts as false.
        /// </summary>
        bool _state;
        public bool State
        {
            get { return _state; }
            set { SetPropertyValue<bool>("State", ref _state, value); }
        }

        string _modifiedBy;
        public string modifiedBy
        {
            get { return _modifiedBy; }
            set { SetPropertyValue<string>("modifiedBy", ref _modifiedBy, value); }
        }

        DateTime _modifiedTime;
        public DateTime modifiedTime
        {
            get { return _modifiedTime; }
            set { SetPropertyValue<DateTime>("modifiedTime", ref _modifiedTime, value); }
        }

        string _createdBy;
        public string createdBy
        {
            get { return _createdBy; }
            set { SetPropertyValue<string>("createdBy", ref _createdBy, value); }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, the same value an unset DateTime holds, so a new entry
        /// shows no creation time until one is assigned.
        /// </summary>
        DateTime _createdTime = DateTime.MinValue;
        public DateTime createdTime
        {
            get { return _createdTime; }
            set { SetPropertyValue<DateTime>("createdTime", ref _createdTime, value); }
        }

        string _comments;
        public string comments
        {
            get { return _comments; }
            set { SetPropertyValue("comments", ref _comments, value); }
        }

        string _gid;
        public string Gid
        {
            get { return _gid; }
            set { SetPropertyValue("Gid", ref _gid, value); }
        }

        string _version;
        public string Version
        {
            get { return _version; }
            set { SetPropertyValue("Version", ref _version, value); }
        }
    }

}
