using System;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
    /// <summary>
    /// Adds a lookup value from the text the user typed, whatever the lookup's type.
    /// </summary>
    public interface ILookupQuickAddManager
    {
        bool isValueUnique(string description);

        Object addValue(string description);
    }
}
