using System;

namespace XlsModifier
{
    static class Program
    {
        /// <summary>
        /// Form1 has no controls: Calculate asks for the two files and converts.
        /// </summary>
        [STAThread]
        static void Main()
        {
            new Form1().Calculate();
        }
    }
}
