using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using Microsoft.Win32;
using WindowsFormsApplication3.Properties;

namespace WindowsFormsApplication3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
