namespace Galtefen.Framework.Business.Services
{
    /// <summary>
    /// A manager whose changes are committed or rolled back together.
    /// </summary>
    public interface ITransactionalManager
    {
        void commitChanges();

        void rollbackChanges();
    }
}
