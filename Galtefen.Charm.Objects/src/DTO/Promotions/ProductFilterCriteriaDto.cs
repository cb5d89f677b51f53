/*
 * Holds a named product filter criteria set with include and exclude lists of filter definitions,
 * an AllMustMatch flag, a criteria type and a simple filter string. The lists are also exposed to
 * IProductFilterCriteria as enumerables of the interface. Equality looks only at AllMustMatch and
 * the two lists, compared through ContainSameItems. As a result, Name, Gid, Type and
 * SimpleFilterCriteria do not affect Equals or GetHashCode.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Helpers;
using Galtefen.Charm.Objects.Specs.Store.Filters;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    public class ProductFilterCriteriaDto : MemberwiseEquatable<ProductFilterCriteriaDto>, IProductFilterCriteria
    {

        
        #region CloudManagedEntity Properties

        public string Name { get; set; }

        public Guid Gid { get; set; }

        #endregion

        #region IProductFilterCriteria Properties and Methods

        /// <summary>
        /// Starts as an empty list, so a new instance has no include filters rather than null until
        /// a setter assigns one.
        /// </summary>
        private IList<ProductFilterDefinitionDto> _includeFilters = new List<ProductFilterDefinitionDto>();

        public IList<ProductFilterDefinitionDto> IncludeFilters { get => _includeFilters; set => _includeFilters = value; }

        private IList<ProductFilterDefinitionDto> _excludeFilters = new List<ProductFilterDefinitionDto>();

        public IList<ProductFilterDefinitionDto> ExcludeFilters { get => _excludeFilters; set => _excludeFilters = value; }

        public bool AllMustMatch { get; set; }

        public ProductFilterCriteriaType Type { get; set; }

        public string SimpleFilterCriteria { get; set; }

        /// <summary>
        /// These explicit members return the same list objects typed as IEnumerable of the
        /// interface, which compiles because IEnumerable is covariant.
        /// </summary>
        IEnumerable<IProductFilterDefinition> IProductFilterCriteria.IncludeFilters => IncludeFilters;
        IEnumerable<IProductFilterDefinition> IProductFilterCriteria.ExcludeFilters => ExcludeFilters;
        

        public override int GetHashCode()
        {
            // This hashes the list counts, not the references, so criteria that Equals finds equal
            // hash alike even with different list instances.
            return new {
                AllMustMatch,
                IncludeFilters = IncludeFilters?.Count,
                ExcludeFilters = ExcludeFilters?.Count,
            }.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ProductFilterCriteriaDto that))
                return false;

            if (!(that.AllMustMatch == AllMustMatch))
                return false;

            if (!IncludeFilters.ContainSameItems(that.IncludeFilters))
                return false;

            if (!ExcludeFilters.ContainSameItems(that.ExcludeFilters))
                return false;

            return true;
        }
        #endregion

     
    }
}
