/*
 * Exposes two read-only inventory task settings: a flag and a count of oldest items.
 */
using System;
using Galtefen.Charm.Common;

namespace Galtefen.JSMS.Business.Model
{
    public interface IInventoryTaskSettings
    {
        Boolean IncludeOldestOnEmptyDaily { get; }

        int NumOldestToInclude { get; }
    }
}
