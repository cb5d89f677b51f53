/*
 * Settings for image synchronization: an enable flag, an access key, a secret key and a bucket
 * name.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
  public class ServerCloudConfigDTO
  {
    public bool ImageSyncEnabled { get; set; }
    public string ImageSyncAccessKey { get; set; }
    public string ImageSyncSecretKey { get; set; }
    public string ImageSyncBucketName { get; set; }
  }
}
