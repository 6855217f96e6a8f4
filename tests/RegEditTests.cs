/*
 * Drives the registry tool's command-line verbs import, export, diff, clean, delete and edit by
 * running it under mono. Every run uses a named store inside the test's own temporary folder. Run
 * builds the quoted command line, selects the store through MONO_REGISTRY_PATH and returns
 * standard output; in the asserted success cases that output is empty. Export writes check.reg and
 * reads it back, so results are checked through the tool's own export format. Using two stores,
 * "a" and "b", lets a round trip be compared across separate stores.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs RegEdit.exe's command line under mono, each test on a registry store of its own
    /// (MONO_REGISTRY_PATH in a temp folder); RegFile reaches the store through the coredll
    /// stand-in as well as through Microsoft.Win32.Registry.
    /// </summary>
    public class RegEditTests : IDisposable
    {
        const string Printer = @"HKEY_LOCAL_MACHINE\SOFTWARE\Zalbefen\Printer";
        /// <summary>
        /// The sample holds a string, a dword, a binary value and one nested subkey, so import and
        /// export are tested on each value kind and on subkeys.
        /// </summary>
        const string PrinterReg =
            "Windows Registry Editor Version 5.00\n\n" +
            "[HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalbefen\\Printer]\n" +
            "    \"Model\"=\"EZ 200\"\n" +
            "    \"Mask\"=dword:ffffffff\n" +
            "    \"Blob\"=hex:01,0a,ff\n\n" +
            "[HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalbefen\\Printer\\Heads\\Head1]\n" +
            "    \"Serial\"=\"H-1\"\n\n";

        /// <summary>
        /// A fresh GUID folder per test instance keeps stores and files of different tests apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "regedit-tests-" + Guid.NewGuid().ToString("N"));

        public RegEditTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(At("printer.reg"), PrinterReg);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        string At(string name)
        {
            return Path.Combine(dir, name);
        }

        string Run(string store, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegEdit.exe");
            string line = "\"" + exe + "\"";
            foreach (string arg in args)
                line += " \"" + arg.Replace("\"", "\\\"") + "\"";
            var info = new ProcessStartInfo("mono", line)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = At(store);
            // HOME points into the test folder, so anything written under the home folder stays
            // inside it and is deleted with it.
            info.EnvironmentVariables["HOME"] = dir;
            using (Process p = Process.Start(info))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(30000))
                {
                    p.Kill();
                    Assert.Fail("RegEdit did not exit");
                }
                return output.Result;
            }
        }

        string Export(string store, string key)
        {
            // check.reg is overwritten on each call, so only the latest export is read back.
            Run(store, "export", key, At("check.reg"));
            return File.ReadAllText(At("check.reg"));
        }

        [Fact]
        public void ExportThenImportRoundTripsStringDwordAndBinaryValues()
        {
            Run("a", "import", At("printer.reg"));
            string first = Export("a", Printer);
            Assert.Contains("\"Model\"=\"EZ 200\"", first);
            Assert.Contains("\"Mask\"=dword:ffffffff", first);
            // A binary value is exported as "hex:\" with its bytes indented on the next line;
            // carriage returns are stripped so the check works with either line ending.
            Assert.Contains("\"Blob\"=hex:\\\n        01,0a,ff", first.Replace("\r", ""));
            Assert.Contains("\"Serial\"=\"H-1\"", first);

            File.WriteAllText(At("first.reg"), first);
            // Importing the exported text into a second store must print nothing, and exporting it
            // from there must give identical text.
            Assert.Equal("", Run("b", "import", At("first.reg")));
            Assert.Equal(first, Export("b", Printer));
        }

        [Fact]
        public void DiffReportsAChangedAndAMissingValue()
        {
            Run("s", "import", At("printer.reg"));
            // The expected file changes Model to "EZ 300" and adds a dword Gone before Mask; Mask
            // and Serial stay as stored, so the report must not mention them.
            File.WriteAllText(At("expected.reg"), PrinterReg.Replace("EZ 200", "EZ 300").Replace("\"Mask\"", "\"Gone\"=dword:00000001\n    \"Mask\""));

            Assert.Contains("found differences", Run("s", "diff", At("expected.reg")));
            // The report is written next to the input file, with ".diff.txt" added to its name.
            string report = File.ReadAllText(At("expected.reg.diff.txt"));
            Assert.Contains("\"Model\"=\"EZ 200\" ; expected: \"EZ 300\"", report);
            Assert.Contains("; value \"Gone\" is missing", report);
            Assert.DoesNotContain("Mask", report);
            Assert.DoesNotContain("Serial", report);
        }

        [Fact]
        public void CleanRemovesValuesMissingFromTheKeepListAndKeepsListedOnes()
        {
            Run("s", "import", At("printer.reg"));
            // Each line of the keep list is a key path without the hive, followed by a value name;
            // values not listed (Mask, Blob) are to be removed.
            File.WriteAllText(At("keep.txt"), "SOFTWARE\\Zalbefen\\Printer\\Model\nSOFTWARE\\Zalbefen\\Printer\\Heads\\Head1\\Serial\n");

            Assert.Contains("item(s) removed", Run("s", "clean", At("keep.txt")));
            string left = Export("s", Printer);
            Assert.Contains("\"Model\"=\"EZ 200\"", left);
            Assert.Contains("\"Serial\"=\"H-1\"", left);
            Assert.DoesNotContain("Mask", left);
            Assert.DoesNotContain("Blob", left);
            // Removed values are saved as a .reg file next to the list, and the working .tmp file
            // must be gone afterwards.
            string removed = File.ReadAllText(At("keep.txt.removed.reg"));
            Assert.Contains("\"Mask\"=dword:ffffffff", removed);
            Assert.False(File.Exists(At("keep.txt.removed.tmp")));
        }

        [Fact]
        public void DeleteKeyRemovesTheKeyWithItsSubkeys()
        {
            Run("s", "import", At("printer.reg"));
            // A sibling key is created through edit so the test can show that delete removes only
            // the named subtree.
            Run("s", "edit", @"HKEY_LOCAL_MACHINE\SOFTWARE\Zalbefen\Other", "Kept", "1");
            // The store keeps key names as lowercase folders, so the subtree can be checked
            // directly on disk.
            string machine = Path.Combine(At("s"), "LocalMachine", "software", "zalbefen");
            Assert.True(Directory.Exists(Path.Combine(machine, "printer", "heads", "head1")));

            Assert.Equal("", Run("s", "delete", Printer));
            Assert.False(Directory.Exists(Path.Combine(machine, "printer")));
            Assert.True(Directory.Exists(Path.Combine(machine, "other")));
            Assert.Contains("could not delete key", Run("s", "delete", @"HKEY_LOCAL_MACHINE\SOFTWARE\NoSuch\Key"));
        }

        [Fact]
        public void EditAndDeleteOfValuesFromTheCommandLine()
        {
            Run("s", "import", At("printer.reg"));
            Assert.Equal("", Run("s", "edit", Printer, "Owner", "\"Lab 2\""));
            // 4000000000 is above Int32's range, yet it is stored as a dword: the export shows
            // ee6b2800, which is 4000000000 in hex.
            Assert.Equal("", Run("s", "edit", Printer, "Limit", "4000000000"));
            Assert.Equal("", Run("s", "edit", Printer, "Mask", "7"));
            // Editing an existing dword with text that is not a number fails and prints an error.
            Assert.Contains("could not edit", Run("s", "edit", Printer, "Mask", "seven"));
            Assert.Equal("", Run("s", "delete", Printer, "Blob"));
            // Deleting the same value a second time fails, because the first delete already
            // removed it.
            Assert.Contains("could not delete value", Run("s", "delete", Printer, "Blob"));

            string now = Export("s", Printer);
            Assert.Contains("\"Owner\"=\"Lab 2\"", now);
            Assert.Contains("\"Limit\"=dword:ee6b2800", now);
            Assert.Contains("\"Mask\"=dword:00000007", now);
            Assert.DoesNotContain("Blob", now);
        }
    }
}
