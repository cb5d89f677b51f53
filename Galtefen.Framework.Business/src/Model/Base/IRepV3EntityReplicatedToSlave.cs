namespace Galtefen.Framework.Business.Model.Base
{
    /// <summary>
    /// An entity that replication sends to the slave stores as its Charm DTO.
    /// </summary>
    public interface IRepV3EntityReplicatedToSlave
    {
        object AsCharmObject();
    }
}
