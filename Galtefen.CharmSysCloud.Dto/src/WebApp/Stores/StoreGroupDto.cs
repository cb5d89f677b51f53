/*
 * A named store group holding its member definitions and its stores. The constructor starts both
 * as empty lists so they can be enumerated before they are filled.
 */
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class StoreGroupDto : DataObjectDto
    {
        public string Description { get; set; }
        public string Name { get; set; }

        public IEnumerable<StoreGroupMemberDefinitionDto> StoreGroupMemberDefinitions { get; set; }

        public IEnumerable<StoreDto> Stores { get; set; }

        public StoreGroupDto()
        {
            this.StoreGroupMemberDefinitions = new List<StoreGroupMemberDefinitionDto>();
            this.Stores = new List<StoreDto>();
        }
    }
}
