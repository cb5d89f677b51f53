/*
 * Lets a hosted service report its name and whether it is running.
 */
namespace Galtefen.JSMS.Business.Interfaces.Services.v11
{
    public interface IHostedServiceInterface
    {
        string GetServiceName();

        bool IsRunning();
    }
}
