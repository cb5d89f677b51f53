/*
 * One member definition of a store group. Every reference is a nullable Id, and nothing here
 * requires any particular one to be set.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class StoreGroupMemberDefinitionDto : DataObjectDto
    {
        public Nullable<int> StoreId { get; set; }

        public Nullable<int> OwnershipGroupId { get; set; }

        public Nullable<int> CountryId { get; set; }

        public Nullable<int> PriceLevelId { get; set; }

        public Nullable<int> CharmVersionId { get; set; }

        public Nullable<int> WholesalerId { get; set; }
    }
}
