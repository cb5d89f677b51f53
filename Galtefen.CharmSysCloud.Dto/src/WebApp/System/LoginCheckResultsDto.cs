/*
 * A class with no members and no access modifier, so it is internal to this assembly.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.System
{
    class LoginCheckResultsDto
    {

    }
}
