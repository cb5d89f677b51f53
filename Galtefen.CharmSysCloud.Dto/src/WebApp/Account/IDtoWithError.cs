/*
 * Lets any message expose an error flag together with its message text.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public interface IDtoWithError
    {
        bool Errored { get; set; }
        string ErrorMessage { get; set; }
    }
}
