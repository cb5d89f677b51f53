namespace Galtefen.Framework.Business.Services
{
    /// <summary>
    /// Answers whether the session's user, or a given user, may run a secured function.
    /// </summary>
    public interface ISecurityAccessManager
    {
        bool secCheck(Model.Security.SecFunctionDef function);

        bool SecCheckForUser(Model.Security.SecFunctionDef function, User user);
    }
}
