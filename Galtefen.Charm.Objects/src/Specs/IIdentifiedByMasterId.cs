/*
 * Anything keyed by an int MasterId, used beside IIdentifiedByGid on the store DTOs.
 */
namespace Galtefen.Charm.Objects.Specs
{
    public interface IIdentifiedByMasterId
    {
        int MasterId { get; set; }
    }
}
