/*
 * Decides at startup whether the machine counts as Zalbefen from a registry model string, then
 * allows only one GUI instance to run. Main first calls setFromRegistry, which sets the shared
 * static isZalbefen flag, then creates a named mutex and quits if that mutex already existed.
 * Otherwise it shows the main form and keeps the mutex handle open until the form closes.
 */
using System;
using System.Windows.Forms;

using EZPrinterCE;

namespace EZPrinterCE {

	public static class Manufacturer {
		private static string _DRIVER_REGISTRY_REGISTER_SUBKEY = @"SOFTWARE\Zalbefen\BRASATEC\Register";

		/// <summary>
		/// Stays true until setFromRegistry runs, which first clears it and sets it back only for
		/// an unlisted model.
		/// </summary>
		public static bool isZalbefen = true;

		public static void setFromRegistry() {
			isZalbefen = false;

			string machineModeString = @"Click It";
			var m_pMachineRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_DRIVER_REGISTRY_REGISTER_SUBKEY, true);

			if (m_pMachineRegKey != null) {
				if (m_pMachineRegKey.GetValue("ModelType") != null) {
					machineModeString = m_pMachineRegKey.GetValue("ModelType") as string;
				}
				m_pMachineRegKey.Close();
			}

			// A missing key leaves the "Click It" default and sets false. Any other model,
			// including a non-string value read as null, sets isZalbefen true.
			if (machineModeString != @"_SYSS_CrownWorx" &&
				machineModeString != @"_SYSS_FrameWorx" &&
				machineModeString != @"Click It" &&
				machineModeString != @"CrownWorx" &&
				machineModeString != @"FrameWorx") {
				isZalbefen = true;
			}
		}

		public static void updateRegistry(MachineKind_t machineKind) {}
	}

	static class Program {
		const int ERROR_ALREADY_EXISTS = 183;

		[System.Runtime.InteropServices.DllImport("CoreDll.dll")]
		static extern int CreateMutex(int security, bool initialOwner, string name);

		[System.Runtime.InteropServices.DllImport("CoreDll.dll")]
		static extern int GetLastError();

		[System.Runtime.InteropServices.DllImport("CoreDll.dll")]
		static extern bool CloseHandle(int handle);

		static readonly Logger Log = Logger.GetLogger();

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main() {
			Manufacturer.setFromRegistry();

			var lastError = GetLastError();
			// CreateMutex returns a handle even when the named mutex already exists, so only the
			// GetLastError value read next tells a second instance apart.
			var process = CreateMutex(0, false, @"Global\Click_It_GUI_Process_Mutex");
			lastError = GetLastError();
			if (lastError == ERROR_ALREADY_EXISTS) {
				CloseHandle(process);
				Log.Warn(@"Click-It GUI already running... terminating this instance");
				return;
			}
			
			// The mutex handle stays open while the form runs, so any launch in the meantime sees
			// ERROR_ALREADY_EXISTS and exits.
			Application.Run(new EZPrinter_Form());

			CloseHandle(process);
		}
	}
}
