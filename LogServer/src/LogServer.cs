/*
 * Runs a logging service that receives datagrams on a fixed UDP endpoint and appends their text to
 * a rotating set of log files, copying audit records into a separate rotating CSV file as well.
 * The constructor reads settings from the registry, logs its own start and launches a background
 * thread in LogHandler. That thread decodes each datagram's first byte as a LogCommands value and
 * passes the message to WriteLine or WriteAuditRecord, or calls LoadConfig or Dispose. WriteLine
 * and WriteAuditRecord open their files lazily, flush after every line and call NextLog or
 * NextAuditLog once the file grows past its size limit. Those methods advance a wrapping file
 * number, persist it to the registry and delete the next file so it starts empty, with one mutex
 * serializing registry access and rotation.
 */
#region Using Directives

using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;

#endregion

namespace LogServer
{
	class LogServer : IDisposable
	{
		private const string LoggerSubKey = @"SOFTWARE\Zalbefen\BRASATEC\Logger";
		private const string RegisterSubKey = @"SOFTWARE\Zalbefen\BRASATEC\Register";

		/// <summary>
		/// Program.cs sends to its own Port constant with the same value, so the two must change
		/// together.
		/// </summary>
		private static readonly int Port = 61453;
		/// <summary>
		/// Milliseconds passed to every WaitOne; when the wait times out, the guarded work (config
		/// reload, rotation, identity lines) is skipped without any error.
		/// </summary>
		private static readonly int MutexTimeout = 10000; // 10 seconds

		/// <summary>
		/// Compared by Special with the caller's key; Specl entries are written only on an exact
		/// match while SpecialEnable is nonzero.
		/// </summary>
		private string m_specialKey = "";
		/// <summary>
		/// Guards registry reads and writes and the switch to a new file. A System.Threading.Mutex
		/// can be re-acquired by the thread already holding it, which matters when WriteLine inside
		/// LogId calls NextLog.
		/// </summary>
		private System.Threading.Mutex m_mutex;

		private Thread m_logThread;
		/// <summary>
		/// Read by the LogHandler loop only between datagrams, so clearing it takes effect after
		/// the current Receive returns.
		/// </summary>
		private bool m_running;
		/// <summary>
		/// Threshold used by Log; keeps its previous value, initially All (0), when the registry
		/// Level string matches none of the handled names.
		/// </summary>
		private LoggerLevel m_loggingLevel;
		private bool m_includeIds;
		private bool m_doSpecial;
		private bool m_doWriteConsole;
		private string m_fileName = "";
		private string m_workingFileName = "";
		/// <summary>
		/// Byte size beyond which WriteLine rotates to the next main log file.
		/// </summary>
		private uint m_maxFileSize;
		private uint m_maxLogFiles;
		/// <summary>
		/// One-based index into the ring of m_maxLogFiles files, persisted so a restart continues
		/// with the same working file.
		/// </summary>
		private uint m_currentLogNumber;
		/// <summary>
		/// Opened lazily by WriteLine; null after rotation or Dispose.
		/// </summary>
		private System.IO.StreamWriter m_logSW;

		private string m_AuditFileName = "";
		private string m_workingAuditFileName = "";
		private uint m_maxAuditFileSize;
		private uint m_maxAuditLogFiles;
		private uint m_currentAuditLogNumber;
		/// <summary>
		/// Follows the same lifecycle as m_logSW, for the audit CSV file.
		/// </summary>
		private System.IO.StreamWriter m_auditLogSW;

		/// <summary>
		/// Declaration order sets the numeric values Log compares, so Debug through Error are
		/// filtered against the threshold and None (5) silences them all; UI, Servr and Specl sit
		/// above None.
		/// </summary>
		public enum LoggerLevel { All = 0, Debug, Info, Warn, Error, None, UI, Servr, Specl }

		public LogServer()
		{
			// Init
			this.m_logSW = null;

			// Create the mutex to protect the log file.
			this.m_mutex = new System.Threading.Mutex();

			// Config must load before the first write so Info sees the configured threshold and
			// WriteLine opens the configured working file.
			LoadConfig();
			Info("Starting log server");

			// Create thread to pipe incoming data to the log file
			this.m_logThread = new System.Threading.Thread(new System.Threading.ThreadStart(LogHandler));

			// Start the thread
			this.m_running = true;
			// m_running is already true here, so the loop in LogHandler does not exit on its first
			// check.
			this.m_logThread.Start();
		}

		/// <summary>
		/// Runs Dispose if the object is collected without an explicit call.
		/// </summary>
		~LogServer()
		{
			this.Dispose();
		}

		public void Dispose()
		{
			// Logged before the writer is closed so the message reaches the current file.
			this.Debug("LogServer.Dispose");
			this.m_running = false;
			if (this.m_logSW != null)
			{
				this.m_logSW.Close();
				this.m_logSW = null;
			}
		}

		/// <summary>
		/// Returns defaultValue when the name is missing, reading throws, or the value is not a
		/// DWORD. A DWORD is read as int and reinterpreted, so a stored -1 becomes 4294967295.
		/// </summary>
		private uint GetUIntValue(RegistryKey key, string name, uint defaultValue)
		{
			uint result = defaultValue;
			RegistryValueKind kind = 0;
			Object obj = null;

			try
			{
				// GetValueKind throws for a missing name, and the catch below turns that into the
				// default.
				kind = key.GetValueKind(name);

				// only take it if it is a dword as all other data will have already been loaded correctly
				// if we try to load the data again it will crash
				if (kind == RegistryValueKind.DWord)
				{
					obj = key.GetValue(name);
					result = (uint)(int)obj;
				}
			}
			catch (Exception e)
			{
				string errorMsg = e.Message;
			}

			return (result);
		}



		/// <summary>
		/// Reads every setting under the logger key while holding the mutex, creating the key if
		/// absent; entries missing from the registry fall back to the defaults given in each
		/// GetValue call. The result is true on every path that returns.
		/// </summary>
		private bool LoadConfig()
		{
			bool success = true;
			if (this.m_mutex.WaitOne(MutexTimeout, false))
			{
				try
				{
					// NOTE: there is a problem with using CreateSubKey with a lower case key name,
					// the lower case is converted to upper case

					// Open sub-key and read properties
					RegistryKey key = Registry.LocalMachine.CreateSubKey(LoggerSubKey);
					if (key != null)
					{
						this.m_specialKey = key.GetValue("SpecialKey", "") as string;
						String level = key.GetValue("Level", "Info") as string;
						// Only None, Debug, Info, Warn, Error and All are recognised, by exact
						// case-sensitive match; any other string leaves m_loggingLevel unchanged.
						if (LoggerLevel.None.ToString().Equals(level))
						{
							this.m_loggingLevel = LoggerLevel.None;
						}
						else if (LoggerLevel.Debug.ToString().Equals(level))
						{
							this.m_loggingLevel = LoggerLevel.Debug;
						}
						else if (LoggerLevel.Info.ToString().Equals(level))
						{
							this.m_loggingLevel = LoggerLevel.Info;
						}
						else if (LoggerLevel.Warn.ToString().Equals(level))
						{
							this.m_loggingLevel = LoggerLevel.Warn;
						}
						else if (LoggerLevel.Error.ToString().Equals(level))
						{
							this.m_loggingLevel = LoggerLevel.Error;
						}
						else if (LoggerLevel.All.ToString().Equals(level))
						{
							this.m_loggingLevel = LoggerLevel.All;
						}
						// These values are cast straight to int, so a non-DWORD entry throws here
						// and the exception leaves LoadConfig after the finally releases the
						// mutex.
						this.m_includeIds = (((int)key.GetValue("IncludeIds", 0)) == 0) ? false : true;
						this.m_doSpecial = ((int)key.GetValue("SpecialEnable", 0)) == 0 ? false : true;
						this.m_doWriteConsole = ((int)key.GetValue("WriteConsole", 0)) == 0 ? false : true;

						this.m_fileName = key.GetValue("FileName", @"\Hard Disk\System\BRASATECLog") as string;

						// working value is used because we only store 1 log file and copy it if needed
                        this.m_workingFileName = key.GetValue("workingFileName", @"\Hard Disk\System\BRASATECLog_1.txt") as string;

                        // Numbers go through GetUIntValue so a missing or wrongly typed entry
                        // yields the default: 5242880 bytes, five files, starting at file 1.
                        this.m_maxFileSize = GetUIntValue(key, "MaxSize", 5242880);                  // 5MB
                        this.m_maxLogFiles = GetUIntValue(key, "MaxLogFiles", 5);
						this.m_currentLogNumber = GetUIntValue(key, "CurrentLogNumber", 1);

						this.m_AuditFileName = key.GetValue("AuditFileName", @"\Hard Disk\System\BRASATECAuditLog") as string;
						this.m_workingAuditFileName = key.GetValue("workingAuditFileName", @"\Hard Disk\System\BRASATECAuditLog_1.csv") as string;
						// Audit defaults are 524288 bytes per file and two files, starting at file
						// 1.
						this.m_maxAuditFileSize = GetUIntValue(key, "AuditMaxSize", 524288);          // 512 kB
						this.m_maxAuditLogFiles = GetUIntValue(key, "AuditMaxLogFiles", 2);
						this.m_currentAuditLogNumber = GetUIntValue(key, "CurrentAuditLogNumber", 1);

						key.Close();
					}
				}
				finally
				{
					this.m_mutex.ReleaseMutex();
				}
			}
			return (success);
		}

		[DllImport("CoreDll.dll", EntryPoint = "GetCurrentProcessId")]
		private static extern int GetCurrentProcessId();

		[DllImport("CoreDll.dll", EntryPoint = "GetCurrentThreadId")]
		private static extern int GetCurrentThreadId();

		/// <summary>
		/// Writes the text exactly as given, with no timestamp; the standard prefix comes from
		/// WriteLn. Size is checked after the write, so with the default 5242880 limit a line that
		/// brings the file to 5242900 bytes triggers NextLog, and the following write opens the
		/// next file.
		/// </summary>
		private void WriteLine(string text)
		{
			// check log is opened
			if (this.m_logSW == null)
			{
				// A null writer means first use, or a rotation or Dispose closed it.
				this.m_logSW = OpenLog();
			}

			// write a line
			if (this.m_logSW != null)
			{
				this.m_logSW.WriteLine(text);
				// Flushing every line keeps the on-disk length current for LogSize, which reads it
				// from the file system.
				this.m_logSW.Flush();
			}

			// send it to the console too
			if (this.m_doWriteConsole)
			{
                Console.WriteLine(text);
			}

			// check if we need a new log?
			if (this.LogSize() > this.m_maxFileSize)
			{
				this.NextLog();
			}
		}
		
		/// <summary>
		/// Every " Audit " in the text becomes a comma, turning the message into a CSV row (e.g. "A
		/// Audit B" becomes "A,B"); the console still gets the unmodified text.
		/// </summary>
		private void WriteAuditRecord(string text)
		{
			// check log is opened
			if (this.m_auditLogSW == null)
			{
				this.m_auditLogSW = OpenAuditLog();
			}

			// write a line
			if (this.m_auditLogSW != null)
			{
				this.m_auditLogSW.WriteLine(text.Replace(" Audit ", ","));
				this.m_auditLogSW.Flush();
			}

			// send it to the console too
			if (this.m_doWriteConsole)
			{
				Console.WriteLine(text);
			}

			// check if we need a new log?
			if (this.AuditLogSize() > this.m_maxAuditFileSize)
			{
				this.NextAuditLog();
			}
		}

		/// <summary>
		/// Values are the Win32 file attribute flags passed to SetFileAttributes.
		/// </summary>
		enum FileAttributes : int
		{
			FILE_ATTRIBUTE_READONLY = 0x00000001,
			FILE_ATTRIBUTE_NORMAL = 0x00000080
		}

		[DllImport("CoreDll.dll", EntryPoint = "SetFileAttributes")]
		private static extern bool SetFileAttributes(String fileName, uint fileAttributes);

		/// <summary>
		/// FileMode.Append creates the file when absent and writes at its end otherwise, and
		/// FileShare.Read lets other readers open it meanwhile. A newly created file gets the
		/// identity lines from LogId at its top.
		/// </summary>
		private StreamWriter OpenLog()
		{
			bool exists = System.IO.File.Exists(this.m_workingFileName);
			if (exists)
			{
				SetFileAttributes(this.m_workingFileName, (uint)FileAttributes.FILE_ATTRIBUTE_NORMAL);		// need to remove the readonly flag as FileStream sets it
			}
			StreamWriter result = new StreamWriter(new FileStream(this.m_workingFileName, FileMode.Append, FileAccess.Write, FileShare.Read));
			if (!exists && result != null)
			{
				// Stored before LogId runs because LogId writes through WriteLine, which would
				// otherwise find m_logSW null and open the file a second time.
				this.m_logSW = result;
				this.LogId();
			}
			return result;
		}

		private StreamWriter OpenAuditLog()
		{
			bool exists = System.IO.File.Exists(this.m_workingAuditFileName);
			if (exists)
			{
				SetFileAttributes(this.m_workingAuditFileName, (uint)FileAttributes.FILE_ATTRIBUTE_NORMAL);		// need to remove the readonly flag as FileStream sets it
			}
			StreamWriter result = new StreamWriter(new FileStream(this.m_workingAuditFileName, FileMode.Append, FileAccess.Write, FileShare.Read));
			// if this is a new audit log write in the header line
			if (!exists && result != null)
			{
				this.m_auditLogSW = result;
				// The header is written only when the file did not exist before this open, so
				// appending to an existing file keeps a single header.
				this.m_auditLogSW.WriteLine("Log entry,Type,Serial Number,Lot Number,Quantity,Remaining Credits");
			}
			return result;
		}

		/// <summary>
		/// Returns 0 when the working file does not exist yet.
		/// </summary>
		private long LogSize()
		{
			long size = 0;
			if (System.IO.File.Exists(this.m_workingFileName))
			{
				System.IO.FileInfo info = new System.IO.FileInfo(this.m_workingFileName);
				if (info != null)
				{
					size = info.Length;
				}
			}
			return size;
		}

		private long AuditLogSize()
		{
			long size = 0;
			if (System.IO.File.Exists(this.m_workingAuditFileName))
			{
				System.IO.FileInfo info = new System.IO.FileInfo(this.m_workingAuditFileName);
				if (info != null)
				{
					size = info.Length;
				}
			}
			return size;
		}

		/// <summary>
		/// Advances the file index with wraparound: with MaxLogFiles 5 the index runs 4, 5, 1, and
		/// with 0 it resets to 1 every time. The registry is updated before the old writer closes.
		/// The target file is then deleted so the oldest slot is reused from empty.
		/// </summary>
		private void NextLog()
		{
			// protect access to the common log
			if (this.m_mutex.WaitOne(MutexTimeout, false))
			{
				try
				{
					// update next log index
					this.m_currentLogNumber++;
					if (this.m_currentLogNumber > this.m_maxLogFiles)
					{
						this.m_currentLogNumber = 1;
					}
					// e.g. FileName "BRASATECLog" and number 3 give "BRASATECLog_3.txt".
					this.m_workingFileName = String.Format("{0}_{1}.txt", this.m_fileName, this.m_currentLogNumber.ToString());

					// make it persistent
					RegistryKey key = Registry.LocalMachine.CreateSubKey(LoggerSubKey);
					if (this.m_doWriteConsole)
					{
						Console.WriteLine("       ");
					}
					if (this.m_doWriteConsole)
					{
						Console.WriteLine(this.m_workingFileName + "       " + this.m_currentLogNumber);
					}
					if (this.m_doWriteConsole)
					{
						Console.WriteLine("       ");
					}

					if (key != null)
					{
                        // Persisting the name and number lets the next LoadConfig, including one
                        // after a restart, pick up this file instead of the default _1 path.
                        key.SetValue("workingFileName", this.m_workingFileName);
						key.SetValue("CurrentLogNumber", this.m_currentLogNumber, RegistryValueKind.DWord);
						key.Close();
					}

					// close the log file and delete it to start with an empty file
					if (this.m_logSW != null)
					{
						this.m_logSW.Close();
						this.m_logSW = null;
					}

					// delete the log
					if (System.IO.File.Exists(this.m_workingFileName))
					{
						// Deleting here means the next WriteLine's OpenLog finds no file and
						// writes the identity lines first.
						System.IO.File.Delete(this.m_workingFileName);
					}

				}
				finally
				{
					this.m_mutex.ReleaseMutex();
				}
			}
		}

		/// <summary>
		/// Follows the same wrapping sequence as NextLog for audit files; with the default of 2 the
		/// index alternates 1, 2, 1, and OpenAuditLog recreates the deleted file with its header.
		/// </summary>
		private void NextAuditLog()
		{
			// protect access to the common log
			if (this.m_mutex.WaitOne(MutexTimeout, false))
			{
				try
				{
					// update next log index
					this.m_currentAuditLogNumber++;
					if (this.m_currentAuditLogNumber > this.m_maxAuditLogFiles)
					{
						this.m_currentAuditLogNumber = 1;
					}
					this.m_workingAuditFileName = String.Format("{0}_{1}.csv", this.m_AuditFileName, this.m_currentAuditLogNumber.ToString());

					// make it persistent
					RegistryKey key = Registry.LocalMachine.CreateSubKey(LoggerSubKey);
					if (this.m_doWriteConsole)
					{
						Console.WriteLine("       ");
					}
					if (this.m_doWriteConsole)
					{
						Console.WriteLine(this.m_workingAuditFileName + "       " + this.m_currentAuditLogNumber);
					}
					if (this.m_doWriteConsole)
					{
						Console.WriteLine("       ");
					}

					if (key != null)
					{
						key.SetValue("workingAuditFileName", this.m_workingAuditFileName);
						key.SetValue("CurrentAuditLogNumber", this.m_currentAuditLogNumber, RegistryValueKind.DWord);
						key.Close();
					}

					// close the log file and delete it to start with an empty file
					if (this.m_auditLogSW != null)
					{
						this.m_auditLogSW.Close();
						this.m_auditLogSW = null;
					}

					// delete the log
					if (System.IO.File.Exists(this.m_workingAuditFileName))
					{
						System.IO.File.Delete(this.m_workingAuditFileName);
					}

				}
				finally
				{
					this.m_mutex.ReleaseMutex();
				}
			}
		}

		/// <summary>
		/// Writes ModelType and SerialNumber from the register key, then the assembly version, as
		/// plain "name = value" lines; OpenLog calls it when it creates a new main log file. Each
		/// registry read has its own try, so a failure on one name still lets the others be
		/// written.
		/// </summary>
		private void LogId()
		{
			// add the key values for this device
			if (this.m_mutex.WaitOne(MutexTimeout, false))
			{
				try
				{
					// Open sub-key and read properties
					RegistryKey key = Registry.LocalMachine.CreateSubKey(RegisterSubKey);
					if (key != null)
					{
						String[] keys = { "ModelType", "SerialNumber" };
						for (int i = 0; i < keys.Length; i++)
						{
							String value = "";
							try
							{
								// A missing value yields an empty string, giving a line such as
								// "SerialNumber = ".
								value = key.GetValue(keys[i], "") as string;
								String message = String.Format("{0} = {1}", keys[i], value);
								WriteLine(message);
							}
							catch (Exception e)
							{
								string errorMsg = e.Message;
							}
						}

						// also add in the software version
						Version version = Assembly.GetExecutingAssembly().GetName().Version;
						this.WriteLine(String.Format("SoftwareVersion = {0}", version.ToString()));
					}
				}
				finally
				{
					this.m_mutex.ReleaseMutex();
				}
			}
		}

		/// <summary>
		/// Values are the first byte of each datagram; Program.cs sends LC_None ahead of its text.
		/// </summary>
		public enum LogCommands { LC_None, LC_LoadConfig, LC_Terminate, LC_AuditRecord }

		/// <summary>
		/// Byte 0 selects the command and each later byte becomes one char, so only single-byte
		/// characters survive. Exceptions, including an empty datagram failing on data[0], are
		/// swallowed and the loop continues. Byte values outside LogCommands fall through the
		/// switch and are ignored.
		/// </summary>
		private void LogHandler()
		{
			// create a udp server on a specific socket
			IPEndPoint localEndpoint = new IPEndPoint(new IPAddress(0x0101017F), Port);
			UdpClient server = new UdpClient(localEndpoint);

			// keep checking forever for incoming log requests
			while (this.m_running)
			{
				try
				{
					// lets read some data. Wait for incoming connections on any socket
					IPEndPoint remoteEndPoint = null;
					byte[] data = server.Receive(ref remoteEndPoint);
					// The cast accepts any byte; 0 to 3 map to LC_None, LC_LoadConfig,
					// LC_Terminate and LC_AuditRecord.
					LogCommands logCommand = (LogCommands)data[0];

					// convert data to a string
					StringBuilder text = new StringBuilder();
					for (int i = 1; i < data.Length; i++)
					{
						text.Append((char)data[i]);
					}

					String message = text.ToString();
					// do something with the data
					switch(logCommand)
					{
						case LogCommands.LC_None:
							// Client text is written as received; Program.cs formats its message
							// with the same time and level prefix WriteLn uses before sending.
							this.WriteLine(message);
							break;
						case LogCommands.LC_AuditRecord:
							// Audit records go to the main log unchanged and also to the audit
							// CSV.
							this.WriteLine(message);
							this.WriteAuditRecord(message);
							break;
						case LogCommands.LC_LoadConfig:
							// reload the config
							this.Debug("LogServer.LogHandle LC_LoadConfig");
							this.LoadConfig();
							break;
						case LogCommands.LC_Terminate:
							this.Debug("LogServer.LogHandle LC_Terminate");
							// Dispose clears m_running, so the loop exits after this datagram.
							this.Dispose();
							break;
					}
				}
				catch (Exception e)
				{
					String message = e.Message;
				}
			}
		}

		/// <summary>
		/// Prefixes msg with the local time (four-digit year, other fields two digits) and the
		/// level name right-aligned in five characters, e.g. " Info" or "Error". Process and thread
		/// ids are added as eight-wide hex when IncludeIds is set. Any exception is discarded, so
		/// logging never throws to the caller.
		/// </summary>
		private void WriteLn(LoggerLevel level, String msg)
		{
			try
			{
				DateTime now = System.DateTime.Now;
				String message;
                if (this.m_includeIds)
                {
                    message = String.Format("{0}/{1}/{2} {3}:{4}:{5} {6,5:G} [{7,8:x}:{8,8:x}] {9}",
                    now.Year.ToString("0000"),
                    now.Month.ToString("00"),
                    now.Day.ToString("00"),
                    now.Hour.ToString("00"),
                    now.Minute.ToString("00"),
                    now.Second.ToString("00"),
                    level.ToString(),
                    GetCurrentProcessId(),
                    GetCurrentThreadId(),
                    msg);
                }
                else
                {
                    message = String.Format("{0}/{1}/{2} {3}:{4}:{5} {6,5:G} {7}",
                    now.Year.ToString("0000"),
                    now.Month.ToString("00"),
                    now.Day.ToString("00"),
                    now.Hour.ToString("00"),
                    now.Minute.ToString("00"),
                    now.Second.ToString("00"),
                    level.ToString(),
                    msg);
                }

				this.WriteLine(message);
			}
			catch (Exception e)
			{ 
				String message = e.Message;
			}
		}

		private bool Log(LoggerLevel level)
		{
			// Passes when the level is at or above the threshold; with Warn (3) configured, Info
			// (2) is dropped and Error (4) is written.
			return ((int)level >= (int)this.m_loggingLevel);
		}

		/// <summary>
		/// Writes regardless of the configured level.
		/// </summary>
		private void All(String msg) { this.WriteLn(LogServer.LoggerLevel.All, msg); }

		private void Debug(String msg) { if (this.Log(LoggerLevel.Debug)) { this.WriteLn(LogServer.LoggerLevel.Debug, msg); } }

		private void Info(String msg) { if (this.Log(LoggerLevel.Info)) { this.WriteLn(LogServer.LoggerLevel.Info, msg); } }

		private void Warn(String msg) { if (this.Log(LoggerLevel.Warn)) { this.WriteLn(LogServer.LoggerLevel.Warn, msg); } }

		private void Error(String msg) { if (this.Log(LoggerLevel.Error)) { this.WriteLn(LogServer.LoggerLevel.Error, msg); } }

		/// <summary>
		/// Ignores the level threshold and depends only on SpecialEnable and an exact key match.
		/// </summary>
		private void Special(String key, String msg) { 
			if (this.m_doSpecial && this.m_specialKey.Equals(key)) { 
				this.WriteLn(LogServer.LoggerLevel.Specl, msg); 
			} 
		}
	}
}
