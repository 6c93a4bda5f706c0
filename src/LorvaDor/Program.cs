using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace LorvaDor
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            applySettings();
            if (App.login())
                Application.Run(new MainForm());
        }

        /// <summary>
        /// Puts the FTP settings of the settings file into App and creates App.DataPath if missing.
        /// </summary>
        public static void applySettings()
        {
            App.FtpRoot = ConfigurationManager.AppSettings["FtpRoot"];
            App.FtpUser = ConfigurationManager.AppSettings["FtpUser"];
            App.FtpPassword = ConfigurationManager.AppSettings["FtpPassword"];
            Directory.CreateDirectory(App.DataPath);
        }
    }
}
