using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [Guid("00020846-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface Range
    {
        /// <summary>
        /// RowIndex and ColumnIndex are 1-based; setting a cell sets its value.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object RowIndex, [In][MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(0)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [DispId(0)]
            set;
        }

        /// <summary>
        /// A number comes as double, text as string, an empty cell as null.
        /// </summary>
        [DispId(1388)]
        object Value2
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(1388)]
            get;
        }
    }
}
