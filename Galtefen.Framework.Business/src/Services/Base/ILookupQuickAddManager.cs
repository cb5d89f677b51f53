namespace Galtefen.Framework.Business.Services.Base
{
    /// <summary>
    /// Adds a lookup value by its description.
    /// </summary>
    public interface ILookupQuickAddManager
    {
        bool isValueUnique(string description);

        object addValue(string description);
    }
}
