/*
 * Declares a small subset of the Excel COM enums and interfaces, marked with TypeIdentifier so the
 * runtime treats them as equivalent to the Excel interop types with the same identity. Only the
 * members listed here can be called through these interfaces. Each one reaches the matching Excel
 * member through its Guid and DispId, so those values must not change.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Enum values are passed to Excel as raw integers, so each member must keep its exact number.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
    public enum XlSaveAsAccessMode
    {
        //     Saves the file using an exclusive mode.
        xlExclusive = 3,
        xlNoChange = 1,
        //     Saves the file using shared mode.
        xlShared = 2,
    }

    /// <summary>
    /// Specifies the horizontal alignment of cell contents.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlHAlign")]
    public enum XlHAlign
    {
        /// <summary>
        /// Centers the contents of the objects.
        /// </summary>
        xlHAlignCenter = -4108,

        /// <summary>
        /// Centers contents across selection.
        /// </summary>
        xlHAlignCenterAcrossSelection = 7,

        xlHAlignDistributed = -4117,

        xlHAlignFill = 5,

        xlHAlignGeneral = 1,

        xlHAlignJustify = -4130,

        /// <summary>
        /// Aligns text to the left.
        /// </summary>
        xlHAlignLeft = -4131,

        /// <summary>
        /// Aligns text to the right.
        /// </summary>
        xlHAlignRight = -4152
    }

    /// <summary>
    /// Only Add and Close are declared here. DefaultMember names the default member used for
    /// late-bound access.
    /// </summary>
    [ComImport, DefaultMember("_Default"), TypeIdentifier, Guid("000208DB-0000-0000-C000-000000000046")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// LCIDConversion inserts a locale ID into the underlying COM call at the given parameter
        /// position. Template is optional and may be omitted.
        /// </summary>
        [DispId(181), LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);

        [DispId(277), LCIDConversion(0)]
        void Close();
    }

    /// <summary>
    /// Declared as a pure IDispatch interface, so every call goes through dispatch using the DispId
    /// on the member.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("00020846-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range
    {
        /// <summary>
        /// The two-argument default indexer maps to DispId 0, and both indexes are optional
        /// VARIANTs.
        /// </summary>
        [IndexerName("_Default")]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex] { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(0)] [param: In, Optional, MarshalAs(UnmanagedType.Struct)] set; }

        object HorizontalAlignment { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(136)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(136)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(237)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();

        /// <summary>
        /// Returns another Range, so calls can chain, e.g. range.EntireColumn.AutoFit().
        /// </summary>
        Range EntireColumn { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(246)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, TypeIdentifier, Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        int Count { [DispId(118)] get; }

        /// <summary>
        /// Items come back as plain IDispatch objects and must be cast to the type the caller
        /// needs.
        /// </summary>
        [IndexerName("_Default")]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// All four arguments are optional, and the new item is returned as an untyped IDispatch
        /// object.
        /// </summary>
        [DispId(181), LCIDConversion(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Count, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);
    }
}
