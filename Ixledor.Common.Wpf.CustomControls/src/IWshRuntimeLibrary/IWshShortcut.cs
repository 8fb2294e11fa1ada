/*
 * COM interop declaration of the Windows Script Host shortcut interface, bound by its GUID and
 * declared as a type identifier. It exposes only FullName and a read-write TargetPath.
 */
namespace IWshRuntimeLibrary
{
    [System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Reflection.DefaultMember("FullName")]
    [System.Runtime.InteropServices.ComImport]
    public interface IWshShortcut
    {
        [System.Runtime.InteropServices.DispId(0)]
        string FullName { [System.Runtime.InteropServices.DispId(0), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get; }
        /// <summary>
        /// Holds the vtable positions of nine members that are not declared here, so TargetPath
        /// maps to its true slot; it must stay in place and is not meant to be called.
        /// </summary>
        void _VtblGap1_9();
        /// <summary>
        /// DispId 1005 identifies TargetPath for late-bound calls, and the value crosses as a BSTR
        /// in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1005)]
        string TargetPath {
            [System.Runtime.InteropServices.DispId(1005), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1005), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
