/*
 * Startup launcher form that, on load, seeds and reads its delays and program paths from the
 * registry, turns the heater outputs off, and then looks for updates before the main program runs.
 * CabInstall first calls UnzipInstall to unpack a zip archive onto the hard disk, then installs a
 * cab with wceload, polling the storage card for up to the detection delay. If nothing was
 * installed, AutoRun offers a batch file the same way. Any launch there calls Application.Exit.
 * Otherwise a one-second timer counts down, and Start_Click launches the configured program unless
 * the user starts or cancels first. The second form shows a cycling progress bar on its own thread
 * while an archive is unpacked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Heater;

namespace StartBRASATEC
{
    /// <summary>
    /// Full-screen start form. All update handling runs synchronously inside the Load handler, so
    /// the countdown only begins after every prompt and polling loop has finished.
    /// </summary>
    public class StartBRASATEC : System.Windows.Forms.Form
    {
        /// <summary>
        /// Registry key under HKEY_LOCAL_MACHINE that holds every setting the Load handler seeds,
        /// reads and clears.
        /// </summary>
        public const string BRASATECSubKey = @"SOFTWARE\Zalbefen\BRASATEC";
        public const string AppSubKey = @"SOFTWARE\Zalbefen\R66";

        /// <summary>
        /// Registry value name for the minimum start delay before starting (how long before allow start is checked)
        /// </summary>
        private const string MinDelayValueName = "AutoStartMinDelaySeconds";

        /// <summary>
        /// Registry value name for the start delay before starting
        /// </summary>
        private const string DelayValueName = "AutoStartDelaySeconds";

        /// <summary>
        /// Registry value name for the auto run batchfile detection delay
        /// </summary>
        private const string BatDetectDelayValueName = "BatDetectDelaySeconds";

        /// <summary>
        /// Registry value name for the process to start when the start delay expires
        /// </summary>
        private const string ProcessValueName = "AutoStartProcessToStart";
        /// <summary>
        /// Path of an optional second program, launched from Load only when the DoStartProcess2
        /// value is non-zero.
        /// </summary>
        private const string ProcessValueName2 = "AutoStartProcessToStart2";

        private const string DoStartProcess2 = "DoStartProcess2";

        /// <summary>
        /// Registry value name for a DWORD flag; when non-zero, a hard-disk zip or cab is installed
        /// without asking.
        /// </summary>
        private const string DoSilentInstall = "DoSilentInstall";

        /// <summary>
        /// Device paths are rooted with a leading backslash and no drive letter; batch files are
        /// run through this shell with "/C".
        /// </summary>
        private const string CmdExe = @"\Windows\cmd.exe";

        private const string AutoRun1 = @"\Hard Disk\BRASATECAutoRun.bat";

        /// <summary>
        /// The storage card is polled as a directory because it may appear some time after startup.
        /// </summary>
        private const string AutoRunDir2 = @"\Storage Card";
        private const string AutoRun2 = @"\Storage Card\BRASATECAutoRun.bat";

        private const string WceLoadExe = @"\Windows\wceload.exe";

        private const string InstallCab1 = @"\Hard Disk\3Z Installer.cab";
        private const string cabExtension = ".cab";

        private const string zipExtension = ".zip";

        private const string InstallZip1 = @"\Hard Disk\3Z Installer.zip";

        private const string DestinationFolder = @"\Hard Disk\";

        /// <summary>
        /// Set while polling the storage card, from either the single cab found or the file picked
        /// in the dialog.
        /// </summary>
        private string InstallCab2;

        private string InstallZip2;

        /// <summary>
        /// Countdown in seconds until automatic start; the timer decrements it once per tick.
        /// </summary>
        private int m_secondsBeforeStart;
        /// <summary>
        /// Seconds during which the Start button stays disabled; the timer decrements it to zero.
        /// </summary>
        private int m_secondsMinBeforeStart;
        private string m_processPathName;
        private string m_processPathName2 = "";

        private bool m_doStartProcess2;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label Message;
        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.CheckBox ResetServoXY;

        /// <summary>
        /// Result of UnzipInstall: which archive was unpacked, or which one failed. CabInstall
        /// stops at once on either corrupt value.
        /// </summary>
        private enum UnzipInstallRc
        {
            none,
            fromHardDisk,
            fromStorageCard,
            corruptHardDisk,
            corruptStorageCard
        };

        /// <summary>
        /// Native unzip routine loaded from the hard disk. The code treats a return of 0 as success
        /// and anything else as a corrupt archive.
        /// </summary>
        [DllImport(@"\Hard Disk\System\3Z Zip.dll", SetLastError = true)]
        private static extern uint UnzipFile(string fileName, string destinationFolder, int deleteWhenDone);

        /// <summary>
        /// Sequential layout so the native call can fill the handles and ids; every call here
        /// passes null instead.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class ProcessInfo
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public int ProcessId;
            public int ThreadId;
        }
        /// <summary>
        /// Native process launch. Each caller ignores the returned value, so a failed launch goes
        /// unnoticed and the caller still reports success.
        /// </summary>
        [DllImport("CoreDll.DLL", SetLastError = true)]
        private static extern int CreateProcess(string imageName, string cmdLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, int boolInheritHandles, int dwCreationFlags, IntPtr lpEnvironment, IntPtr lpszCurrentDir, byte[] si, ProcessInfo pi);

        /// <summary>
        /// Names in the hard-disk folder; CabInstall deletes each with ".x" appended before
        /// installing a cab.
        /// </summary>
        private string[] targetFile = new string[] {
            "RemoteDiag.exe",
            "s3c6410_iic.dll",
            "s3c6410_sci.dll",
            "s3c6410_sci_3640.dll",
            "BRASATECDrv3.dll"
        };
        

/// <summary>
/// Only builds the controls; the startup work happens in the Load handler.
/// </summary>
public StartBRASATEC()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Returns true when a batch file was launched, which makes Load exit instead of counting
        /// down. The hard-disk file is offered first, with No as the default button. Only if it is
        /// absent or declined is the storage card polled.
        /// </summary>
        private bool AutoRun(int BatDetectDelay)
        {
            bool retcode = false;

            FileInfo file = new FileInfo(AutoRun1);
            bool autoRun1Exists = file.Exists;
            bool skipAutoRunPolling = false;
            if (autoRun1Exists)
            {
                DialogResult dr =
                       MessageBox.Show("\\Hard Disk\\BRASATECAutoRun.bat detected.\n\nDo you wish to run it?",
                                       "StartBRASATEC",
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    skipAutoRunPolling = true;
                    // Runs the batch file through the shell without waiting for it to finish.
                    StartBRASATEC.CreateProcess(CmdExe, "/C \"" + AutoRun1 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                    retcode = true;
                }
            }

            // if the auto auto run file was not launched then check poll for the auto auto run file
            if (false == skipAutoRunPolling)
            {
                // Polls every 250 ms for BatDetectDelay seconds; the default of 5 gives 5*1000/250
                // = 20 checks.
                for (int i = 0; i < BatDetectDelay * 1000 / 250; i++)
                {
                    DirectoryInfo storageCard = new DirectoryInfo(AutoRunDir2);

                    if (storageCard.Exists)
                    {
                        file = new FileInfo(AutoRun2);

                        if (file.Exists)
                        {
                            DialogResult dr =
                                MessageBox.Show(AutoRun2 + " detected.\nDo you wish to run it?",
                                                "StartBRASATEC",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button2);
                            if (dr == DialogResult.Yes)
                            {
                                StartBRASATEC.CreateProcess(CmdExe, "/C \"" + AutoRun2 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                                retcode = true;
                            }
                            // The file is offered only once: the loop ends whether the user
                            // accepts or declines.
                            break;
                        }
                    }
                    Thread.Sleep(250);
                }
            }

            return retcode;
        }

        /// <summary>
        /// Returns true when wceload was started for a cab. A zip is unpacked first, because a
        /// corrupt zip stops the whole install.
        /// </summary>
        private bool CabInstall(int BatDetectDelay,bool silentInstall)
        {
            bool retcode = false;
            FileInfo file;
            bool cabDetected = false;

            UnzipInstallRc rc = UnzipInstall(silentInstall, BatDetectDelay);
            // A corrupt archive returns false, so no ".x" files are deleted and no cab is offered;
            // Load then moves on to AutoRun.
            if ((rc == UnzipInstallRc.corruptHardDisk) || (rc == UnzipInstallRc.corruptStorageCard))
                return retcode;

            foreach (string target in targetFile)
            {
                // File.Delete does not throw when the file is absent, so each name is attempted
                // unconditionally.
                System.IO.File.Delete(DestinationFolder + target + ".x");
            }

            file = new FileInfo(InstallCab1);
            if (file.Exists)
            {
                if (silentInstall)
                {
                    cabDetected = true;
                    // Silent mode installs the hard-disk cab without any prompt.
                    StartBRASATEC.CreateProcess(WceLoadExe, "/noaskdest /noui /pbar \"" + InstallCab1 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                    retcode = true;
                }
                else
                {
                    DialogResult dr_cab1 = DialogResult.No;

                    // The question is asked only when no zip was unpacked; after a successful
                    // unzip the cab is installed without asking.
                    if (UnzipInstallRc.none == rc)
                        dr_cab1 = MessageBox.Show(InstallCab1 + " detected.\nDo you wish to install it?",
                                               "StartBRASATEC",
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Exclamation,
                                               MessageBoxDefaultButton.Button2);

                    if ((UnzipInstallRc.none != rc) || (dr_cab1 == DialogResult.Yes))
                    {
                        cabDetected = true;
                        StartBRASATEC.CreateProcess(WceLoadExe, "/noaskdest /noui /pbar \"" + InstallCab1 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                        retcode = true;
                    }
                }
            }

            // The storage card is searched only when no hard-disk cab was launched, including when
            // the user declined it.
            if (false == cabDetected)
            {
               int maxDelayIterations = BatDetectDelay * 1000 / 250;
                for (int i = 0; i < maxDelayIterations; i++)
                {
                    DirectoryInfo storageCard = new DirectoryInfo(AutoRunDir2);
                    if (storageCard.Exists)
                    {
                        FileInfo[] files = storageCard.GetFiles();
                        FileInfo fileInfo = null;
                        int candidateCount = 0;
                        foreach (FileInfo fI in files)
                        {
                            // The extension is lowercased, so ".CAB" also matches. The
                            // storage-card path always prompts, even in silent mode.
                            if (fI.Extension.ToLower() == cabExtension)
                            {
                                fileInfo = fI;
                                candidateCount++;
                            }
                        }
                        if (0 == candidateCount)
                            continue;

                        // One cab is offered by name; with two or more, the user picks one in a
                        // file dialog opened on the storage card.
                        if (1 == candidateCount)
                        {
                            DialogResult dr =
                               MessageBox.Show("Update detected:\n" + fileInfo.Name + "\nDo you wish to install it?",
                                               "StartBRASATEC",
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Exclamation,
                                               MessageBoxDefaultButton.Button2);
                            if (dr != DialogResult.Yes)
                                break;
                            InstallCab2 = fileInfo.FullName;
                        }

                        else
                        {
                            DialogResult dr =
                              MessageBox.Show("Multiple updates detected.\nDo you wish to select one to install?",
                                              "StartBRASATEC",
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Exclamation,
                                              MessageBoxDefaultButton.Button2);
                            if (dr != DialogResult.Yes)
                                break;
                            OpenFileDialog ofd = new OpenFileDialog();
                            ofd.Filter = "cab|*" + cabExtension;
                            ofd.InitialDirectory = AutoRunDir2;
                            if (DialogResult.OK != ofd.ShowDialog())
                                break;
                            InstallCab2 = ofd.FileName;
                        }

                        file = new FileInfo(InstallCab2);
                        if (file.Exists)
                        {
                            StartBRASATEC.CreateProcess(WceLoadExe, "/noaskdest /noui /pbar \"" + InstallCab2 + "\"", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
                            retcode = true;
                        }
                        // The storage card is handled once: after an install, a No or a cancelled
                        // dialog, polling stops.
                        break;
                    }
                    Thread.Sleep(250);
                }
            }
            return retcode;
        }

        /// <summary>
        /// Tries the hard-disk zip first, deleting it as it unpacks and asking first unless in
        /// silent mode. Only if that step produced no result is the storage card polled for any
        /// zip, picked through a dialog and unpacked without deletion. A failed unpack shows a
        /// message and returns the matching corrupt value.
        /// </summary>
        private UnzipInstallRc UnzipInstall(bool silentInstall, int BatDetectDelay)
        {
            int deleteWhenDone = 1;
            UnzipInstallRc zipRc = UnzipInstallRc.none;
            FileInfo file = new FileInfo(InstallZip1);
            if (file.Exists)
            {
                DialogResult dr_zip1 = DialogResult.No;
                if (silentInstall)
                {
                    dr_zip1 = DialogResult.Yes;
                }
                else
                {
                    dr_zip1 = MessageBox.Show(InstallZip1 + " detected.\nDo you wish to install it?",
                                              "StartBRASATEC",
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Exclamation,
                                              MessageBoxDefaultButton.Button2);
                }
                if (dr_zip1 == DialogResult.Yes)
                {
                    // The progress form runs on its own thread because UnzipFile blocks this
                    // thread until it returns.
                    Thread myThread1 = new Thread(unzipProgressThread);
                    myThread1.Start();

                    uint retCode = UnzipFile(InstallZip1, DestinationFolder, deleteWhenDone);

                    myThread1.Abort();

                    if (0 == retCode)
                        zipRc = UnzipInstallRc.fromHardDisk;
                    else
                    {
                        zipRc = UnzipInstallRc.corruptHardDisk;
                        // A corrupt hard-disk zip is removed so it is not offered again at the
                        // next start.
                        System.IO.File.Delete(InstallZip1);
                        MessageBox.Show(InstallZip1 + " appears to be corrupted and cannot be installed.", "StartBRASATEC",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            // A declined hard-disk zip also leaves the result as none, so the storage card is
            // still searched.
            if (UnzipInstallRc.none == zipRc)
            {
                int maxDelayIterations = BatDetectDelay * 1000 / 250;
                for (int i = 0; i < maxDelayIterations; i++)
                {
                    DirectoryInfo storageCard = new DirectoryInfo(AutoRunDir2);
                    if (storageCard.Exists)
                    {
                        FileInfo[] files = storageCard.GetFiles();
                        bool zipDetected = false;
                        foreach (FileInfo fileInfo in files)
                        {
                            if (fileInfo.Extension.ToLower() == zipExtension)
                            {
                                zipDetected = true;
                                break;
                            }
                        }
                        if (false == zipDetected)
                            continue;

                        DialogResult dr =
                          MessageBox.Show("One or more updates detected.\nDo you wish to select one to install?",
                                          "StartBRASATEC",
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Exclamation,
                                          MessageBoxDefaultButton.Button2);
                        if (dr != DialogResult.Yes)
                            break;
                        OpenFileDialog ofd = new OpenFileDialog();
                        ofd.Filter = "zip|*" + zipExtension;
                        ofd.InitialDirectory = AutoRunDir2;
                        if (DialogResult.OK != ofd.ShowDialog())
                            break;
                        
                        InstallZip2 = ofd.FileName;
                        file = new FileInfo(InstallZip2);

                        if (file.Exists)
                        {
                            // Zero keeps the storage-card archive in place after it is unpacked.
                            deleteWhenDone = 0;
                            Thread myThread1 = new Thread(unzipProgressThread);
                            myThread1.Start();

                            uint retCode = UnzipFile(InstallZip2, DestinationFolder, deleteWhenDone);

                            myThread1.Abort();

                            if (0 == retCode)
                                zipRc = UnzipInstallRc.fromStorageCard;
                            else
                            {
                                zipRc = UnzipInstallRc.corruptStorageCard;
                                MessageBox.Show(InstallZip2 + " appears to be corrupted and cannot be installed.", "StartBRASATEC", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                            break;

                        }
                    }
                    Thread.Sleep(250);
                }
            }
            return zipRc;
        }

        /// <summary>
        /// Runs a separate message loop for the progress form on the calling worker thread, so the
        /// form keeps painting while the main thread waits. The form is disposed when the loop
        /// ends.
        /// </summary>
        private static void unzipProgressThread()
        {
            unzipProgress progress = new unzipProgress();
            try { Application.Run(progress); }
            finally { progress.Dispose(); }
        }

        /// <summary>
        /// Sizes the form to the screen's working area, seeds any missing registry values with
        /// defaults and loads them, then runs the heater writes and the update checks. If the key
        /// cannot be opened, the fields keep their defaults and the detection delay stays 5
        /// seconds. The integer casts need the values to be stored as DWORDs.
        /// </summary>
        private void StartBRASATEC_Load(object sender, System.EventArgs e)
        {
            int BatDetectDelay = 5;
            Left = Screen.PrimaryScreen.WorkingArea.Left;
            Top = Screen.PrimaryScreen.WorkingArea.Top;
            Width = Screen.PrimaryScreen.WorkingArea.Width;
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(BRASATECSubKey, true);
            if (null != regKey)
            {
                if (null == regKey.GetValue(DelayValueName))
                {
                    // Default countdown of 10 seconds before automatic start.
                    regKey.SetValue(DelayValueName, 10);
                }
                if (null == regKey.GetValue(MinDelayValueName))
                {
                    regKey.SetValue(MinDelayValueName, 0);
                }
                if (null == regKey.GetValue(BatDetectDelayValueName))
                {
                    regKey.SetValue(BatDetectDelayValueName, BatDetectDelay);
                }

                if (null == regKey.GetValue(ProcessValueName))
                {
                    regKey.SetValue(ProcessValueName, @"\hard disk\system\Clk_It_S.exe");
                }

                if (null == regKey.GetValue(ProcessValueName2))
                {
                    regKey.SetValue(ProcessValueName2, "");
                }
                if (null == regKey.GetValue(DoStartProcess2))
                {
                    regKey.SetValue(DoStartProcess2, 0);
                }
                m_secondsMinBeforeStart = (int)regKey.GetValue(MinDelayValueName);
                m_secondsBeforeStart = (int)regKey.GetValue(DelayValueName);
                BatDetectDelay = (int)regKey.GetValue(BatDetectDelayValueName);
                m_processPathName = regKey.GetValue(ProcessValueName) as string;
                m_processPathName2 = regKey.GetValue(ProcessValueName2) as String;
                // Any non-zero DWORD enables the second process.
                m_doStartProcess2 = (0 != (int)regKey.GetValue(DoStartProcess2)) ? true : false;

                regKey.Close();
            }

            //
            // Always turn the ovens off
            //
            if (HeaterIO.Open())
            {
                // The heater writes happen only when Open succeeds, and Close follows them.
                HeaterIO.outp(HeaterIO.Htr_F_Res_Port, (byte)HeaterIO.Heater.FlatBoardAll);
                HeaterIO.outp(HeaterIO.Htr_F_Res_Port, 0);
                HeaterIO.outp(HeaterIO.Ctrl_Port, HeaterIO.RD);
                HeaterIO.Close();
            }
            bool silentInstall = false;
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(BRASATECSubKey, true);
            if (null != regKey)
            {
                // Missing values read as 0, so silent install is off unless it is set explicitly.
                silentInstall = (0 != (int)regKey.GetValue(DoSilentInstall, 0)) ? true : false;
                regKey.Close();
            }
            // The || short-circuits, so AutoRun runs only when CabInstall launched nothing.
            if (CabInstall(BatDetectDelay,silentInstall) || AutoRun(BatDetectDelay))
            {
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(BRASATECSubKey);
                if (null != regKey)
                {
                    // The silent flag is cleared only when nothing was launched; after a launch it
                    // stays as stored.
                    regKey.SetValue(DoSilentInstall, 0);
                    regKey.Close();
                }
            }
            timer1.Enabled = true;

            if (m_doStartProcess2)
            {
                StartBRASATEC.CreateProcess(m_processPathName2, "", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
            }
        }

        /// <summary>
        /// Fires once per second. With a minimum of 3, ticks 1 to 3 keep Start disabled and tick 4
        /// enables it. The countdown posts before decrementing: with 10, ticks 1 to 10 show 10 down
        /// to 1, and tick 11 starts the program.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (m_secondsMinBeforeStart > 0)
            {
                Start.Enabled = false;
                m_secondsMinBeforeStart--;
            }
            else
            {
                Start.Enabled = true;
            }

            if (m_secondsBeforeStart > 0)
            {
                Message.Text = String.Format("The system will start in {0} seconds.", m_secondsBeforeStart--);
            }
            else
            {
                Message.Text = String.Format("The system is starting.");
                Start_Click(null, null);
            }
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            Close();
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Also called by the timer with null arguments. A checked box adds " /RXY " to the command
        /// line; either way the form then closes and the application exits.
        /// </summary>
        private void Start_Click(object sender, System.EventArgs e)
        {
            if (ResetServoXY.Checked)
            {
                StartBRASATEC.CreateProcess(m_processPathName, " /RXY ", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
            }
            else
            {
                StartBRASATEC.CreateProcess(m_processPathName, "", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, null, null);
            }
            Close();
            System.Windows.Forms.Application.Exit();
        }
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartBRASATEC));
			this.Cancel = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer();
			this.Message = new System.Windows.Forms.Label();
			this.Start = new System.Windows.Forms.Button();
			this.ResetServoXY = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.Location = new System.Drawing.Point(249, 139);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(89, 24);
			this.Cancel.TabIndex = 5;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Message
			// 
			this.Message.Location = new System.Drawing.Point(3, 11);
			this.Message.Name = "Message";
			this.Message.Size = new System.Drawing.Size(348, 20);
			this.Message.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Start
			// 
			this.Start.Enabled = false;
			this.Start.Location = new System.Drawing.Point(143, 139);
			this.Start.Name = "Start";
			this.Start.Size = new System.Drawing.Size(89, 24);
			this.Start.TabIndex = 7;
			this.Start.Text = "Start Now";
			this.Start.Click += new System.EventHandler(this.Start_Click);
			// 
			// ResetServoXY
			// 
			this.ResetServoXY.Location = new System.Drawing.Point(143, 182);
			this.ResetServoXY.Name = "ResetServoXY";
			this.ResetServoXY.Size = new System.Drawing.Size(160, 20);
			this.ResetServoXY.TabIndex = 11;
			this.ResetServoXY.Text = "Reset Servo Indexes";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Enabled = false;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(480, 270);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.White;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBox1.Location = new System.Drawing.Point(143, 208);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(254, 48);
			this.textBox1.TabIndex = 14;
			this.textBox1.Text = "Check this box only if:\r\n- Belts, motors, or encoders have been replaced\r\n- Belt" +
				" tension has been adjusted";
			// 
			// StartBRASATEC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(480, 270);
			this.ControlBox = false;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.ResetServoXY);
			this.Controls.Add(this.Start);
			this.Controls.Add(this.Message);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StartBRASATEC";
			this.Text = "Zalbefen Printer Autostart";
			this.Load += new System.EventHandler(this.StartBRASATEC_Load);
			this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Topmost progress window shown by unzipProgressThread during an unpack. Its bar is driven by
    /// a timer, not by the state of the unpack.
    /// </summary>
    public class unzipProgress : System.Windows.Forms.Form
    {
        public unzipProgress()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Position of the bar, cycling from 0 to 99.
        /// </summary>
        private int tickCount = 0;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Makes the first tick push the box that sits over the bar behind the other controls;
        /// later ticks skip this.
        /// </summary>
        private bool sendToBack = true;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(31, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(287, 20);
            this.label1.Text = "Decompressing zip file.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(24, 65);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 25);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 750;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlText;
            this.pictureBox1.Location = new System.Drawing.Point(24, 65);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 25);
            // 
            // unzipProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(348, 125);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Location = new System.Drawing.Point(75, 50);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "unzipProgress";
            this.Text = "Installing Zalbefen Software";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs every 750 ms, so the bar takes 100 ticks, about 75 seconds, to wrap from 99 back to
        /// 0.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Bump the ticker by one.
            tickCount = (tickCount + 1) % 100;

            // Update the progressbar to new position.
            progressBar1.Value = tickCount;

            if (sendToBack)
            {
                sendToBack = false;
                pictureBox1.SendToBack();
            }
        }
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
