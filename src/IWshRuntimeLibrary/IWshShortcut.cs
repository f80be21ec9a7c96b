/*
 * Declares the COM interface of a Windows Script Host shortcut object so managed code can read and
 * set its fields and save it. Members are listed in the object's vtable order, with _VtblGap
 * placeholders standing in for the members left out, so moving or removing a declaration would
 * send calls to the wrong slots. Every string crosses as a BSTR. The type is matched to the COM
 * interface by its GUID rather than through a referenced interop assembly.
 */
using System;
using System.Windows.Forms;


using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// TypeIdentifier together with the Guid makes this declaration type-equivalent to any other
    /// declaration of the same interface, which lets it be embedded in this assembly.
    /// </summary>
    [ComImport]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [TypeIdentifier]
    [DefaultMember("FullName")]

    public interface IWshShortcut
    {

        /// <summary>
        /// DispId 0 is the default dispatch member, matching DefaultMember above; FullName has a
        /// getter only.
        /// </summary>
        [DispId(0)]
        string FullName
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Each _VtblGap method holds the vtable slots of the undeclared members that stand between
        /// two declared ones, so calls through this dual interface reach the right methods. The
        /// number after the underscore counts the slots: here the get and set of Arguments.
        /// </summary>
        void _VtblGap1_2();

        [DispId(1001)]
        string Description
        {
            [DispId(1001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Each setter passes the new value inward only, marshaled as a BSTR.
            [DispId(1001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1002)]
        string Hotkey
        {
            [DispId(1002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;

        }


        [DispId(1003)]
        string IconLocation
        {
            [DispId(1003)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;

        }

        // RelativePath, which can only be set
        void _VtblGap2_1();


        [DispId(1005)]
        string TargetPath
        {
            [DispId(1005)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        // WindowStyle
        void _VtblGap3_2();

        [DispId(1007)]
        string WorkingDirectory
        {
            [DispId(1007)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1007)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        // Load
        void _VtblGap4_1();

        /// <summary>
        /// Save writes the shortcut with the properties set above; its DispId 2001 follows the Load
        /// gap.
        /// </summary>
        [DispId(2001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

    }
}
