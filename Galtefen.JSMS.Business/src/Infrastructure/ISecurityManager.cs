/*
 * Authenticates by credentials or ticket, or opens an AppSession by credentials, ticket or as the
 * system, app-wide unless told otherwise; also reports the current database connection.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Infrastructure
{
    public interface ISecurityManager
    {
        void Initlialize();

        AppSession BeginSessionWithCredentials(string username, string password, bool appWide = true);

        AppSession BeginSessionWithTicket(string ticket, bool appWide = true);

        AppSession BeginSystemSession(bool appWide = true);

        bool AuthenticateWithTicket(string ticket, bool appWide = true);

        bool AuthenticateWithCredentials(string username, string password, string stationName = "unknown", bool appWide = true);

        string CurrentDatabaseConnection();
    }
}
