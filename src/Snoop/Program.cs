using System;
using System.Windows.Forms;

namespace snoop
{
    static class Program
    {
        /// <summary>
        /// WinForms and the file dialogs opened later need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();
            Application.Run(new main_snoop());
        }
    }
}
