/*
 * Keeps the program to one running copy. Run checks a named system-wide mutex. When another copy
 * already registered it, Run brings that copy's main window forward and returns false instead of
 * showing the form. The mutex is held in a static field, so its name stays registered for as long
 * as this process runs.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using QUAMEDEX.Common;

namespace QS_DMX_Color_Programming_Tool
{
	public class SingleInstance
	{
		[DllImport("user32.dll")]
		private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
		[DllImport("user32.dll")]
		private static extern int SetForegroundWindow(IntPtr hWnd);
		[DllImport("user32.dll")]
		private static extern int IsIconic(IntPtr hWnd);

		private const int SW_RESTORE = 9;
        private static Mutex mutex;

        /// <summary>
        /// Looks through processes with the same name for another one started from the same
        /// executable file that has a main window, and returns IntPtr.Zero if there is none. Any
        /// error is logged, shown and rethrown.
        /// </summary>
        private static IntPtr GetCurrentInstanceWindowHandle()
		{
			try
			{
				IntPtr hWnd = IntPtr.Zero;
				Process process = Process.GetCurrentProcess();
				Process[] processes = Process.GetProcessesByName(process.ProcessName);

				foreach (Process process1 in processes)
				{
					if (process1.Id != process.Id)
						if (process1.MainModule.FileName == process.MainModule.FileName)
							if (process1.MainWindowHandle != IntPtr.Zero)
							{
								hWnd = process1.MainWindowHandle;
								break;
							}
				}

				return hWnd;
			}
			catch (Exception ex)
			{
				cWriteLog.WriteErrorLog("QSDMXER100", ex);
				ShowErrorMessage();
				throw;
			}
		}


        private static void ShowErrorMessage()
        {
            MessageBox.Show("Application encountered error. Please restart the application.", "Application Error");
        }


		private static void SwitchToCurrentInstance()
		{
			IntPtr hWnd = GetCurrentInstanceWindowHandle();
			if (hWnd != IntPtr.Zero)
			{
				//Restore window if minimised
				if (IsIconic(hWnd) != 0)
					ShowWindow(hWnd, SW_RESTORE);

				SetForegroundWindow(hWnd);
			}
		}

		public static bool Run(Form frmMain)
		{
			if (IsAlreadyRunning())
			{
				SwitchToCurrentInstance();

				return (false);
			}

			Application.Run(frmMain);
			return (true);
		}
        public static bool Run()
        {
            if (IsAlreadyRunning())
            {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// The name uses only the assembly's file name under the Global\ prefix, so copies in every
        /// session and folder share it. Ownership is released at once; detection rests on the name
        /// already existing.
        /// </summary>
        private static bool IsAlreadyRunning()
        {
            string filePath = Assembly.GetExecutingAssembly().Location;
            FileSystemInfo fileInfo  = new FileInfo(filePath);

            string fileName = fileInfo.Name;
            bool onlyInstance;
            mutex = new Mutex(true, @"Global\" + fileName, out onlyInstance);

            if (onlyInstance)
            {
                mutex.ReleaseMutex();
            }

            return !onlyInstance;
        }
    }
}
