/*
 * Declares managed views of the Windows Firewall COM API. The enums cover a rule's action, IP
 * protocol and direction. The interfaces cover the firewall policy, its rule collection and a
 * single rule. Control passes through COM: the policy's Rules property gives the collection, a
 * rule object is filled in through its properties, and Add hands that rule to the collection. Each
 * member carries a dispatch ID that must match the library's own. The TypeIdentifier attributes
 * let these types stand in for the library's types, matched by GUID and name.
 */
namespace NetFwTypeLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values cross to COM as ints. MAX is not an action; it only marks the end of the range.
    /// </summary>
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_ACTION_")]
    public enum NET_FW_ACTION_ : int
    {
        NET_FW_ACTION_BLOCK = 0,
        NET_FW_ACTION_ALLOW = 1,
        NET_FW_ACTION_MAX = 2,
    }

    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
    public enum NET_FW_IP_PROTOCOL_ : int
    {
        /// <summary>
        /// TCP 6 and UDP 17 are the standard IANA protocol numbers. ANY uses 256, which lies above
        /// the 0–255 range of real protocol numbers, so it cannot clash with one.
        /// </summary>
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 17,
        NET_FW_IP_PROTOCOL_ANY = 256,
    }

    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_RULE_DIRECTION_")]
    public enum NET_FW_RULE_DIRECTION_ : int
    {
        /// <summary>
        /// Numbering starts at 1, not 0, and MAX only marks the end of the range.
        /// </summary>
        NET_FW_RULE_DIR_IN = 1,
        NET_FW_RULE_DIR_OUT = 2,
        NET_FW_RULE_DIR_MAX = 3,
    }

    /// <summary>
    /// No managed code runs behind these members; InternalCall routes every call to the COM object.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("98325047-C671-4174-8D81-DEFCD3F03186")]
    public interface INetFwPolicy2
    {
        /// <summary>
        /// The getter returns the rule collection, marshalled as a COM interface pointer.
        /// </summary>
        [DispId(7)]
        INetFwRules Rules
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Because the collection is IEnumerable, existing rules can be walked with foreach.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009")]
    public interface INetFwRules : IEnumerable
    {
        /// <summary>
        /// The rule is passed to the collection as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] INetFwRule rule);
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2")]
    public interface INetFwRule
    {
        /// <summary>
        /// String properties are marshalled as COM BSTRs in both directions.
        /// </summary>
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(2)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Protocol is a plain int, so an enum value must be cast before it is assigned. For
        /// example, (int)NET_FW_IP_PROTOCOL_TCP gives 6.
        /// </summary>
        [DispId(5)]
        int Protocol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
            set;
        }

        /// <summary>
        /// Ports are set as text, not as a number.
        /// </summary>
        [DispId(6)]
        string LocalPorts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        NET_FW_RULE_DIRECTION_ Direction
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In]
            set;
        }

        [DispId(13)]
        string InterfaceTypes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(14)]
        bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [param: In]
            set;
        }

        /// <summary>
        /// Profiles is a plain int; in the firewall API it holds a bit mask of profile flags.
        /// </summary>
        [DispId(16)]
        int Profiles
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            [param: In]
            set;
        }

        /// <summary>
        /// The getter and setter use the NET_FW_ACTION_ enum directly, so no cast is needed here,
        /// unlike for Protocol.
        /// </summary>
        [DispId(18)]
        NET_FW_ACTION_ Action
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            [param: In]
            set;
        }
    }
}
