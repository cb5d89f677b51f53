/*
 * Holds one option of a product attribute, keyed by both Gid and MasterId; Name stays null until
 * assigned, because the null! only silences the nullable warning.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.Dto.Inventory
{
    public class StoreProductAttributeOptionDto : MemberwiseEquatable<StoreProductAttributeOptionDto>, IIdentifiedByGid, IIdentifiedByMasterId
	{
		public Guid Gid { get; set; }

		public string Name { get; set; } = null!;
		
		public int MasterId { get; set; }
	}
}
