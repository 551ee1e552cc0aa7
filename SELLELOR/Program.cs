using System;

namespace SELLELOR
{
    /// <summary>
    /// Entry point of the SELLELOR window program.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
        }
    }
}
