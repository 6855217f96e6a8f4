/*
 * Runs the log server as a separate mono process and checks what it writes to its log files, its
 * audit CSV files and its settings. Each test instance gets a fresh temporary folder holding a
 * file-backed registry store. The constructor seeds device and logger values there, and Start
 * points the child process at the store through MONO_REGISTRY_PATH. Tests send UDP datagrams that
 * start with a one-byte command. The server writes on its own schedule, so tests poll files or
 * settings with Wait until the expected text shows up. Dispose stops every started process and
 * waits for the port to be freed before deleting the folder, so the next test's StartServer check
 * does not find it taken.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts LogServer.exe under mono, each test with its own registry store and folder, and
    /// talks to it as its clients do: datagrams [command][text] to 127.1.1.1:61453.
    /// </summary>
    public class LogServerTests : IDisposable
    {
        /// <summary>
        /// Every test uses this one fixed endpoint, so only one server can listen at a time;
        /// StartServer asserts that the port is free before launching.
        /// </summary>
        static readonly IPEndPoint Server = new IPEndPoint(IPAddress.Parse("127.1.1.1"), 61453);
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and its
        /// stores and logs never mix with another test's.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "logserver-test-" + Guid.NewGuid().ToString("N"));
        readonly string loggerKey;
        /// <summary>
        /// Slot 0 holds the main server and slot 1 a second instance; Dispose skips any slot left
        /// null.
        /// </summary>
        readonly Process[] started = new Process[2];

        public LogServerTests()
        {
            // The store keeps each key as a folder of lowercase names under reg/LocalMachine, with
            // its values in values.xml; this one holds the logger settings.
            loggerKey = Path.Combine(dir, "reg", "LocalMachine", "software", "zalbefen", "brasatec", "logger");
            Directory.CreateDirectory(loggerKey);
            // These device values open every log file; the first test expects "ModelType = M1" and
            // "SerialNumber = S1" as its first two lines.
            WriteKey(Path.Combine(dir, "reg", "LocalMachine", "software", "zalbefen", "brasatec", "register"),
                "<value name=\"ModelType\" type=\"string\">M1</value><value name=\"SerialNumber\" type=\"string\">S1</value>");
            // Level Info and 5242880 bytes (5 × 1024 × 1024) are large enough that no test rotates
            // files unless it calls Settings itself.
            Settings("Info", 5242880);
        }

        public void Dispose()
        {
            foreach (Process p in started.Where(p => p != null))
            {
                if (!p.HasExited)
                {
                    // A process that has already ended is not killed, only waited on.
                    p.Kill();
                }
                p.WaitForExit(10000);
            }
            // The port must be released before teardown returns, because the next test's
            // StartServer fails if it still finds the socket bound.
            Wait(() => !Listening(), "the port to be released");
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// With MaxLogFiles set to 2, the ring is Log(1) and Log(2); the server switches between
        /// them as each one fills.
        /// </summary>
        string Log(int n) { return Path.Combine(dir, "BRASATECLog_" + n + ".txt"); }
        string Csv(int n) { return Path.Combine(dir, "BRASATECAuditLog_" + n + ".csv"); }

        static void WriteKey(string key, string values)
        {
            Directory.CreateDirectory(key);
            // Each call rewrites the whole values.xml, so every value of the key is replaced
            // together and none from an earlier call survives.
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>" + values + "</values>");
        }

        /// <summary>
        /// The server can be running when this is called; it reads the new values only after a
        /// reload datagram (command 1), as ReloadTakesTheNewLevel does.
        /// </summary>
        void Settings(string level, int maxSize, int auditMaxSize = 524288)
        {
            // The working file names start at file 1, so a fresh server writes first to Log(1) and
            // Csv(1).
            WriteKey(loggerKey,
                "<value name=\"FileName\" type=\"string\">" + Path.Combine(dir, "BRASATECLog") + "</value>" +
                "<value name=\"workingFileName\" type=\"string\">" + Log(1) + "</value>" +
                "<value name=\"AuditFileName\" type=\"string\">" + Path.Combine(dir, "BRASATECAuditLog") + "</value>" +
                "<value name=\"workingAuditFileName\" type=\"string\">" + Csv(1) + "</value>" +
                "<value name=\"Level\" type=\"string\">" + level + "</value>" +
                "<value name=\"MaxSize\" type=\"int\">" + maxSize + "</value>" +
                "<value name=\"MaxLogFiles\" type=\"int\">2</value>" +
                "<value name=\"AuditMaxSize\" type=\"int\">" + auditMaxSize + "</value>");
        }

        string Setting(string name)
        {
            // Reads the store file directly, so values the server writes back are visible; an
            // absent name gives null, which lets equality waits keep polling.
            return XDocument.Load(Path.Combine(loggerKey, "values.xml")).Root.Elements("value")
                .Where(v => (string)v.Attribute("name") == name).Select(v => v.Value).FirstOrDefault();
        }

        /// <summary>The server's socket is bound (its line in /proc/net/udp: 127.1.1.1:61453).</summary>
        static bool Listening()
        {
            return File.ReadAllText("/proc/net/udp").Contains(" 0101017F:F00D ");
        }

        static void Wait(Func<bool> done, string what)
        {
            // After 15 seconds, the assert inside the loop fails the test with the description of
            // what it awaited instead of hanging.
            DateTime deadline = DateTime.Now.AddSeconds(15);
            while (!done())
            {
                Assert.True(DateTime.Now < deadline, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        static string Read(string file)
        {
            // A missing file reads as empty, so WaitFor keeps polling until the server creates it.
            if (!File.Exists(file))
            {
                return "";
            }
            // Sharing ReadWrite and Delete lets the test read while the server still holds the
            // file open for writing or replaces it on rotation.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
            {
                return reader.ReadToEnd();
            }
        }

        void WaitFor(string file, string text)
        {
            Wait(() => Read(file).Contains(text), "\"" + text + "\" in " + Path.GetFileName(file));
        }

        Process Start(int slot)
        {
            // The path is quoted so that a base directory containing spaces stays one argument to
            // mono.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogServer.exe") + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = dir,
                RedirectStandardOutput = true,
            };
            // Both variables point into the test folder, so the server reads this test's store and
            // keeps its temporary files there.
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "reg");
            info.EnvironmentVariables["TMPDIR"] = dir;
            // The process is stored before it is returned, so Dispose stops it even when the test
            // fails early.
            started[slot] = Process.Start(info);
            return started[slot];
        }

        Process StartServer()
        {
            Assert.False(Listening(), "another LogServer holds 127.1.1.1:61453");
            Process server = Start(0);
            // Datagrams sent before the socket is bound would be lost, so tests send only after
            // the port shows up.
            Wait(() => Listening(), "LogServer to listen");
            return server;
        }

        static void Send(int command, string text)
        {
            using (var client = new UdpClient())
            {
                // Byte 0 is the command (the tests use 0 for a log line, 1 reload, 2 terminate, 3
                // audit), followed by the text as ASCII.
                byte[] data = new byte[] { (byte)command }.Concat(Encoding.ASCII.GetBytes(text)).ToArray();
                client.Send(data, data.Length, Server);
            }
        }

        [Fact]
        public void StartWritesDeviceLinesAndStartLineThenAppendsLogLines()
        {
            StartServer();
            WaitFor(Log(1), "Starting log server");
            Send(0, "2026/01/02 03:04:05  Info hello from a client");
            WaitFor(Log(1), "hello from a client");

            // After splitting: indexes 0–2 are the device lines, 3 is the server's start line, and
            // 4 is the client line copied verbatim.
            string[] lines = Read(Log(1)).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ModelType = M1", lines[0]);
            Assert.Equal("SerialNumber = S1", lines[1]);
            Assert.StartsWith("SoftwareVersion = ", lines[2]);
            Assert.EndsWith(" Info Starting log server", lines[3]);
            Assert.Equal("2026/01/02 03:04:05  Info hello from a client", lines[4]);
        }

        [Fact]
        public void AuditRecordGoesToLogAndCsvWhichRotatesAroundItsRing()
        {
            // CSV header 67 bytes, each record 49 with AuditMaxSize 150: a file holds two records, then the next opens.
            Settings("Info", 5242880, 150);
            StartServer();
            for (int i = 1; i <= 5; i++)
            {
                // Fields are separated by " Audit "; the last field is "9" plus twelve more nines,
                // which shows up as the 13-digit 9999999999999 in the CSV.
                Send(3, "2026/01/02 03:04:0" + i + " Audit Ink Audit SN" + i + " Audit LOT7 Audit 1 Audit 9" + new string('9', 12));
                // Waiting for each record before sending the next keeps the five records in order.
                WaitFor(Log(1), " Audit SN" + i + " Audit ");
            }
            // The CSV write can lag behind the log line, so this waits separately for the last
            // record.
            WaitFor(Csv(1), ",SN5,");

            string header = "Log entry,Type,Serial Number,Lot Number,Quantity,Remaining Credits" + Environment.NewLine;
            // Records 1 and 2 filled Csv(1), records 3 and 4 filled Csv(2), and record 5 wrapped
            // round to Csv(1), which was started over with only the header before it.
            Assert.Equal(header + "2026/01/02 03:04:05,Ink,SN5,LOT7,1,9999999999999" + Environment.NewLine, Read(Csv(1)));
            Assert.StartsWith(header, Read(Csv(2)));
            Assert.Contains(",SN3,", Read(Csv(2)));
            Assert.Contains(",SN4,", Read(Csv(2)));
            // After the wrap, the stored audit file number is back to 1.
            Assert.Equal("1", Setting("CurrentAuditLogNumber"));
            Assert.Equal(Csv(1), Setting("workingAuditFileName"));
        }

        [Fact]
        public void LogRotatesAroundItsRingAndKeepsTheWorkingFileInTheRegistry()
        {
            // Device lines and start line (about 105 bytes), then 100-byte lines: with MaxSize 250
            // each file takes two lines before the next one opens; MaxLogFiles is 2.
            Settings("Info", 250);
            StartServer();
            WaitFor(Log(1), "Starting log server");
            for (int i = 1; i <= 3; i++)
            {
                Send(0, "L" + i + new string('.', 97));
                // L1 and L2 fit in file 1; L3 overflows it and opens file 2.
                WaitFor(Log(i < 3 ? 1 : 2), "L" + i + ".");
            }
            Wait(() => Setting("CurrentLogNumber") == "2", "CurrentLogNumber 2");
            Assert.Equal(Log(2), Setting("workingFileName"));
            // A newly opened file starts again with the device lines.
            Assert.StartsWith("ModelType = M1", Read(Log(2)));

            for (int i = 4; i <= 5; i++)
            {
                Send(0, "L" + i + new string('.', 97));
                // L4 is the second line in file 2; L5 overflows it and wraps back to file 1.
                WaitFor(Log(i < 5 ? 2 : 1), "L" + i + ".");
            }
            // Back to file 1: the oldest lines were dropped with it.
            Assert.DoesNotContain("L1.", Read(Log(1)));
            Assert.StartsWith("ModelType = M1", Read(Log(1)));
            Wait(() => Setting("CurrentLogNumber") == "1", "CurrentLogNumber 1");
            Assert.Equal(Log(1), Setting("workingFileName"));
        }

        [Fact]
        public void ReloadTakesTheNewLevel()
        {
            StartServer();
            // This first reload runs at Info. The marker that follows gives the test a line to
            // wait on.
            Send(1, "");
            Send(0, "marker");
            WaitFor(Log(1), "marker");

            Settings("Debug", 5242880);
            // The first of these reloads reads Debug while the level is still Info. The second
            // reload runs at Debug and logs its own call.
            Send(1, "");
            Send(1, "");
            // Once this Debug line is in the log, the new level is in force; the "end" marker then
            // closes off the lines to be counted.
            WaitFor(Log(1), "Debug LogServer.LogHandle LC_LoadConfig");
            Send(0, "end");
            WaitFor(Log(1), "end");
            // Only the reload after the one that read Debug is logged.
            Assert.Single(Read(Log(1)).Split('\n'), l => l.Contains("LC_LoadConfig"));
        }

        [Fact]
        public void TerminateEndsTheServer()
        {
            Process server = StartServer();
            Send(2, "");
            Assert.True(server.WaitForExit(15000), "LogServer did not end on LC_Terminate");
        }

        [Fact]
        public void SecondInstanceReportsToTheRunningServerAndExits()
        {
            Process server = StartServer();
            WaitFor(Log(1), "Starting log server");
            // Start is used rather than StartServer because the port is already taken; this
            // instance must report to the first one and exit while the first keeps running.
            Process second = Start(1);
            Assert.True(second.WaitForExit(15000), "the second LogServer did not exit");
            WaitFor(Log(1), " Error Log Server already running... terminating this instance");
            Assert.False(server.HasExited);
        }
    }
}
