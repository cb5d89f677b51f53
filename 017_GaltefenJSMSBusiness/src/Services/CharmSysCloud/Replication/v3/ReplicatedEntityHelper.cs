using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3
{
    /// <summary>
    /// What replication knows of each replicated entity type from the ReplicatedEntity attributes
    /// of the Charm objects (Galtefen.Charm.Objects): the weight of one entity of the type in a
    /// payload (1 unless the attribute says otherwise).
    /// </summary>
    public static class ReplicatedEntityHelper
    {
        private static readonly Lazy<Dictionary<ReplicatedEntityType, ReplicatedEntityAttribute>> Attributes =
            new Lazy<Dictionary<ReplicatedEntityType, ReplicatedEntityAttribute>>(LoadAttributes);

        public static int WeightOf(this ReplicatedEntityType type)
        {
            return Attributes.Value.TryGetValue(type, out var attribute) ? attribute.Weight : 1;
        }

        private static Dictionary<ReplicatedEntityType, ReplicatedEntityAttribute> LoadAttributes()
        {
            var result = new Dictionary<ReplicatedEntityType, ReplicatedEntityAttribute>();
            foreach (var type in typeof(ReplicatedEntityAttribute).Assembly.GetTypes())
            {
                foreach (ReplicatedEntityAttribute attribute in type.GetCustomAttributes(typeof(ReplicatedEntityAttribute), false))
                {
                    if (!result.ContainsKey(attribute.ReplicatedEntityType))
                        result.Add(attribute.ReplicatedEntityType, attribute);
                }
            }
            return result;
        }
    }
}
