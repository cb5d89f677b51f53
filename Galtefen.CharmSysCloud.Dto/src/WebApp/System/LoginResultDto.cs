/*
 * A public class that declares no members and so carries no data.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.System
{
    public class LoginResultDto
    {
    }
}
