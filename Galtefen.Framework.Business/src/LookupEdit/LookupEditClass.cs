/*
 * Declares three attributes that mark classes and properties for lookup editing. The class
 * attribute carries a name, the column attribute carries a sequence number and a description, and
 * the main-text attribute is a bare marker with no data.
 */
using System;

namespace Galtefen.Framework.Business.LookupEdit
{
    [AttributeUsage(AttributeTargets.Class)]
    public class LookupEditClass : Attribute
    {
        private string _name;
        public LookupEditClass(string name)
        {
            _name = name;
        }
        public string name { get { return _name; } }
    }
    [AttributeUsage(AttributeTargets.Property)]
    class LookupEditColumn : Attribute
    {
        int _seq = 0;
        /// <summary>
        /// Both values are read back unchanged through the seq and description getters, and no
        /// range or uniqueness is checked.
        /// </summary>
        public LookupEditColumn(int seq, string desc)
        {
            _seq = seq;
            _description = desc;
        }

        string _description = "";

        public int seq
        {
            get { return _seq; }
        }

        public string description { get { return _description; } }
    }
    [AttributeUsage(AttributeTargets.Property)]
    class LookupEditMainText : Attribute
    {
        public LookupEditMainText()
        {
        }
    }
}
