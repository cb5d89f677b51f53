/*
 * Maps one row of the Calendar table to an XPO object keyed by DATE_ID. Each row holds a calendar
 * date along with its fiscal day, week, month, quarter and year numbers. Every setter goes through
 * SetPropertyValue, so the owning Session tracks the change and a property-changed notification is
 * raised; writing the backing fields directly would bypass both. Instances must be created with a
 * Session. Because the class derives from XPLiteObject, the table carries no optimistic-locking or
 * deferred-deletion columns.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Helpers.DatePeriod
{
    [Persistent("Calendar")]
    public class Calendar : XPLiteObject
    {
        private int _DATE_ID;
        [Key]
        public int DATE_ID
        {
            get
            {
                return this._DATE_ID;
            }
            set
            {
                SetPropertyValue("DATE_ID", ref this._DATE_ID, value);
            }
        }

        /// <summary>
        /// DATE keeps whatever time of day is assigned to it; nothing in this class truncates it to
        /// midnight.
        /// </summary>
        private System.DateTime _DATE;
        public System.DateTime DATE
        {
            get
            {
                return this._DATE;
            }
            set
            {
                SetPropertyValue("DATE", ref this._DATE, value);
            }
        }

        private short _FISC_DAY_OF_YEAR;
        public short FISC_DAY_OF_YEAR
        {
            get
            {
                return this._FISC_DAY_OF_YEAR;
            }
            set
            {
                // The explicit Int16 type argument matches the short backing field, and the same
                // pattern is used for every fiscal column below.
                SetPropertyValue<System.Int16>("FISC_DAY_OF_YEAR", ref this._FISC_DAY_OF_YEAR, value);
            }
        }

        private short _FISC_WEEK_OF_YEAR;
        public short FISC_WEEK_OF_YEAR
        {
            get
            {
                return this._FISC_WEEK_OF_YEAR;
            }
            set
            {
                SetPropertyValue<System.Int16>("FISC_WEEK_OF_YEAR", ref this._FISC_WEEK_OF_YEAR, value);
            }
        }

        private short _FISC_MONTH;
        public short FISC_MONTH
        {
            get
            {
                return this._FISC_MONTH;
            }
            set
            {
                SetPropertyValue<System.Int16>("FISC_MONTH", ref this._FISC_MONTH, value);
            }

        }

        private short _FISC_YEAR;
        public short FISC_YEAR
        {
            get
            {
                return this._FISC_YEAR;
            }
            set
            {
                SetPropertyValue<System.Int16>("FISC_YEAR", ref this._FISC_YEAR, value);
            }

        }

        private short _FISC_QUARTER;
        public short FISC_QUARTER
        {
            get
            {
                return this._FISC_QUARTER;
            }
            set
            {
                SetPropertyValue<System.Int16>("FISC_QUARTER", ref this._FISC_QUARTER, value);
            }

        }

        /// <summary>
        /// XPO loads and creates instances through this Session constructor, and that session owns
        /// change tracking for the object.
        /// </summary>
        public Calendar(Session session)
			: base(session)
        {
        }
    }
}
