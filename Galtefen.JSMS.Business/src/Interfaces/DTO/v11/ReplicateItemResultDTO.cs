/*
 * Per-item result of a replication, keyed by gid, with an errored flag and error_msg; all three
 * members are data contract members.
 */
using System;
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  [DataContract]
  public class ReplicateItemResultDTO {
    [DataMember]
    public Guid gid {get;set;}

    [DataMember]
    public bool errored { get; set; }

    [DataMember]
    public string error_msg { get; set; }
  }
}
