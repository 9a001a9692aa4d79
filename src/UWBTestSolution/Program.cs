/*
 * Starts the Windows Forms main window. A first argument of -console gives the process a console
 * first and tells MainForm to use it. When the window closes, the console is released and an Enter
 * keystroke is sent.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using TorvoRix;

namespace UWBTestSolution
{
    static class Program
    {
        [DllImport("kernel32.dll")]
        private static extern bool AllocConsole();


        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);
        [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true)]
        static extern bool FreeConsole();

        /// <summary>
        /// 해당 응용 프로그램의 기본 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool isConsole = false;
            if (args.Length > 0 && args[0] == "-console")
            {
                isConsole = true;
                // An argument of -1 attaches to the console of the parent process; a new console
                // is allocated only when attaching fails.
                if (!AttachConsole(-1))
                {
                    AllocConsole();
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(isConsole));

            if (isConsole)
            {
                FreeConsole();

                System.Windows.Forms.SendKeys.SendWait("{Enter}");

            }
        }
    }
}
