using System;

namespace Fennoro
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            new SweetInit().Start();
        }
    }
}
