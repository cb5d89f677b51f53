/*
 * Customer policy states: NotShown is the default 0, higher values up to OptedIn, and OptedOut
 * negative.
 */
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Policies
{
    public enum CustomerPolicyState
    {
        NotShown = 0,
        ShowRequested = 5,
        Shown = 10,
        OptedIn = 100,
        OptedOut = -100
    }
}
