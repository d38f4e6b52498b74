/*
 * COM interop declarations for the Windows Firewall manager API. They let managed code go from the
 * firewall manager to its local policy, then the current profile, then that profile's collection
 * of globally open ports. Entries in that collection can be enumerated, read and edited, and new
 * entries added. Each interface carries the GUID of its COM counterpart, and each member the
 * dispatch id it is called through, so both must match the firewall type library. TypeIdentifier
 * marks these as local type declarations that the runtime treats as equivalent to the library's
 * own types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
    public enum NET_FW_IP_PROTOCOL_
    {
        /// <summary>
        /// TCP and UDP use their IP protocol numbers, 6 and 17; 256 lies outside that numbering and
        /// is the any-protocol value.
        /// </summary>
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 17,
        NET_FW_IP_PROTOCOL_ANY = 256
    }
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_SCOPE_")]
    public enum NET_FW_SCOPE_
    {
        /// <summary>
        /// Members without explicit values count up from 0, so ALL is 0, LOCAL_SUBNET 1, CUSTOM 2
        /// and MAX 3.
        /// </summary>
        NET_FW_SCOPE_ALL,
        NET_FW_SCOPE_LOCAL_SUBNET,
        NET_FW_SCOPE_CUSTOM,
        NET_FW_SCOPE_MAX
    }
    /// <summary>
    /// Entry point of the chain; LocalPolicy leads to the profile and its port list.
    /// </summary>
    [TypeIdentifier]
    [ComImport]
    [Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
    public interface INetFwMgr
    {
        [DispId(1)]
        INetFwPolicy LocalPolicy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// A single open-port entry whose name, protocol, port number, scope and enabled flag can all
    /// be read and written.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("E0483BA0-47FF-4D9C-A6D6-7741D0B195F7")]
    public interface INetFwOpenPort
    {
        [DispId(1)]
        string Name
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        NET_FW_IP_PROTOCOL_ Protocol
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(4)]
        int Port
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(5)]
        NET_FW_SCOPE_ Scope
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(7)]
        bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(7)]
            set;
        }
    }
    /// <summary>
    /// Collection of open ports. Add registers an entry, and enumeration uses the standard COM
    /// new-enum dispatch id -4; the custom marshaler turns the COM enumerator into an IEnumerator
    /// so foreach works on it.
    /// </summary>
    [TypeIdentifier]
    [ComImport]
    [Guid("C0E9D7FA-E07E-430A-B19A-090CE82D92E2")]
    public interface INetFwOpenPorts : IEnumerable
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] INetFwOpenPort Port);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    [Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC")]
    [TypeIdentifier]
    [ComImport]
    public interface INetFwPolicy
    {
        [DispId(1)]
        INetFwProfile CurrentProfile
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// GloballyOpenPorts is the collection of ports open for all programs under this profile.
    /// </summary>
    [Guid("174A0DDA-E9F9-449D-993B-21AB667CA456")]
    [TypeIdentifier]
    [ComImport]
    public interface INetFwProfile
    {
        [DispId(8)]
        INetFwOpenPorts GloballyOpenPorts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
