using System;
using System.Windows.Forms;


namespace IxteFen
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The instance is created before the form starts and is not used again here.
            new ConnectionHandler();

            Application.EnableVisualStyles();
            // Must run before any window is created, otherwise WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
