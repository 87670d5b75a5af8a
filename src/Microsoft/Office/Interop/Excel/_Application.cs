/*
 * Embedded interop declaration of Excel's application interface, with only Workbooks and Quit;
 * each member binds to Excel by its DispId, so those numbers must match Excel's.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface _Application
    {
        [DispId(572)]
        Workbooks Workbooks
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(572)]
            get;
        }

        [DispId(302)]
        void Quit();
    }
}
