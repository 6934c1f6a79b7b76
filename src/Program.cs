/*
 * Hands a launch argument to an already running player window when one exists; otherwise it starts
 * the form with that argument. The string is sent through SendMessage in a CopyDataStruct, and the
 * new process then exits.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace OwOMusicPlayer
{
    static class Program
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, ref CopyDataStruct lParam);
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string customMessage = string.Empty;
            if (args.Length > 0)
            {
                customMessage = args[0];

                Process[] processes = Process.GetProcessesByName("OwOMusicPlayer");
                foreach(Process p in processes)
                    {
                    if (p.MainWindowHandle != IntPtr.Zero)
                    {
                        CopyDataStruct dS;
                        dS.dwData = IntPtr.Zero;
                        // The byte count includes the terminating null, so a 10-character path
                        // with 2-byte characters gives 22.
                        dS.cbData = (customMessage.Length + 1) * Marshal.SystemDefaultCharSize;
                        dS.lpData = Marshal.StringToHGlobalAuto(customMessage);
                        SendMessage(p.MainWindowHandle, 0x004A, 0, ref dS);
                        Thread.Sleep(1500);
                        // Only the first process that has a window receives the message.
                        return;
                    }

                }
                  

            }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Reached when there are no arguments or no window was found; with no arguments the
            // form gets an empty string.
            Application.Run(new Form1(customMessage));
        }

       
    }
}
