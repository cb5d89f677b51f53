/*
 * Persists a kind of person-of-interest relationship as a description of up to 100 characters,
 * which starts empty.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Galtefen.Framework.Business;

namespace Galtefen.JSMS.Business.Model
{
    public class PersonOfInterestType : BaseDO
    {
        public PersonOfInterestType(Session session) : base(session) { }
        String _description = "";
        [Size(100)]
        public String description
        {
            get { return _description; }
            set { SetPropertyValue("description", ref _description, value); }
        }
    }
}
