/*
 * Starts the GUI. It sets the running flag, gets the logger, and loads the manufacturer setting
 * and the resource manager. It then uses a named mutex to allow a single instance before running
 * the main form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EZPrinterCE {
  static class Program {
    // Avoid running multiple instances

    [DllImport("CoreDll.dll")]
    private static extern int CreateMutex(int security, bool initialOwner, string name);

    [DllImport("CoreDll.dll")]
    private static extern int GetLastError();

    [DllImport("CoreDll.dll")]
    private static extern bool CloseHandle(int handle);

    private static Logger Log;

    private const int ERROR_ALREADY_EXISTS = 183;

    [MTAThread]
    static void Main() {
      DesignMode.IsApplicationRunning = true;
      // Get the single logger instance
      Log = Logger.GetLogger();

      Manufacturer.setFromRegistry();

      brasatecResources.setManager();

      int err = GetLastError();
      // CreateMutex still returns a handle when the name already exists. GetLastError called right
      // after it reports ERROR_ALREADY_EXISTS (183), and that handle is closed before exiting.
      int hWnd = CreateMutex(0, false, @"Global\Click_It_GUI_Process_Mutex");
      err = GetLastError();
      if(err == ERROR_ALREADY_EXISTS)  // Process is already running, skip this instance
        {
        CloseHandle(hWnd);
        Log.Warn("GUI already running... terminating this instance");
        return;
        }

      Application.Run(new EZPrinter_Form());
      // The mutex handle is held for as long as the main form runs, which blocks other instances
      // during that time.
      CloseHandle(hWnd);
      }
    }
  }
