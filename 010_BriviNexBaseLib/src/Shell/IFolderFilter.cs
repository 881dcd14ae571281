/*
 * Declares managed views of unmanaged shell interfaces, so .NET code can act as a COM folder
 * filter, hand that filter to a site, and reach a COM memory allocator. Each interface binds to
 * its native counterpart only through its GUID and IUnknown-based layout, so member order must
 * match the native vtable.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;


namespace BriviNex.BaseLib.Shell
{
    /// <summary>
    /// Receives a filter object through SetFilter, which is marshalled as a COM interface pointer.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("c0a651f5-b48b-11d2-b5ed-006097c686f6")]
    [ComVisible(false)]
    public interface IFolderFilterSite
    {
        [PreserveSig]
        int SetFilter([MarshalAs(UnmanagedType.Interface), NotNull] object punk);
    }

  
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("9CC22886-DC8E-11d2-B1D0-00C04F8EEB3E")]
    [ComVisible(false)]
    public interface IFolderFilter
    {
        /// <summary>
        /// PreserveSig keeps the HRESULT as the int return value instead of turning failures into
        /// exceptions, so results are reported by return code. pidlFolder and pidlItem are raw item
        /// ID list pointers passed without marshalling.
        /// </summary>
        [PreserveSig]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        int ShouldShow([MarshalAs(UnmanagedType.Interface), NotNull] object psf, IntPtr pidlFolder,
            IntPtr pidlItem);

        /// <summary>
        /// The flags come back through the out parameter, while the int return carries the HRESULT.
        /// </summary>
        [PreserveSig]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        int GetEnumFlags([MarshalAs(UnmanagedType.Interface), NotNull] object psf, IntPtr pidlFolder,
            IntPtr phwnd, [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms")] out uint pgrfFlags);
    }


    /// <summary>
    /// COM calls these methods by vtable slot, so reordering them would call the wrong native
    /// function.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000002-0000-0000-c000-000000000046")]
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public interface IMalloc
    {
        [PreserveSig]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        IntPtr Alloc(uint cb);

        [PreserveSig]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        IntPtr Realloc(IntPtr pv, uint cb);

        /// <summary>
        /// Memory passed here should come from Alloc or Realloc on this same allocator.
        /// </summary>
        [PreserveSig]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        void Free(IntPtr pv);

        [PreserveSig]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        uint GetSize(IntPtr pv);

        [PreserveSig]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        short DidAlloc(IntPtr pv);

        [PreserveSig]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        void HeapMinimize();
    }
}
