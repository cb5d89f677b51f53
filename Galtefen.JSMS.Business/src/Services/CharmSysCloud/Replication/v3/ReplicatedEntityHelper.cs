using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.Charm.Objects.Helpers;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model.Base;
using NLog;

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

        public static IEnumerable<ReplicatedEntityTypeDescription> GetAllDescriptions()
        {
            return ReplicationHelper.GetReplicatedEntityTypeDescriptions();
        }

        public static Type GetDtoType(ReplicatedEntityType type)
        {
            return ReplicationHelper.GetDtoTypeForReplicatedEntityType(type);
        }

        /// <summary>
        /// The store's model class replicated as the type's DTO (the root entity that implements
        /// IRepV3RootEntityReplicatedToSlave of that DTO), or null.
        /// </summary>
        public static Type GetCharmEntityType(ReplicatedEntityType type)
        {
            var dtoType = GetDtoType(type);
            if (dtoType == null)
                return null;
            var rootInterface = typeof(IRepV3RootEntityReplicatedToSlave<>).MakeGenericType(dtoType);
            return typeof(ReplicatedEntityHelper).Assembly.GetTypes()
                .FirstOrDefault(t => t.IsClass && !t.IsAbstract && t.GetInterfaces().Contains(rootInterface));
        }

        /// <summary>
        /// Logs each replicated entity type with its DTO, store model class and weight.
        /// </summary>
        public static void LogEntityMaps()
        {
            var logger = LogManager.GetCurrentClassLogger();
            foreach (var description in GetAllDescriptions().OrderBy(d => d.Name))
            {
                logger.Debug($"{description.Name} ({(int)description.ReplicatedEntityType}): dto {description.DtoType?.Name}, entity {GetCharmEntityType(description.ReplicatedEntityType)?.Name}, weight {description.ReplicatedEntityType.WeightOf()}");
            }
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
