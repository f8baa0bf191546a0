/*
 * Starts the main form after checking for another running copy of the same executable. Candidates
 * share this process's name and are then matched by comparing their main module path with this
 * assembly's location. When a match is found, the Win32 close message is sent to the window titled
 * "XPad". The search returns null on every path, so Main goes on to run the form either way.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;

namespace SFC30XInput
{
    static class Program
    {
        //窗口显示(1为显示)
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);//最小化窗体
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int showWay);
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]//把窗口放到最前面，激活该窗口
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);
        private const int SW_SHOWNORMAL = 1;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process current = Process.GetCurrentProcess();
            Process instance = RunningInstance();
            if (instance == null)
            {
                // The form's constructor gets this process id as a decimal string.
                Application.Run(new Form1(current.Id.ToString()));
            }
            else
            {
                HandleRunningInstance(instance);
            }
        }
        private static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // Only processes with the same name are candidates; the current one is skipped by id
            // below.
            Process[] Processes = Process.GetProcessesByName(current.ProcessName);

            //Loop through the running processes in with the same name
            foreach (Process process in Processes)
            {
                //Ignore the current process
                if (process.Id != current.Id)
                {
                    // Forward slashes become backslashes so the assembly location can match the
                    // module file name exactly.
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                      

                        //如果有报错，可以先找到句柄，然后查看下类名设置为如下类名
                        IntPtr ptr = FindWindow(null, "XPad");
                        // 0x0010 is the Win32 close message, aimed at the window found by its
                        // "XPad" title rather than by the matched process.
                        SendMessage(ptr, 0X0010, IntPtr.Zero, "EXIT");



                        return null;
                    }
                }
            }

            //No other instance was found, return null.
            return null;
        }

        /// <summary>
        /// Maximizes the other process's main window (show command 3), then brings it to the
        /// foreground.
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            //Activate the window
            ShowWindow(instance.MainWindowHandle, 3);
            SetForegroundWindow(instance.MainWindowHandle);
        }
    }
}
