using System;

namespace Galtefen.JSMS.Business.Model.Base
{
    /// <summary>
    /// An entity the store sends to the cloud through replication v3 as its Charm object.
    /// </summary>
    public interface IRepV3EntityReplicatedToSlave
    {
        object AsCharmObject();
    }

    /// <summary>
    /// A root entity of replication v3, whose Charm object is of type T.
    /// </summary>
    public interface IRepV3RootEntityReplicatedToSlave<out T> : IRepV3EntityReplicatedToSlave
    {
        new T AsCharmObject();
    }

    /// <summary>
    /// An entity synchronised to CouchDB under its gid.
    /// </summary>
    public interface ICouchReplicatedByGid
    {
        Guid gid { get; set; }
    }

    /// <summary>
    /// An entity synchronised to CouchDB under its database id.
    /// </summary>
    public interface ICouchReplicatedByDbId
    {
        int id { get; }
    }

    /// <summary>
    /// An entity the cloud may manage, matched to the cloud's entity by gid, else by name.
    /// </summary>
    public interface ICloudManagedEntityMatchedByName<in TDto>
    {
        Guid Gid { get; set; }
        string Name { get; set; }
        bool IsCloudManaged { get; set; }
        DateTime? CloudRevTime { get; set; }
        void UpdateFromCloudEntityDto(TDto dto);
    }

    /// <summary>
    /// A lookup value (address type, city, prefix ...) described by its text.
    /// </summary>
    public interface ILookup
    {
        string description { get; set; }
    }
}
