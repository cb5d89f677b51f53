/*
 * Device and client details sent when a mobile session starts.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class SessionStartMDto
    {
        public string DeviceName { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceOSVersion { get; set; }
        public string ClientVersion { get; set; }
    }
}
