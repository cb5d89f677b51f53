/*
 * Answer to a server ping, reporting whether the server is up, when its database was last
 * reloaded, and whether an upgrade is required.
 */
using System;
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  [DataContract]
	public class PingResultsDTO{

    [DataMember]
    public bool serverUp { get; set; }

    [DataMember]
    public DateTime databaseReloadTime { get; set; }

    [DataMember]
    public bool upgradeRequired { get; set; }
	}
}
