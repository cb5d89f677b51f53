namespace Galtefen.Framework.Business.Model.Common
{
    /// <summary>
    /// A lookup value that LookupQuickAddManager can add by its description.
    /// </summary>
    public interface ILookup
    {
        string description { get; set; }
    }
}
