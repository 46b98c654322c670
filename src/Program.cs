using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Automation;
using System.Windows.Forms;

namespace ReAlchemy
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only one instance may run. A second launch puts focus on the running instance's main
            // window and exits.
            Process[] procs = Process.GetProcessesByName(
                Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location));
            if (procs.Length > 1)
            {
                foreach (var proc in procs)
                {
                    if (proc.Id != Process.GetCurrentProcess().Id)
                    {
                        // A process without a main window yet has a zero handle, which FromHandle
                        // refuses, so it gives no element and the null check skips the focus call.
                        AutomationElement element = proc.MainWindowHandle == IntPtr.Zero ? null : AutomationElement.FromHandle(proc.MainWindowHandle);
                        element?.SetFocus();
                        return;
                    }
                }
            }
            // The -replacedb switch copies the database and exits without showing any window.
            if (args.Length > 0 && args[0].Trim().ToLower() == "-replacedb")
            {
                MainDB.CopyDB(true);
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
        }
    }
}
