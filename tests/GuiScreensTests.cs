using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using EZPrinterCE;
using Tests;
using Xunit;

namespace GuiScreensTests
{
    public class JobStatusScreenTests
    {
        /// <summary>
        /// The printer keeps a job's statistics as ..\Jobs\&lt;start yyyyMMddHHmm&gt;_&lt;job name
        /// without its extension&gt;.JobStats.txt; the job status screen fetches that file from the
        /// controller's address by TFTP into the temp folder.
        /// </summary>
        [Fact]
        public void JobStatusScreen_FetchesTheJobLogNamedAfterTheJob()
        {
            string job = "jobstats-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string stats = "202603050907_" + job + ".JobStats.txt";
            string local = Path.Combine(Path.GetTempPath(), stats);
            using (TftpServer tftp = new TftpServer())
            using (ControllerLink link = new ControllerLink(null, "127.0.0.1", null))
            {
                tftp.Put(@"..\Jobs\" + stats, "layers 200 of 200\n");
                byte[] start = Wire.Time(2026, 3, 5, 9, 7, 30);
                link.Send(Wire.DataFrame(EZPDatastore.SubType.CmdDataJobStatus,
                    Wire.Tlv(0, start, 7, 12, 14, (byte)EZPDatastore.JobState_t.JobRunning, 15, job + ".stl")));
                link.WaitForQueue(1);
                link.Status.ProcessRemoteData();

                JobStatus_Form form = new JobStatus_Form(link.Status);
                try
                {
                    form.UpdateAllData();
                    // With a handle the end of transfer goes to the form's thread, which this test
                    // does not run (it would start notepad.exe).
                    Assert.NotEqual(IntPtr.Zero, form.Handle);
                    typeof(JobStatus_Form).GetMethod("JobLog_iconClickable_UC_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });

                    Stopwatch w = Stopwatch.StartNew();
                    while (!(File.Exists(local) && File.ReadAllText(local) == "layers 200 of 200\n") && w.ElapsedMilliseconds < 20000)
                        Thread.Sleep(100);
                    Assert.Equal("layers 200 of 200\n", File.ReadAllText(local));
                }
                finally
                {
                    form.Dispose();
                    File.Delete(local);
                    tftp.Delete(@"..\Jobs\" + stats);
                }
            }
        }
    }
}
