/*
 * Dispatch interface for COM callers: Init plus getting and setting parameters keyed by VtolParam,
 * which DinamicVtolClient.Init reads.
 */
using System;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    /// Summary description for IVtolClient.
    /// </summary>

    [Guid("40f1ea37-0405-485f-8106-3bdd18406ac7")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVtolClient
    {
        void Init();
        void SetParameter(VtolParam parameter, Object valueobj);
        Object GetParameter(VtolParam parameter);
    }
}
