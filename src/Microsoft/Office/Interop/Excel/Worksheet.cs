/*
 * An embedded interop type for Excel's Worksheet COM interface; all its members come from
 * _Worksheet.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [Guid("000208D8-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface Worksheet : _Worksheet
    {
    }
}
