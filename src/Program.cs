using System;
using System.Windows.Forms;

namespace SolveLia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
