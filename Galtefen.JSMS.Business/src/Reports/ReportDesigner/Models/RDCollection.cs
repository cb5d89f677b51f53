using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner.Models
{
    /// <summary>
    /// The data source of a receipt report: its items under a name, which the report designer
    /// shows as the data member.
    /// </summary>
    public class RDCollection<T> : List<T>, ITypedList
    {
        public RDCollection(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return Name;
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (listAccessors == null || listAccessors.Length == 0)
                return TypeDescriptor.GetProperties(typeof(T));
            return System.Windows.Forms.ListBindingHelper.GetListItemProperties(listAccessors[listAccessors.Length - 1].PropertyType);
        }
    }
}
