/*
 * Declares the only member of Excel's COM workbook collection used here, Open, which loads a file
 * and returns its Workbook. The GUID and TypeIdentifier let this local declaration stand in for
 * the Excel interface type.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [DefaultMember("_Default")]
    [ComImport]
    public interface Workbooks : System.Collections.IEnumerable
    {
        /// <summary>
        /// LCIDConversion(15) puts the locale ID after all fifteen managed parameters, Filename
        /// through CorruptLoad. Only Filename is required; the rest are optional VARIANT arguments.
        /// </summary>
        [LCIDConversion(15)]
        [DispId(1923)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Open([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Origin, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Delimiter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Editable, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Notify, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Converter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
    }

}
