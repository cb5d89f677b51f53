/*
 * Database connection details for a server: type code, location, database name, user and password,
 * each exposed as a data contract member.
 */
using System;
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  [DataContract]
  public class ServerConnectionDataDTO : BaseDTO {
    [DataMember]
    public int dbType { get; set; }
    [DataMember]
    public String dbLocation { get; set; }
    [DataMember]
    public String dbName { get; set; }
    [DataMember]
    public String dbUser { get; set; }
    [DataMember]
    public String dbPassword { get; set; }
  }

}
