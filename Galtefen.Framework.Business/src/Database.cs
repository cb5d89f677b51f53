namespace Galtefen.Framework.Business
{
    /// <summary>
    /// The database an application definition names (IApplication.appDatabase).
    /// </summary>
    public class Database
    {
    }
}
