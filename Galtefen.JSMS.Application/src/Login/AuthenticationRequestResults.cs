namespace Galtefen.JSMS.Application.Login
{
    /// <summary>
    /// What the user did on the login form.
    /// </summary>
    public enum AuthenticationRequestAction
    {
        Cancelled,
        RequestedChangeDB,
        Upgrade,
        UserAuthenticated
    }

    /// <summary>
    /// The outcome of the login form. Until the user does something it reads Cancelled, so closing
    /// the form ends the application.
    /// </summary>
    public class AuthenticationRequestResults
    {
        public AuthenticationRequestAction loginResult { get; set; } = AuthenticationRequestAction.Cancelled;
    }
}
