using DevExpress.Xpo;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// What the settings providers, the security access manager and the saving delegates need of
    /// an application session.
    /// </summary>
    public interface IAppSession
    {
        User user { get; }

        int stationId { get; }

        UnitOfWork BeginUnitOfWork();
    }
}
