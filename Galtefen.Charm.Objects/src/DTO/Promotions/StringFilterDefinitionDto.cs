/*
 * Holds one string filter as a filter type and a filter string, with equality and hashing over
 * exactly those two values.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Filters;

namespace Galtefen.Charm.Objects.DTO.Promotions
{    
    public class StringFilterDefinitionDto : MemberwiseEquatable<StringFilterDefinitionDto>, IStringFilterDefinition
    {
        public FilterTypes Type { get; set; }

        public string FilterString { get; set; }

        public override int GetHashCode()
        {

            return new
            {
                Type,
                FilterString
            }.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is StringFilterDefinitionDto that))
                return false;

            // String != compares text by value, so two null strings match, while null never
            // matches an empty string.
            if (that.Type != Type || that.FilterString != FilterString)
                return false;

            return true;
        }
    }
}
