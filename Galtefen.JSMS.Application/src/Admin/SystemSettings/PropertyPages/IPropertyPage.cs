namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages
{
    /// <summary>
    /// A settings page shown by SystemSettingsForm: it is asked before it is left.
    /// </summary>
    public interface IPropertyPage
    {
        /// <summary>True when the page may be left (its changes kept or dropped); false keeps it.</summary>
        bool CanClose();
    }
}
