/*
 * Holds a service user and its password as two strings.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
  public class ServerCharmSysCloudConfigDTO
  {
    public string ServiceUser { get; set; }
    public string ServiceUserPassword { get; set; }
  }
}
