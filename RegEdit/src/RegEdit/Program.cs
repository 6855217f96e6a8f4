using System;
using System.Windows.Forms;

namespace RegEdit
{
	/// <summary>
	/// Commands are matched case-insensitively; with no arguments at all the graphical editor runs
	/// instead.
	/// </summary>
	static class Program
	{
		// server used by the command line to reload the regedit settings
		public static string s_statusServerHost = "127.1.1.1";
		public static int s_statusServerPort = 65261;

		// client to communicate with the status server and issue commands
		// currently only the reload command is issued to reload the regedit settings
		public static System.Net.Sockets.UdpClient m_client;
		/// <summary>
		/// The main entry point for the application and command line interface
		/// </summary>
		[MTAThread]
		static void Main(string[] args)
		{
			m_client = new System.Net.Sockets.UdpClient();

			bool fUsage = false;
			if (args.Length > 0)
			{
				int i = 0;
				string arg = args[i].ToLower();
				// A first argument ending in "galberex" (e.g. the program's own name passed
				// through) is skipped, but only when a command follows it; on its own it falls
				// through to the usage text.
				if (arg.EndsWith("galberex") && (args.Length > i + 1))
				{
					i++;
					arg = args[i].ToLower();
				}

				if (arg.ToLower().Equals("import"))
				{
					if (args.Length >= i+2)
					{
						// The file name is every remaining argument joined with single spaces, so
						// an unquoted path containing spaces still arrives whole; runs of spaces
						// collapse to one.
						string fileName = MakeFilePath(args, i+1);
						if (RegFile.RegFile.Load(fileName))
						{
							RegEditor.Persist();
						}
						else
						{
							Console.WriteLine(string.Format("import of file '{0}' failed", fileName));
						}
					}
					else
					{
						fUsage = true;
					}
				}
				else if (arg.ToLower().Equals("export"))
				{
					// Export needs the key name and at least one file name part, hence i+3.
					if (args.Length >= i+3)
					{
						string fileName = MakeFilePath(args, i+2);
						Microsoft.Win32.RegistryKey key = RegEdit.RegEditor.GetKey(args[i+1]);
						if (key != null)
						{
							if (!RegFile.RegFile.Save(fileName, key))
							{
								Console.WriteLine(string.Format("export of key '{0}' to file '{1}' failed", args[i+1], fileName));
							}
						}
						else
						{
							Console.WriteLine(string.Format("export of key '{0}' to file '{1}' failed (invalid key)", args[i+1], fileName));
						}
					}
					else
					{
						fUsage = true;
					}
				}
				else if (arg.ToLower().Equals("diff"))
				{
					if (args.Length >= i+2)
					{
						string fileName = MakeFilePath(args, i+1);
						if (!RegFile.RegFile.Diff(fileName))
						{
							Console.WriteLine(string.Format("diff of file '{0}' found differences", fileName));
						}
					}
					else
					{
						fUsage = true;
					}
				}
				else if (arg.ToLower().Equals("clean"))
				{
					if (args.Length >= i+2)
					{
						string fileName = MakeFilePath(args, i+1);
						if (!RegFile.RegFile.CleanKeyValue(fileName))
						{
							Console.WriteLine(string.Format("Clean '{0}' {1}", fileName, string.Format("item(s) removed (see {0}.removed.reg)", fileName)));
						}
					}
					else
					{
						fUsage = true;
					}
				}
				else if (arg.ToLower().Equals("delete"))
				{
					// Delete takes an exact argument count: one name deletes the key, two delete a
					// value of that key, anything else prints usage.
					if (args.Length == i + 2)
					{
						if (!RegFile.RegFile.DeleteKey(args[i + 1]))
						{
							Console.WriteLine(string.Format("could not delete key '{0}'", args[i + 1]));
						}
					}
					else if (args.Length == i + 3)
					{
						if (!RegFile.RegFile.DeleteVal(args[i + 1], args[i + 2]))
						{
							Console.WriteLine(string.Format("could not delete value '{0}' of key '{1}'", args[i + 2], args[i + 1]));
						}
					}
					else
					{
						fUsage = true;
					}
				}
				else if (arg.ToLower().Equals("edit"))
				{
					if (args.Length >= i + 4)
					{
						string strKey = args[i + 1];
						string strName = args[i + 2];
						// Only the value is rebuilt from the remaining arguments; key and value
						// name must each be a single argument.
						string valueText = MakeFilePath(args, i + 3);
						if(!RegFile.RegFile.Edit(strKey, strName, valueText))
						{
							Console.WriteLine(string.Format("could not edit key '{0}' '{1}' '{2}'", strKey, strName, valueText));
						}
					}
					else
					{
						fUsage = true;
					}
				}
				else if (arg.ToLower().Equals("reload"))
				{
					try
					{
						// The reload request is a single byte datagram with value 2; no reply is
						// awaited and send failures are ignored, so the command gives no sign
						// whether the server received it.
						byte[] sendBytes = new byte[1];
						sendBytes[0] = 2;
						m_client.Send(sendBytes, 1, s_statusServerHost, s_statusServerPort);
					}
					catch(System.Exception)
					{
					}
				}
				else if (arg.ToLower().Equals("version"))
				{
					System.Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
					Console.WriteLine(string.Format("{0} {1}.{2}.{3}.{4}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ver.Major, ver.Minor, ver.Build, ver.Revision));
				}
				else
				{
					fUsage = true;
				}

				if (fUsage)
				{
					Console.WriteLine("Usage: GalbeRex [[import fileName] | [clean KVKeepFileName] | [export keyName fileName] | [diff fileName] | [delete keyName [valName]] | [edit keyName valueName value] | [reload] | [version]");
					return;
				}
			}
			else
			{
				// start the graphical interface
				Application.Run(new RegEditor());
			}
		}

		/// <summary>
		/// makes a file path out of args starting at start joining each part with a space
		/// </summary>
		/// <param name="args"></param>
		/// <param name="start"></param>
		/// <returns></returns>
		static string MakeFilePath(string[] args, int start)
		{
			System.Text.StringBuilder ret = new System.Text.StringBuilder();
			for(int i = start; i < args.Length; i++)
			{
				if (ret.Length > 0)
				{
					ret.Append(" ");
				}
				ret.Append(args[i]);
			}
			return ret.ToString();
		}
	}
}
