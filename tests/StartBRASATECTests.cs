/*
 * Runs the launcher form inside the test process and checks four things: the defaults it writes to
 * the registry, its countdown start, its start button with an extra argument, and its zip updates.
 * Each test makes its own temporary folder the current directory, so the launcher's device paths
 * such as "\Hard Disk" become file names inside that folder. Run hosts the form on a thread of its
 * own. A timer on that thread answers message boxes from a queue and can drive the form once the
 * countdown shows. The program the launcher starts is a shell script that records its arguments in
 * started.txt, which WaitForStart polls. The settings key is deleted before and after every test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Launcher = StartBRASATEC.StartBRASATEC;

namespace Tests
{
    /// <summary>
    /// Shows the launcher window in this process, in a working folder of its own (its CE paths
    /// are files there), with its settings under HKLM\SOFTWARE\Zalbefen\BRASATEC of this
    /// process's registry store. A timer answers its message boxes; the program it starts is a
    /// script that writes its arguments to started.txt.
    /// </summary>
    public class StartBRASATECTests : IDisposable
    {
        const string Key = @"SOFTWARE\Zalbefen\BRASATEC";
        readonly string dir = Path.Combine(Path.GetTempPath(), "startbrasatec-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The current directory belongs to the whole process, so the original is kept here and
        /// restored in Dispose.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory;
        /// <summary>
        /// Holds the button labels of every box answered, in order, such as "Yes/No".
        /// </summary>
        readonly List<string> boxes = new List<string>();

        static StartBRASATECTests()
        {
            // The store is chosen once a process, at the registry's first use.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
        }

        public StartBRASATECTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            // Passing false means no exception is thrown when the key does not exist yet.
            Registry.LocalMachine.DeleteSubKeyTree(Key, false);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
            Registry.LocalMachine.DeleteSubKeyTree(Key, false);
            Directory.Delete(dir, true);
        }

        string Started => Path.Combine(dir, "started.txt");

        void Settings(int delaySeconds)
        {
            string script = Path.Combine(dir, "printer.sh");
            // The script writes all its arguments as one line; with no arguments the file holds
            // only a newline, which Trim turns into "".
            File.WriteAllText(script, "#!/bin/sh\necho \"$*\" > \"" + Started + "\"\n");
            using (Process chmod = Process.Start("chmod", "+x \"" + script + "\""))
                chmod.WaitForExit(5000);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Key))
            {
                key.SetValue("AutoStartDelaySeconds", delaySeconds);
                key.SetValue("BatDetectDelaySeconds", 0);
                key.SetValue("AutoStartProcessToStart", script);
            }
        }

        // Runs the launcher on a thread of its own until it closes (20 s at most). Each message
        // box gets the next answer (its buttons are noted in boxes); once the countdown shows, act
        // runs on the window until it returns true.
        void Run(string[] answers, Func<Form, bool> act = null)
        {
            // Answers are used in order; Assert.Empty at the end requires that every one of them
            // was used.
            var queue = new Queue<string>(answers);
            Exception failure = null;
            // Application.Run blocks while it pumps messages, so the form runs on its own thread.
            // Exceptions are caught into failure because a throw on that thread would not fail the
            // test.
            var thread = new Thread(() =>
            {
                try
                {
                    var launcher = new Launcher();
                    using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // OpenForms is copied first because clicking a button closes the box
                            // and changes the collection during the loop; boxes are found by their
                            // form type name.
                            foreach (Form box in new ArrayList(Application.OpenForms).OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible))
                            {
                                List<Button> buttons = new ArrayList(box.Controls).OfType<Button>().ToList();
                                boxes.Add(string.Join("/", buttons.Select(b => b.Text)));
                                // With no answer left in the queue, the last button is pressed,
                                // for example "No" on a Yes/No box.
                                string answer = queue.Count > 0 ? queue.Dequeue() : buttons.Last().Text;
                                buttons.First(b => b.Text == answer).PerformClick();
                            }
                            // act runs only once the Message label has text (the countdown is
                            // showing), and it runs again on each tick until it returns true,
                            // after which it is cleared.
                            if (act != null && launcher.Controls["Message"].Text != "" && act(launcher))
                                act = null;
                        };
                        timer.Start();
                        Application.Run(launcher);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.Start();
            Assert.True(thread.Join(20000), "the launcher did not close");
            Assert.Null(failure);
            Assert.Empty(queue);
        }

        string WaitForStart()
        {
            // Polls for at most 50 × 100 ms = 5 seconds, until started.txt exists and is not
            // empty.
            for (int i = 0; i < 50 && !(File.Exists(Started) && new FileInfo(Started).Length > 0); i++)
                Thread.Sleep(100);
            // null means the script never ran.
            return File.Exists(Started) ? File.ReadAllText(Started).Trim() : null;
        }

        [Fact]
        public void LoadWritesTheDefaultSettingsIntoAnExistingKey()
        {
            // An existing empty key is created first, so the defaults must be written into it.
            Registry.LocalMachine.CreateSubKey(Key).Close();
            // An autorun batch on the storage card ends the polling at once (declined).
            Directory.CreateDirectory(Path.Combine(dir, @"\Storage Card"));
            File.WriteAllText(Path.Combine(dir, @"\Storage Card\BRASATECAutoRun.bat"), "");

            // "No" declines the autorun-batch box, and the Cancel click then closes the window
            // once the countdown shows.
            Run(new[] { "No" }, f => { ((Button)f.Controls["Cancel"]).PerformClick(); return true; });

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key))
            {
                Assert.Equal(10, key.GetValue("AutoStartDelaySeconds"));
                Assert.Equal(0, key.GetValue("AutoStartMinDelaySeconds"));
                Assert.Equal(5, key.GetValue("BatDetectDelaySeconds"));
                Assert.Equal(@"\hard disk\system\Clk_It_S.exe", key.GetValue("AutoStartProcessToStart"));
                Assert.Equal("", key.GetValue("AutoStartProcessToStart2"));
                Assert.Equal(0, key.GetValue("DoStartProcess2"));
                Assert.Equal(0, key.GetValue("DoSilentInstall"));
            }
            Assert.Equal(new[] { "Yes/No" }, boxes);
        }

        [Fact]
        public void CountdownStartsTheProcessWhenItRunsOut()
        {
            Settings(2);
            var watch = Stopwatch.StartNew();

            Run(new string[0]);

            // "" is the script's empty argument list, which shows the countdown ran the program
            // with no arguments.
            Assert.Equal("", WaitForStart());
            Assert.True(watch.ElapsedMilliseconds >= 2000, "started after " + watch.ElapsedMilliseconds + " ms");
        }

        [Fact]
        public void StartNowWithResetServoIndexesAddsRXY()
        {
            Settings(30);

            Run(new string[0], f =>
            {
                // Start is clicked only once it is enabled; until then act returns false and is
                // tried again on the next tick.
                if (!f.Controls["Start"].Enabled)
                    return false;
                ((CheckBox)f.Controls["ResetServoXY"]).Checked = true;
                ((Button)f.Controls["Start"]).PerformClick();
                return true;
            });

            Assert.Equal("/RXY", WaitForStart());
        }

        [Fact]
        public void ZipUpdateIsExtractedAndACorruptOneRejected()
        {
            Settings(0);
            string zip = Path.Combine(dir, @"\Hard Disk\3Z Installer.zip");
            string content = Path.Combine(dir, "content");
            Directory.CreateDirectory(Path.Combine(content, "System"));
            File.WriteAllText(Path.Combine(content, "readme.txt"), "v2");
            File.WriteAllText(Path.Combine(content, "System", "BRASATECDrv3.dll"), "driver");
            ZipFile.CreateFromDirectory(content, zip);

            // "Yes" accepts the update; the zip's files end up under "\Hard Disk" and the zip is
            // removed.
            Run(new[] { "Yes" });

            Assert.Equal("v2", File.ReadAllText(Path.Combine(dir, @"\Hard Disk\readme.txt")));
            Assert.Equal("driver", File.ReadAllText(Path.Combine(dir, @"\Hard Disk\System\BRASATECDrv3.dll")));
            Assert.False(File.Exists(zip));

            // This file begins like a zip but is not a valid archive.
            File.WriteAllText(zip, "PK\u0003\u0004 not a zip");
            // "Yes" agrees to install it and "OK" closes the error box; the bad zip is deleted all
            // the same.
            Run(new[] { "Yes", "OK" });

            Assert.False(File.Exists(zip));

            // a silent install asks nothing, but rejects a corrupt one all the same
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Key))
                key.SetValue("DoSilentInstall", 1);
            File.WriteAllText(zip, "PK\u0003\u0004 not a zip");
            Run(new[] { "OK" });

            Assert.False(File.Exists(zip));
            // Over the three runs: two install questions, one error box, and the silent run's
            // single error box.
            Assert.Equal(new[] { "Yes/No", "Yes/No", "OK", "OK" }, boxes);
        }
    }
}
