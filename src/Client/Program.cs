/*
 * Starts the client's WinForms message loop on an STA thread with the main form. It also holds the
 * shared settings: the program name, the serveraddr.txt path beside the executable, and the UDP
 * port that announcements arrive on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClientUI;

namespace Client
{
    public static class Program
    {
        public static string programName = "clfplatform";
        public static string serveraddrPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "serveraddr.txt");
        public static int broadCastPort = 9300;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ClientMainForm());
        }
    }
}
