/*
 * Declares the workbook members used here: closing, saving and getting the sheet collection, each
 * called by its dispatch ID.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface _Workbook
    {
        /// <summary>
        /// The locale ID goes at index 3, after the three optional VARIANT arguments; for Save,
        /// index 0 makes it the only argument.
        /// </summary>
        [LCIDConversion(3)]
        [DispId(277)]
        void Close([In, Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

        [LCIDConversion(0)]
        [DispId(283)]
        void Save();

        [DispId(485)]
        Sheets Sheets
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(485)]
            get;
        }
    }
}
