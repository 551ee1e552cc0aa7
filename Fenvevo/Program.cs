using System;

namespace Fenvevo
{
    /// <summary>
    /// Entry point of the desktop program.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            return 0;
        }
    }
}
