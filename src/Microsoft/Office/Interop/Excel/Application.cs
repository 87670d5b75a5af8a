using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// CoClass lets "new Application()" create ApplicationClass: under Mono there is no COM, so that
    /// is the stand-in in stubs/.
    /// </summary>
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [CoClass(typeof(ApplicationClass))]
    [ComImport]
    public interface Application : _Application
    {
    }
}
