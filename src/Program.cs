using System;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace _solleTiaLauncher
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(args));
        }

        public static bool IsAdministrator()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Environment.OSVersion reports 6.2 on Windows 10 without a manifest, so the product name
        /// is read from the registry. Off Windows the value is missing and the result is false.
        /// </summary>
        public static bool IsWindows10()
        {
            object objName = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", null);
            return objName != null && objName.ToString().StartsWith("Windows 10");
        }
    }
}
