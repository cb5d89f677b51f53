/*
 * Holds a Guid and an amount as plain auto-properties, which skip the SetPropertyValue change
 * notification that the other models here use.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class Purgatory: BaseBO
    {
        public Guid gid
        {
            get;
            set;
        }

        public decimal amount
        {
            get;
            set;
        }

        public Purgatory(Session s) : base(s)
        {
        }
    }
}
