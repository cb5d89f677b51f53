/*
 * An attribute allowed only on classes that tags a type with its replicated entity type, a
 * validation flag and a weight. Both constructors default the weight to 1.
 */
using System;

namespace Galtefen.Charm.Objects.Specs.System
{
    [AttributeUsage(AttributeTargets.Class)] 
    public class ReplicatedEntityAttribute : Attribute
    {
        public ReplicatedEntityType ReplicatedEntityType { get; set; }
        public bool CanValidate { get; set; }
        public int Weight { get; set; }

        /// <summary>
        /// Leaves ReplicatedEntityType at the enum default unless it is set through a named
        /// property argument.
        /// </summary>
        public ReplicatedEntityAttribute()
        {
            this.Weight = 1;
        }

        public ReplicatedEntityAttribute(ReplicatedEntityType replicatedEntityType, int weight = 1)
        {
            this.Weight = weight;
            this.ReplicatedEntityType = replicatedEntityType;
        }
    }
}
