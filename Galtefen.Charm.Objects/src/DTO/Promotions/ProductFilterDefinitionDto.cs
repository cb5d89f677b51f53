/*
 * Pairs a vendor filter and a style-number filter, each a string filter definition, and bases
 * equality and hashing on those two alone. Both start as fresh StringFilterDefinitionDto
 * instances, so a new definition holds no null filters until a setter assigns one.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Filters;

namespace Galtefen.Charm.Objects.DTO.Promotions
{

    public class ProductFilterDefinitionDto : MemberwiseEquatable<ProductFilterDefinitionDto>, IProductFilterDefinition
    {
        #region IProductFilterDefinition Properties
        
        private IStringFilterDefinition _vendorFilter = new StringFilterDefinitionDto();
        public IStringFilterDefinition VendorFilter { get => _vendorFilter; set => _vendorFilter = value; }

        private IStringFilterDefinition _styleNumberFilter = new StringFilterDefinitionDto();
        public IStringFilterDefinition StyleNumberFilter { get => _styleNumberFilter; set => _styleNumberFilter = value; }
		#endregion


        public override int GetHashCode()
        {

            return new
            {
                VendorFilter,
                StyleNumberFilter,
            }.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ProductFilterDefinitionDto that))
                return false;

            // Equals is called on the other object's filter, so that filter's own Equals decides
            // the match, and its hash comes from each filter's GetHashCode.
            if (!that.VendorFilter.Equals(VendorFilter))
                return false;

            if (!that.StyleNumberFilter.Equals(StyleNumberFilter))
                return false;
            
            return true;
        }
    }
}
