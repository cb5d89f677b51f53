/*
 * Maps DTO types to replicated entity types and weights by scanning the assembly that holds
 * StoreCustomerDto for types carrying ReplicatedEntityAttribute. The scan runs once, on first use
 * of ReplicationHelper. The static constructor fills three dictionaries that every lookup then
 * only reads: DTO type to attribute, DTO type to description, and entity type back to description.
 * A lookup by an unmapped type returns null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Galtefen.Charm.Objects.DTO.Customer;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Helpers
{
    public class ReplicatedEntityTypeDescription
    {
        public ReplicatedEntityType ReplicatedEntityType { get; set; }
        public Type DtoType { get; set; }
        public Type LocalEntityType { get; set; }
        public int Weight { get; set; }
        public string Name { get; set; }
    }



    public static class ReplicationHelper
    {
        /// <summary>
        /// Holds the attribute itself, so CanValidate, which the description type lacks, stays
        /// available.
        /// </summary>
        private static readonly Dictionary<Type, ReplicatedEntityAttribute> DtoTypeToReplicatedEntityTypeMap;
        private static readonly Dictionary<Type, ReplicatedEntityTypeDescription> DtoTypeToReplicatedEntityTypeDescriptionMap;
        /// <summary>
        /// Inverse of the description map; if two DTO types share an entity type, the description
        /// enumerated last wins.
        /// </summary>
        private static readonly Dictionary<ReplicatedEntityType, ReplicatedEntityTypeDescription> ReplicatedEntityTypeToEntityTypeDecriptionMap;


        /// <summary>
        /// The dictionaries must exist before InitDtoTypeMap fills them. An exception during the
        /// scan, such as one from GetTypes, surfaces as a TypeInitializationException on every
        /// later use of the class.
        /// </summary>
        static ReplicationHelper()
        {
            DtoTypeToReplicatedEntityTypeMap = new Dictionary<Type, ReplicatedEntityAttribute>();
            DtoTypeToReplicatedEntityTypeDescriptionMap = new Dictionary<Type, ReplicatedEntityTypeDescription>();
            ReplicatedEntityTypeToEntityTypeDecriptionMap = new Dictionary<ReplicatedEntityType, ReplicatedEntityTypeDescription>();
            InitDtoTypeMap();
        }


        public static ReplicatedEntityType? GetEntityTypeForDtoType<TDtoType>()
        {
            return GetEntityTypeForDtoType(typeof(TDtoType));
        }

        public static ReplicatedEntityType? GetEntityTypeForDtoType(Type dtoType)
        {
            ReplicatedEntityAttribute attr;
            if (DtoTypeToReplicatedEntityTypeMap.TryGetValue(dtoType, out attr))
            {
                return attr.ReplicatedEntityType;
            }
            return null;
        }



        public static int? GetWeightForDtoType<TDtoType>() => GetWeightForDtoType(typeof(TDtoType));

        public static int? GetWeightForDtoType(Type dtoType)
        {
            ReplicatedEntityAttribute attr;
            if (DtoTypeToReplicatedEntityTypeMap.TryGetValue(dtoType, out attr))
            {
                return attr.Weight;
            }
            return null;
        }


        public static Type GetDtoTypeForReplicatedEntityType(ReplicatedEntityType type)
        {
            ReplicatedEntityTypeDescription desc;
            if (ReplicatedEntityTypeToEntityTypeDecriptionMap.TryGetValue(type, out desc))
            {
                return desc.DtoType;
            }
            return null;
        }


        private static void InitDtoTypeMap()
        {
            var dtoAssmebly = typeof(StoreCustomerDto).Assembly;
            foreach (var type in dtoAssmebly.GetTypes())
            {
                // Only attributes declared directly on the type count, since inherit is false, and
                // only the first one returned is used.
                var attr = type.GetCustomAttributes(typeof(ReplicatedEntityAttribute), false).FirstOrDefault() as ReplicatedEntityAttribute;
                if (attr != null)
                {
                    DtoTypeToReplicatedEntityTypeMap[type] = attr;
                    DtoTypeToReplicatedEntityTypeDescriptionMap[type] = new ReplicatedEntityTypeDescription
                    {
                        ReplicatedEntityType = attr.ReplicatedEntityType,
                        Weight = attr.Weight,
                        DtoType = type,
                        Name = attr.ReplicatedEntityType.ToString()
                    };
                }
            }

            // A second pass builds the reverse map from the descriptions, so both maps share the
            // same description objects.
            foreach (var v in DtoTypeToReplicatedEntityTypeDescriptionMap.Values)
            {
                ReplicatedEntityTypeToEntityTypeDecriptionMap[v.ReplicatedEntityType] = v;
            }
        }

        public static IEnumerable<ReplicatedEntityTypeDescription> GetReplicatedEntityTypeDescriptions()
        {
            // ToArray copies the values into a new array, so callers cannot change the dictionary
            // through it, though the description objects themselves are shared and settable.
            return DtoTypeToReplicatedEntityTypeDescriptionMap.Values.ToArray();
        }

        public static IEnumerable<ReplicatedEntityType> GetReplicatedEntityTypesThatCanFullyValidate()
        {
            // The query is deferred and rereads the map on each enumeration; an entity type
            // appears once for each DTO type whose attribute has CanValidate set.
            return DtoTypeToReplicatedEntityTypeMap.Where(k => k.Value.CanValidate).Select(k => k.Value.ReplicatedEntityType);
        }
    }
}
