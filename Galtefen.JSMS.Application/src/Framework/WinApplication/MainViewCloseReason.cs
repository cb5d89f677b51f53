namespace Galtefen.JSMS.Application.Framework.WinApplication
{
    /// <summary>
    /// Why the main window (or the audit window that stands in for it) was closed.
    /// </summary>
    public enum MainViewCloseReason
    {
        Exit,
        Logoff
    }
}
