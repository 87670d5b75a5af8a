/*
 * Declares the part of Excel's COM sheet collection used here: the sheet count and the default
 * indexer, both called by dispatch ID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [Guid("000208D7-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface Sheets : System.Collections.IEnumerable
    {
        [DispId(118)]
        int Count
        {
            [DispId(118)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this the default member; Index is passed as a VARIANT and the sheet is
        /// returned as an IDispatch object.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0)]
            get;
        }
    }
}
