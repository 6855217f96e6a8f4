/*
 * Converts between registry trees and a .reg-style text layout, and uses that layout to load,
 * compare and prune values. Saving walks a key depth-first and writes a header, "[key]" lines and
 * sorted "name"=value lines for string, dword and hex values. Loading and diffing parse the same
 * layout line by line; diffing reads each live value instead of setting it. WriteValue is the one
 * formatter shared by saving, diffing and pruning, and GetKey resolves a full path for loading,
 * diffing and editing, creating keys that are absent. Key deletion works on raw handles through
 * RegEditor calls, and the public entry points report failure through a bool rather than
 * exceptions.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;

namespace RegFile
{
    /// <summary>
    /// Every member is static, and the static strings below are the only data shared between calls.
    /// </summary>
    public class RegFile
    {
        /// <summary>
        /// Prefix of a dword value's text, as in "dword:0000001f"; WriteValue writes it, and Load
        /// and Diff match it with StartsWith.
        /// </summary>
        static string dwordTypeStr = "dword:";
        /// <summary>
        /// Prefix of a binary value's text, followed by comma-separated hex byte pairs that may
        /// continue over lines ending in a backslash.
        /// </summary>
        static string hexTypeStr = "hex:";
        /// <summary>
        /// First line written by Save; Load accepts it outside any key section, where any other
        /// non-blank line makes the load report failure.
        /// </summary>
        static string RegistryFileHeader = "Windows Registry Editor Version 5.00";
        /// <summary>
        /// Full path prefix that CleanKeyValue compares case-insensitively against each key's Name;
        /// keys outside it are neither pruned nor descended into.
        /// </summary>
        static string clickItRoot = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalbefen";

        // rename file or directory
        [DllImport("coredll.dll", EntryPoint = "MoveFileW")]
        public static extern bool MoveFile(string src, string dst);

        // delete a file from file system
        [DllImport("coredll.dll", EntryPoint = "DeleteFileW")]
        public static extern bool DeleteFile(string filename);

        /// <summary>
        /// Same subtree as clickItRoot, but relative to Registry.LocalMachine, used to open the
        /// starting key for pruning.
        /// </summary>
        static string s_ClickItKey = "SOFTWARE\\Zalbefen";

        /// <summary>
        /// FileMode.Create truncates an existing file, then the stream overload does the writing;
        /// any exception from opening or writing becomes false.
        /// </summary>
        public static bool Save(string fileName, RegistryKey topKey)
        {
            bool rv = false;
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                if (fs != null)
                {
                    rv = Save(fs, topKey);
                    fs.Close();
                }
            }
            catch (Exception)
            {
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// Writes the bytes as lowercase two-digit hex, 25 per line, each line indented eight
        /// spaces and comma-separated; every line but the last ends with ",\" so the parsers join
        /// them. For 30 bytes the first line holds bytes 0 to 24 plus ",\", and the second holds
        /// the last 5. An empty array writes no line but still returns true.
        /// </summary>
        static bool WriteBinaryValue(StreamWriter sw, byte[] data)
        {
            bool rv = false;
            if (sw != null && data != null)
            {
                int i = 0;
                while (i < data.Length)
                {
                    StringBuilder sb = new StringBuilder();
                    bool complete = true;

                    // Count of bytes still unwritten; capped at 25 below, so complete stays true
                    // only for the final chunk.
                    int inner_limit = data.Length - i;
                    // line length of 80 is too long ... experiment
                    // and I found that 25 bytes per line will allow
                    // a line length of 76 chars which seems nicer
                    if (inner_limit > 25)
                    {
                        inner_limit = 25;
                        complete = false;
                    }

                    for (int km = 0; km < inner_limit; km++)
                    {
                        if (km == 0)
                            sb.Append("        ");
                        else
                            sb.Append(',');

                        // i advances here, so the outer while ends exactly after the last byte.
                        sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "{0:x2}", data[i++]);
                    }
                    // The trailing backslash tells Load and Diff to read the next line into the
                    // same value.
                    if (!complete)
                        sb.Append(",\\");

                    sw.WriteLine(sb.ToString());
                }
                rv = true;
            }
            return rv;
        }

        /// <summary>
        /// Writes one value line in the .reg layout, reading the data fresh from the key, and
        /// returns false when the value is absent or of a kind other than DWord, Binary or String.
        /// A non-null expectedValue adds the expected data for Diff; its boxed type must fit the
        /// kind: uint for DWord, byte[] for Binary, anything printable for String.
        /// </summary>
        static bool WriteValue(RegistryKey key, StreamWriter sw, string valueName, object expectedValue)
        {
            bool rv = true;
            RegistryValueKind valueKind = RegistryValueKind.Unknown;
            object value = null;
            // GetValueKind throws for a missing name; swallowing it leaves value null, so that
            // case falls into the "missing" branch below.
            try
            {
                valueKind = key.GetValueKind(valueName);
                value = key.GetValue(valueName);
            }
            catch (Exception)
            {
            }
            if (value == null)
            {
                // A missing value becomes a comment line, not a value line; Load and Diff drop
                // text after ';', so they read it back as an empty line, which closes the current
                // key section.
                sw.WriteLine(String.Format("    ; value \"{0}\" is missing", valueName));
                rv = false;
            }
            else
            {
                switch (valueKind)
                {
                    case RegistryValueKind.DWord:
                        {
                            // Dwords come back boxed as int; unboxing to int and converting to
                            // UInt32 keeps the bits, so -1 prints as ffffffff and 31 as 0000001f.
                            UInt32 Udata = (UInt32)((int)value);
                            if (expectedValue != null)
                            {
                                // Diff boxes its expected dword as UInt32, which is why a direct
                                // unbox to uint works here.
                                uint UDexpected = (uint)expectedValue;
                                sw.WriteLine(String.Format("    \"{0}\"={1}{2} ; expected: {3}", valueName, dwordTypeStr, Udata.ToString("x8"), UDexpected.ToString("x8")));
                            }
                            else
                                sw.WriteLine(String.Format("    \"{0}\"={1}{2}", valueName, dwordTypeStr, Udata.ToString("x8")));
                            break;
                        }
                    case RegistryValueKind.Binary:
                        {
                            byte[] data = (byte[])value;

                            if (expectedValue != null)
                            {
                                // The value line ends with a backslash, so the hex lines from
                                // WriteBinaryValue read as its continuation.
                                sw.WriteLine(String.Format("    \"{0}\"={1}\\", valueName, hexTypeStr));
                                WriteBinaryValue(sw, data);

                                // The actual bytes come first, then a comment header and a second
                                // hex block holding the expected bytes.
                                sw.WriteLine("        ; expected: ");
                                data = (byte[])expectedValue;
                                WriteBinaryValue(sw, data);
                            }
                            else
                            {
                                sw.WriteLine(String.Format("    \"{0}\"={1}\\", valueName, hexTypeStr));
                                WriteBinaryValue(sw, data);
                            }
                            break;
                        }
                    case RegistryValueKind.String:
                        {
                            if (expectedValue != null)
                                sw.WriteLine(String.Format(
                                    "    \"{0}\"=\"{1}\" ; expected: \"{2}\"",
                                    valueName,
                                    value.ToString(),
                                    expectedValue.ToString()));
                            else
                                sw.WriteLine(String.Format("    \"{0}\"=\"{1}\"", valueName, value.ToString()));
                            break;
                        }
                    // Any other kind writes nothing and only reports false, which Save and Diff
                    // fold into their own result.
                    default:
                        {
                            rv = false;
                            break;
                        }
                }
            }
            return rv;
        }

        /// <summary>
        /// Writes one key section, then recurses depth-first into every subkey, combining results
        /// with &amp;=. One missing or unsupported value makes the whole save report false, but
        /// output goes on. The "[path]" line appears only when the key has at least one value,
        /// while a blank line follows every key, so a key with no values leaves just an empty line.
        /// </summary>
        static bool ProcessKey(RegistryKey key, StreamWriter sw)
        {
            bool rv = false;
            if (key != null && sw != null)
            {
                rv = true;
                string foundKey = String.Format("[{0}]", key.Name);

                string[] valueNames = key.GetValueNames();

                // Value names are sorted with ArrayList's default comparer, so their output order
                // does not depend on enumeration order; subkeys keep the order GetSubKeyNames
                // returns.
                ArrayList al = new ArrayList(valueNames);
                al.Sort();
                valueNames = al.ToArray(typeof(string)) as string[];

                for (int i = 0; i < key.ValueCount; i++)
                {
                    if (i == 0)
                    {
                        sw.WriteLine(foundKey);
                    }

                    rv &= WriteValue(key, sw, valueNames[i], null);
                }
                sw.WriteLine();
                string[] subKeyNames = key.GetSubKeyNames();
                for (int i = 0; i < key.SubKeyCount; i++)
                {
                    // Subkeys are opened read-only; a name that cannot be opened gives null and is
                    // skipped without touching the result.
                    RegistryKey rk = key.OpenSubKey(subKeyNames[i]);
                    if (rk != null)
                    {
                        rv &= ProcessKey(rk, sw);
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Writes the header and the whole tree under topKey, flushing the writer but not closing
        /// it, so the caller still owns fs and must close it. A null topKey writes nothing and
        /// returns false, as does any exception.
        /// </summary>
        public static bool Save(FileStream fs, RegistryKey topKey)
        {
            bool rv = false;
            try
            {
                StreamWriter sw = new StreamWriter(fs);
                if (sw != null && topKey != null)
                {
                    sw.WriteLine(RegistryFileHeader);
                    rv = ProcessKey(topKey, sw);
                    sw.Flush();
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// Deletes each value under the fixed subtree whose path is absent from regKVKeep. Each
        /// deleted value is first written to sw in .reg layout, so the record keeps its old data.
        /// Subkeys that end up with neither values nor subkeys are removed. The result is true only
        /// when nothing was deleted at this level or below, so false means something was removed,
        /// not that an error occurred.
        /// </summary>
        static bool CleanKeyValue(RegistryKey key, ArrayList regKVKeep, StreamWriter sw)
        {
            bool rv = true;
            if (key != null)
            {
                string[] valueNames = key.GetValueNames();

                // Only keys inside clickItRoot are pruned or descended into; any other key returns
                // true at once.
                if (key.Name.StartsWith(clickItRoot, StringComparison.OrdinalIgnoreCase))
                {
                    // For a key named clickItRoot + "\App" and a value "Mode", useName is
                    // s_ClickItKey + "\App" and keyPath is s_ClickItKey + "\App\Mode", lowered
                    // before the linear Contains lookup.
                    string useName = key.Name.Substring("HKEY_LOCAL_MACHINE\\".Length);

                    int deleted = 0;

                    // The value names were captured before any deletion, so deleting by name
                    // inside the loop does not shift the list being walked.
                    int count = key.ValueCount;
                    for (int i = 0; i < count; i++)
                    {
                        // Keep-list entries have the form "SOFTWARE\Zalbefen\<subkey path>\<value
                        // name>", without the HKEY_LOCAL_MACHINE\ prefix. A value whose path is
                        // not listed (case aside) is deleted.
                        string keyPath = useName + "\\" + valueNames[i];
                        if (!regKVKeep.Contains(keyPath.ToLower()))
                        {
                            // The key header is written once, before the first deleted value of
                            // this key; a blank line closes the section only when something was
                            // deleted.
                            if (deleted == 0)
                            {
                                sw.WriteLine(String.Format("[{0}]", key.Name));
                            }
                            deleted++;
                            // WriteValue must run before DeleteValue, because it reads the value
                            // from the key to record it.
                            WriteValue(key, sw, valueNames[i], null);

                            key.DeleteValue(valueNames[i]);
                            rv = false;
                        }
                    }
                    if (deleted > 0)
                    {
                        sw.WriteLine();
                    }
                    string[] subKeyNames = key.GetSubKeyNames();
                    count = key.SubKeyCount;
                    for (int i = 0; i < count; i++)
                    {
                        // Opened writable, because the recursive call deletes values from it.
                        RegistryKey rk = key.OpenSubKey(subKeyNames[i], true);
                        if (rk != null)
                        {
                            rv &= CleanKeyValue(rk, regKVKeep, sw);
                            // Checked after the recursion, so a key emptied by pruning goes in the
                            // same pass; a key that was already empty is removed too. Its handle
                            // is closed before DeleteSubKey removes it from the parent.
                            if (rk.SubKeyCount == 0 && rk.ValueCount == 0)
                            {
                                rk.Close();
                                key.DeleteSubKey(subKeyNames[i]);
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Reads the keep-list, one path per line, and cleans HKEY_LOCAL_MACHINE\SOFTWARE\Zalbefen.
        /// The removed values are kept in "&lt;keep-list&gt;.removed.reg" whenever something was
        /// removed.
        /// </summary>
        public static bool CleanKeyValue(string regKVKeepFileName)
        {
            // rv becomes true only when the keep-list has at least one line. With an empty list it
            // stays false: pruning is skipped, and the empty temporary record still replaces any
            // earlier ".removed.reg".
            bool rv = false;
            try
            {
                FileStream fs = new FileStream(regKVKeepFileName, FileMode.Open, FileAccess.Read);
                if (fs != null)
                {
                    // The record goes first to a ".removed.tmp" file and is kept under the final
                    // name only when pruning reports a removal (rv false).
                    FileStream removedRegFs = new FileStream(regKVKeepFileName + ".removed.tmp", FileMode.Create, FileAccess.Write);

                    StreamWriter removedSw = new StreamWriter(removedRegFs);
                    ArrayList regKVKeeper = new ArrayList();

                    StreamReader sr = new StreamReader(fs);
                    if (sr != null)
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            rv = true;
                            // Lines are lowercased here, and keyPath is lowercased in the
                            // recursive overload, which makes matching case-insensitive; lines are
                            // not trimmed, so any spaces must match exactly.
                            regKVKeeper.Add(line.ToLower());
                        }
                    }
                    fs.Close();

                    // Opened writable because values and subkeys are deleted through it. If the
                    // subtree is absent, rk is null, nothing is pruned, and rv keeps the true from
                    // a non-empty list.
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(s_ClickItKey, true);
                    if (rv && rk != null)
                    {
                        rv = CleanKeyValue(rk, regKVKeeper, removedSw);
                    }
                    // Closing the writer flushes the record before the file is deleted or renamed.
                    removedSw.Close();

                    // True means nothing was removed, so the empty temporary file is discarded.
                    // Otherwise the previous ".removed.reg" is deleted first, because MoveFileW
                    // does not replace an existing target.
                    if(rv)
                    {
                        DeleteFile(regKVKeepFileName + ".removed.tmp");
                    }
                    else
                    {
                        DeleteFile(regKVKeepFileName + ".removed.reg");
                        MoveFile(regKVKeepFileName + ".removed.tmp", regKVKeepFileName + ".removed.reg");
                    }
                }
            }
            catch (Exception)
            {
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// Opens the file read-only and hands it to the stream overload; an exception while opening
        /// becomes false.
        /// </summary>
        public static bool Load(string fileName)
        {
            bool rv = false;
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                if (fs != null)
                {
                    rv = Load(fs);
                    fs.Close();
                }
            }
            catch (Exception)
            {
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// Applies a .reg-style text stream to the registry line by line. A "[path]" line opens or
        /// creates that key through GetKey, and the "name"=value lines after it set string, dword
        /// or hex values. A blank line closes the key, so later values need a new "[path]". rv
        /// starts true and turns false on any line that cannot be parsed or applied, while
        /// processing goes on with the next line.
        /// </summary>
        public static bool Load(FileStream fs)
        {
            bool rv = false;
            try
            {
                StreamReader sr = new StreamReader(fs);
                if (sr != null)
                {
                    rv = true;
                    RegistryKey key = null;
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Text from the first ';' on is dropped wherever it appears; a line
                        // holding only a comment becomes empty and is handled like a blank line.
                        int semicolonIdx = line.IndexOf(';');
                        if (semicolonIdx >= 0)
                        {
                            if (semicolonIdx > 0)
                                line = line.Substring(0, semicolonIdx);
                            else
                                line = "";
                        }
                        line = line.Trim();
                        if (line.Length > 0)
                        {
                            bool isKeyLine = line[0] == '[';
                            if (isKeyLine)
                            {
                                if (key != null)
                                {
                                    key.Close();
                                    key = null;
                                }
                                // Drops the first and last characters, so "[HKEY_CURRENT_USER\A]"
                                // gives "HKEY_CURRENT_USER\A". An unknown root makes GetKey return
                                // null, and that section's value lines then count as failures.
                                string pathName = line.Substring(1, line.Length - 2);
                                key = GetKey(pathName);
                            }
                            else if (key != null)
                            {
                                // semicolonIdx is reused here for the position of the first '=',
                                // which splits the name from the value.
                                semicolonIdx = line.IndexOf('=');
                                if (semicolonIdx > 0)
                                {
                                    string name = line.Substring(0, semicolonIdx);
                                    string value = line.Substring(semicolonIdx + 1);
                                    // Only quoted names longer than their two quotes are accepted,
                                    // so an empty name "" or an unquoted name such as @ sets rv
                                    // false.
                                    if (name.Length > 2 && name[0] == '"' && name[name.Length - 1] == '"')
                                    {
                                        name = name.Substring(1, name.Length - 2);
                                        RegistryValueKind valueKind = RegistryValueKind.Unknown;
                                        try
                                        {
                                            if (value.StartsWith("\""))
                                            {
                                                valueKind = RegistryValueKind.String;
                                                // The first and last characters are stripped as the
                                                // quotes; no escape sequences are interpreted.
                                                value = value.Substring(1, value.Length - 2);
                                                key.SetValue(name, value, valueKind);
                                            }
                                            else if (value.StartsWith(dwordTypeStr))
                                            {
                                                value = value.Substring(dwordTypeStr.Length);
                                                valueKind = RegistryValueKind.DWord;
                                                // The digits are parsed as hex. A value of
                                                // 0x80000000 or more is stored through a signed int
                                                // with the same bits, so "dword:ffffffff" is written
                                                // as -1; smaller values are stored as a boxed
                                                // UInt32.
                                                UInt32 v = UInt32.Parse(value, System.Globalization.NumberStyles.HexNumber);
                                                if (v >= 0x80000000)
                                                {
                                                    int signedV = (int)v;
                                                    object boxedV = signedV;
                                                    key.SetValue(name, boxedV, valueKind);
                                                }
                                                else
                                                {
                                                    object boxedV = v;
                                                    key.SetValue(name, boxedV, valueKind);
                                                }
                                            }
                                            else if (value.StartsWith(hexTypeStr))
                                            {
                                                // Lowercasing lets the digit lookup below use one
                                                // lowercase table; everything after the prefix on
                                                // this line is scanned.
                                                value = value.Substring(hexTypeStr.Length).Trim().ToLower();
                                                valueKind = RegistryValueKind.Binary;

                                                List<byte> binaryData = new List<byte>();
                                                int j = 0;
                                                byte bDigit = 0;
                                                bool gotLowerDigit = false;

                                                while (j < value.Length)
                                                {
                                                    char thisChar = value[j++];
                                                    // Hex digits are collected in pairs into bytes, and
                                                    // any other character except a backslash, such as a
                                                    // comma or space, discards a half-collected digit.
                                                    // For "0a,ff", '0' and 'a' give 0x0a, the comma
                                                    // resets, and 'f','f' give 0xff.
                                                    int xdigit = "0123456789abcdef".IndexOf(thisChar);
                                                    if (xdigit >= 0)
                                                    {
                                                        if (gotLowerDigit)
                                                        {
                                                            bDigit = (byte)((bDigit << 4) + xdigit);
                                                            binaryData.Add(bDigit);
                                                            gotLowerDigit = false;
                                                        }
                                                        else
                                                        {
                                                            bDigit = (byte)xdigit;
                                                            gotLowerDigit = true;
                                                        }
                                                    }
                                                    else if (thisChar == '\\')
                                                    {
                                                        // The bytes continue on the next line of the stream,
                                                        // which replaces value and restarts the scan from
                                                        // its first character; nothing after the backslash
                                                        // on the current line is read.
                                                        value = sr.ReadLine();
                                                        if (value != null)
                                                        {
                                                            value = value.Trim().ToLower();
                                                            j = 0;
                                                            gotLowerDigit = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        gotLowerDigit = false;
                                                    }
                                                }
                                                object boxedV = binaryData.ToArray();
                                                // Set once, after all continuation lines are
                                                // consumed, so an empty byte list still stores a
                                                // zero-length binary value.
                                                key.SetValue(name, boxedV, valueKind);
                                            }
                                            else
                                            {
                                                // Any other value prefix counts as a failure, but
                                                // the key stays open for the lines that follow.
                                                rv = false;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            rv = false;
                                        }
                                        // continue skips the rv = false below, which is reached
                                        // only for a value line whose name is not properly quoted.
                                        continue;
                                    }
                                    rv = false;
                                }
                            }
                            else if (line != RegistryFileHeader)
                            {
                                // Non-blank lines outside any key section fail, except the header
                                // line.
                                rv = false;
                            }
                        }
                        else
                        {
                            // A blank line ends the section; the key is closed, so later value
                            // lines are not applied to it.
                            if (key != null)
                            {
                                key.Close();
                                key = null;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// Splits a full key path into a root code and the rest, matching the root against the Name
        /// prefixes of the Registry root keys. For "HKEY_LOCAL_MACHINE\Software\A" it sets baseKey
        /// to RootKey.HKEY_LOCAL_MACHINE and returns "\Software\A", keeping the leading backslash.
        /// A path that matches no root returns null with baseKey 0.
        /// </summary>
        public static string ExtractRootAndKeyStr(string input, ref uint baseKey)
        {
            string keyName = null;
            baseKey = 0;
            if (input.StartsWith(Registry.ClassesRoot.Name))
            {
                baseKey = (uint)RegEdit.RegEditor.RootKey.HKEY_CLASSES_ROOT;
                keyName = input.Substring(Registry.ClassesRoot.Name.Length);
            }
                
            else if (input.StartsWith(Registry.CurrentUser.Name))
            {
                baseKey = (uint)RegEdit.RegEditor.RootKey.HKEY_CURRENT_USER;
                keyName = input.Substring(Registry.CurrentUser.Name.Length);
            }
                
            else if (input.StartsWith(Registry.LocalMachine.Name))
            {
                baseKey = (uint)RegEdit.RegEditor.RootKey.HKEY_LOCAL_MACHINE;
                keyName = input.Substring(Registry.LocalMachine.Name.Length);
            }
                
            else if (input.StartsWith(Registry.Users.Name))
            {
                baseKey = (uint)RegEdit.RegEditor.RootKey.HKEY_USERS;
                keyName = input.Substring(Registry.Users.Name.Length);
            }
                
            return keyName;
        }

        /// <summary>
        /// Lists subkey names through the native enumeration calls on a handle instead of
        /// RegistryKey.GetSubKeyNames. The handle is opened from the path that ExtractRootAndKeyStr
        /// derives from key.Name, and names are read by index for as many subkeys as
        /// key.SubKeyCount reports.
        /// </summary>
        public static string[] GetSubKeyNames(RegistryKey key)
        {
            ArrayList arrayL = new ArrayList();

            int MAX_KEY_LENGTH = 255;
            char[] lpClass = null;
            int lpcClass = 0;
            // Each name is read into this fixed 255-character buffer.
            char[] achKey = new char[MAX_KEY_LENGTH];   // buffer for subkey names
            uint hKeyRoot = 0;
            uint hKey = 0;
            string relativeName = RegFile.ExtractRootAndKeyStr(key.Name, ref hKeyRoot);
            int retCode;
            retCode = RegEdit.RegEditor.RegOpenKeyEx(hKeyRoot, relativeName, 0, 0, ref hKey);
            int cbName;
            for (int i = 0; i < key.SubKeyCount; i++)
            {
                // cbName carries the buffer size in and the name length out, so it is reset before
                // every call, and the string is cut to exactly that length.
                cbName = MAX_KEY_LENGTH;
                retCode = RegEdit.RegEditor.RegEnumKeyEx(hKey,
                    i,
                    achKey,
                    ref cbName,
                    0,
                    lpClass,
                    ref lpcClass,
                    0);
                arrayL.Add(new string(achKey, 0, cbName));
            }
            RegEdit.RegEditor.RegCloseKey(hKey);
            return arrayL.ToArray(typeof(string)) as string[];
        }

        //*************************************************************
        //
        //  RegDelnodeRecurse()
        //
        //  Purpose:    Deletes a registry key and all its subkeys / values.
        //
        //  Parameters: hKeyRoot    -   Root key
        //              lpSubKey    -   SubKey to delete
        //
        //  Return:     0 if successful.
        //              non-zero if an error occurs.
        //
        //*************************************************************
        static private int RegDelnodeRecurse(uint hKeyRoot, string lpSubKey)
        {
            // A key that RegDeleteKey removes on the first try ends the work here; otherwise its
            // children are deleted one by one before a second try.
            int retCode = -1; // registry function result code
            int ERROR_SUCCESS = 0;
            int ERROR_FILE_NOT_FOUND = 2;
            int KEY_QUERY_VALUE = 0x0001;
            int KEY_ENUMERATE_SUB_KEYS = 0x0008;
            int KEY_NOTIFY = 0x0010;


            // First, see if we can delete the key without having
            // to recurse.

            retCode = RegEdit.RegEditor.RegDeleteKey(hKeyRoot, lpSubKey);
            if (retCode == ERROR_SUCCESS)
                return retCode;

            uint hKey = 0;

            // Opened for query, enumeration and notify access. A key that no longer exists counts
            // as success (0); any other open failure returns 1.
            retCode = RegEdit.RegEditor.RegOpenKeyEx(hKeyRoot, lpSubKey,
                0, KEY_QUERY_VALUE | KEY_ENUMERATE_SUB_KEYS | KEY_NOTIFY, ref hKey);
            if (retCode != ERROR_SUCCESS)
            {
                if (retCode == ERROR_FILE_NOT_FOUND)
                    return 0;
                return 1;
            }
            // The separator is appended once, so each child path is the parent plus the child
            // name: "A\" plus "B" gives "A\B".
            if (!lpSubKey.EndsWith("\\"))
                lpSubKey += "\\";

            int dwSize = 260;// MAX_PATH;
            char[] szName = new char[260];
            int lpcClass = 0;
            // Enumerate the keys

            dwSize = 260; // MAX_PATH;
            // Index 0 is enumerated every time, because each successful recursive call deletes
            // that child and the next remaining one moves to index 0. The loop stops when
            // enumeration fails because no children are left, or when a child's deletion returns
            // non-zero; in both cases the final delete below decides the result.
            retCode = RegEdit.RegEditor.RegEnumKeyEx(hKey, 0,
                szName, ref dwSize, 0,
                null, ref lpcClass,
                0);

            if (retCode == ERROR_SUCCESS)
            {
                do
                {
                    if ((retCode = RegDelnodeRecurse(hKeyRoot, lpSubKey + new string(szName, 0, dwSize))) != 0)
                        break;

                    // dwSize is in/out like cbName in GetSubKeyNames and is reset to the buffer
                    // size before each enumeration.
                    dwSize = 260;
                    retCode = RegEdit.RegEditor.RegEnumKeyEx(hKey, 0,
                        szName, ref dwSize, 0,
                        null, ref lpcClass,
                        0);
                }
                while (retCode == ERROR_SUCCESS);
            }

            // The handle is closed before the final delete of the key it refers to.
            RegEdit.RegEditor.RegCloseKey(hKey);

            // Try again to delete the key, without the separator added above.
            retCode = RegEdit.RegEditor.RegDeleteKey(hKeyRoot, lpSubKey.TrimEnd('\\'));
            return retCode;
        }

        //*************************************************************
        //
        //  RegDelnode()
        //
        //  Purpose:    Deletes a registry key and all its subkeys / values.
        //
        //  Parameters: hKeyRoot    -   Root key
        //              lpSubKey    -   SubKey to delete
        //
        //  Return:     0 if successful.
        //              non-zero if an error occurs.
        //
        //*************************************************************
        static private int RegDelnode(uint hKeyRoot, string lpSubKey)
        {
            int iRC;

            string lpEnd = new string(lpSubKey.ToCharArray());

            // The worker's code is returned unchanged, so 0 still means success.
            iRC = RegDelnodeRecurse(hKeyRoot, lpEnd);
            return iRC;
        }
        //*************************************************************

        public static bool DeleteKey(string keyStr)
        {
            // Deletes a key and its whole subtree by opening the parent as a handle and deleting
            // the last path segment relative to it. keyStr must contain a backslash: without one,
            // LastIndexOf returns -1, Substring throws, and that exception is not caught here.
            int RRC = -1;
            // "HKEY_CURRENT_USER\A\B" splits into parent "HKEY_CURRENT_USER\A" and child "B";
            // ExtractRootAndKeyStr then gives the parent's relative name "\A".
            string parentKeyStr = keyStr.Substring(0, keyStr.LastIndexOf('\\'));
            string childKeyStr = keyStr.Substring(keyStr.LastIndexOf('\\') + 1);
            
            uint hKeyParent = 0;
            
            uint hKeyRoot = 0;
            string relativeName = RegFile.ExtractRootAndKeyStr(parentKeyStr, ref hKeyRoot);

            RRC = RegEdit.RegEditor.RegOpenKeyEx(
                hKeyRoot,
                relativeName,
                0,
                479,
                ref hKeyParent);

            // The parent handle is closed only when it was opened. The result is true only when
            // the open and the delete both return 0.
            if (0 == RRC)
            {
                RRC = RegDelnode(hKeyParent, childKeyStr);
                RegEdit.RegEditor.RegCloseKey(hKeyParent);
            }
            if (0 != RRC)
                return false;
            else
                return true;
        }

        /// <summary>
        /// GetKey creates the key when it is absent, so deleting a value from a nonexistent key can
        /// leave an empty key behind. The one-argument DeleteValue throws when the value does not
        /// exist, which is caught and reported as false.
        /// </summary>
        public static bool DeleteVal(string keyStr, string valueName)
        {
            bool rv = false;
            try
            {
                RegistryKey rk = GetKey(keyStr);
                if (rk != null)
                {
                    rk.DeleteValue(valueName);
                    rk.Close();
                    rv = true;
                }
            }
            catch (Exception)
            {
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// Sets one value from text and calls RegEditor.Persist after each successful write. Only
        /// String and DWord kinds are written; any other existing kind returns false without a
        /// change. GetKey creates the key if needed.
        /// </summary>
        public static bool Edit(string keyStr, string valueName, string value)
        {
            bool rv = false;
            try
            {
                RegistryKey key = GetKey(keyStr);
                if (key != null)
                {
                    RegistryValueKind valueKind = RegistryValueKind.Unknown;
                    try
                    {
                        // An existing value keeps its current kind. An absent value (GetValueKind
                        // throws, or gives Unknown under Mono) takes the kind from the input text.
                        valueKind = key.GetValueKind(valueName);
                        if (key.GetValue(valueName) == null) throw new IOException(valueName);
                    }
                    catch (Exception)
                    {
                        // The surrounding quotes are stripped only here, so an existing string
                        // value is stored exactly as given, quotes included.
                        if (value.StartsWith("\""))
                        {
                            valueKind = RegistryValueKind.String;
                            value = value.Substring(1, value.Length - 2);
                        }
                        else
                        {
                            valueKind = RegistryValueKind.DWord;
                        }
                    }

                    switch (valueKind)
                    {
                        case RegistryValueKind.String:
                            key.SetValue(valueName, value, RegistryValueKind.String);
                            rv = true;
                            RegEdit.RegEditor.Persist();
                            break;
                        case RegistryValueKind.DWord:
                            {
                                // Dword text is parsed as decimal here, unlike the hex digits that
                                // Load reads; text that is not an unsigned decimal number throws
                                // and yields false.
                                UInt32 v = UInt32.Parse(value);
                                key.SetValue(valueName, (int)v, RegistryValueKind.DWord);
                                rv = true;
                                RegEdit.RegEditor.Persist();
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// Compares the registry against the file and writes the differences to fileName +
        /// ".diff.txt", created fresh on each run. "No Difference found" is added only when the
        /// comparison found nothing and hit no error.
        /// </summary>
        public static bool Diff(string fileName)
        {
            bool rv = false;
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                if (fs != null)
                {
                    StreamReader sr = new StreamReader(fs);

                    FileStream diffFs = new FileStream(fileName + ".diff.txt", FileMode.Create, FileAccess.Write);
                    StreamWriter diffsw = new StreamWriter(diffFs);

                    // Both streams are closed here, not by the stream overload, which only reads
                    // and writes them.
                    rv = Diff(sr, diffsw);
                    if(rv)
                        diffsw.WriteLine("No Difference found");
                    diffsw.Flush();
                    fs.Close();
                    diffFs.Close();
                }
            }
            catch (Exception)
            {
                rv = false;
            }
            return rv;
        }
        
        /// <summary>
        /// Parses the same layout as Load, but instead of setting values it reads each named value
        /// from the open key and writes a report entry when its kind or data differs. The key path
        /// is written once per section, after a blank line, before its first difference;
        /// last_key_displayed tracks this. rv starts true and turns false on any difference or
        /// unparseable line.
        /// </summary>
        public static bool Diff(StreamReader sr, StreamWriter sw)
        {
            bool rv = false;
            try
            {
                if(sr != null && sw != null)
                {
                    rv = true;
                    RegistryKey key = null;
                    string line;
                    string last_key_str = "";
                    bool last_key_displayed = false;
                    while ((line = sr.ReadLine()) != null)
                    {
                        int semicolonIdx = line.IndexOf(';');
                        if (semicolonIdx >= 0)
                        {
                            if (semicolonIdx > 0)
                                line = line.Substring(0, semicolonIdx);
                            else
                                line = "";
                        }
                        line = line.Trim();
                        if (line.Length > 0)
                        {
                            bool isKeyLine = line[0] == '[';
                            if (isKeyLine)
                            {
                                if (key != null)
                                {
                                    key.Close();
                                    key = null;
                                }
                                string pathName = line.Substring(1, line.Length - 2);
                                // GetKey creates an absent key, so a comparison can add empty keys
                                // to the registry. When the root is not recognised, GetKey returns
                                // null and reading key.Name throws, which ends the whole
                                // comparison with false.
                                key = GetKey(pathName);
                                last_key_str = String.Format("[{0}]", key.Name);
                                last_key_displayed = false;
                            }
                            else if (key != null)
                            {
                                semicolonIdx = line.IndexOf('=');
                                if (semicolonIdx > 0)
                                {
                                    string name = line.Substring(0, semicolonIdx);
                                    string value = line.Substring(semicolonIdx + 1);
                                    if (name.Length > 2 && name[0] == '"' && name[name.Length - 1] == '"')
                                    {
                                        name = name.Substring(1, name.Length - 2);
                                        RegistryValueKind valueKind = RegistryValueKind.Unknown;
                                        object foundV = null;
                                        try
                                        {
                                            // A missing value makes GetValueKind throw. Swallowing
                                            // it leaves foundV null and valueKind Unknown, so the
                                            // checks below treat it as a data difference, not a
                                            // kind mismatch.
                                            valueKind = key.GetValueKind(name);
                                            foundV = key.GetValue(name);
                                        }
                                        catch (Exception)
                                        {

                                        }

                                        try
                                        {
                                            if (value.StartsWith("\""))
                                            {
                                                // A kind mismatch is reported only for a value that
                                                // exists, and its data is then not compared.
                                                if (foundV != null && valueKind != RegistryValueKind.String)
                                                {
                                                    if(!last_key_displayed)
                                                    {
                                                        sw.WriteLine("");
                                                        sw.WriteLine(last_key_str);
                                                        last_key_displayed = true;
                                                    }
                                                    sw.WriteLine(String.Format("    ; value \"{0}\" unexpected type was {1} expected {2}", name, valueKind.ToString(), RegistryValueKind.String.ToString()));
                                                    rv = false;
                                                }
                                                else
                                                {
                                                    value = value.Substring(1, value.Length - 2);
                                                    string s = null;
                                                    try
                                                    {
                                                        // For a missing value foundV is null and ToString
                                                        // throws. s stays null, the Equals test fails, and
                                                        // WriteValue then records the value as missing.
                                                        s = foundV.ToString();
                                                    }
                                                    catch { }
                                                    if (!value.Equals(s))
                                                    {
                                                        if (!last_key_displayed)
                                                        {
                                                            sw.WriteLine("");
                                                            sw.WriteLine(last_key_str);
                                                            last_key_displayed = true;
                                                        }
                                                        // The expected text is passed as a string, which
                                                        // WriteValue's String branch prints with ToString.
                                                        object expected = value;
                                                        WriteValue(key, sw, name, expected);
                                                        rv = false;
                                                    }
                                                }                                                
                                            }
                                            else if (value.StartsWith(dwordTypeStr))
                                            {
                                                if (foundV != null && valueKind != RegistryValueKind.DWord)
                                                {
                                                    if (!last_key_displayed)
                                                    {
                                                        sw.WriteLine("");
                                                        sw.WriteLine(last_key_str);
                                                        last_key_displayed = true;
                                                    }
                                                    sw.WriteLine(String.Format("    ; value \"{0}\" unexpected type was {1} expected {2}", name, valueKind.ToString(), RegistryValueKind.DWord.ToString()));
                                                    rv = false;
                                                }
                                                else
                                                {
                                                    value = value.Substring(dwordTypeStr.Length);
                                                    UInt32 v = UInt32.Parse(value, System.Globalization.NumberStyles.HexNumber);
                                                    // Boxed as UInt32 so WriteValue can unbox it
                                                    // directly as uint for the expected column.
                                                    object expected = v;
                                                    UInt32 foundDW = 0;
                                                    try
                                                    {
                                                        // Live dwords come boxed as int. A missing value
                                                        // throws here and leaves foundDW 0, so the foundV
                                                        // null test below is what tells a missing value from
                                                        // a stored zero.
                                                        foundDW = (uint)((int)foundV);
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }

                                                    if (foundV == null || v != foundDW)
                                                    {
                                                        if (!last_key_displayed)
                                                        {
                                                            sw.WriteLine("");
                                                            sw.WriteLine(last_key_str);
                                                            last_key_displayed = true;
                                                        }
                                                        WriteValue(key, sw, name, expected);
                                                        rv = false;
                                                    }
                                                }
                                            }
                                            else if (value.StartsWith(hexTypeStr))
                                            {
                                                if (foundV != null && valueKind != RegistryValueKind.Binary)
                                                {
                                                    if (!last_key_displayed)
                                                    {
                                                        sw.WriteLine("");
                                                        sw.WriteLine(last_key_str);
                                                        last_key_displayed = true;
                                                    }
                                                    sw.WriteLine(String.Format("    ; value \"{0}\" unexpected type was {1} expected {2}", name, valueKind.ToString(), RegistryValueKind.Binary.ToString()));
                                                    rv = false;
                                                }
                                                else
                                                {
                                                    // Same pairwise hex decoding as Load, including
                                                    // continuation lines read from sr, so a hex block
                                                    // spanning lines is consumed before the next line is
                                                    // examined.
                                                    value = value.Substring(hexTypeStr.Length).Trim().ToLower();
                                                    valueKind = RegistryValueKind.Binary;

                                                    List<byte> binaryData = new List<byte>();
                                                    int j = 0;
                                                    byte bDigit = 0;
                                                    bool gotLowerDigit = false;

                                                    while (j < value.Length)
                                                    {
                                                        char thisChar = value[j++];
                                                        int xdigit = "0123456789abcdef".IndexOf(thisChar);
                                                        if (xdigit >= 0)
                                                        {
                                                            if (gotLowerDigit)
                                                            {
                                                                bDigit = (byte)((bDigit << 4) + xdigit);
                                                                binaryData.Add(bDigit);
                                                                gotLowerDigit = false;
                                                            }
                                                            else
                                                            {
                                                                bDigit = (byte)xdigit;
                                                                gotLowerDigit = true;
                                                            }
                                                        }
                                                        else if (thisChar == '\\')
                                                        {
                                                            value = sr.ReadLine();
                                                            if (value != null)
                                                            {
                                                                value = value.Trim().ToLower();
                                                                j = 0;
                                                                gotLowerDigit = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            gotLowerDigit = false;
                                                        }
                                                    }
                                                    object expected = binaryData.ToArray();
                                                    byte[] unboxedFFv = null;
                                                    byte[] unboxedV = null;
                                                    try
                                                    {
                                                        // expected is always a byte[]. foundV is null for a
                                                        // missing value, which leaves unboxedV null and
                                                        // marks the value as different.
                                                        unboxedFFv = (byte[])expected;
                                                        unboxedV = (byte[])foundV;
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                    bool same = false;
                                                    // The arrays count as equal only when their lengths
                                                    // match and every byte matches position by position.
                                                    if (unboxedFFv != null && unboxedV != null)
                                                    {
                                                        same = true;
                                                        if (unboxedFFv.Length != unboxedV.Length)
                                                        {
                                                            same = false;
                                                        }
                                                        else
                                                        {
                                                            for (int m = 0; m < unboxedFFv.Length; m++)
                                                            {
                                                                if (unboxedFFv[m] != unboxedV[m])
                                                                {
                                                                    same = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (unboxedFFv == null || unboxedV == null || !same)
                                                    {
                                                        if (!last_key_displayed)
                                                        {
                                                            sw.WriteLine("");
                                                            sw.WriteLine(last_key_str);
                                                            last_key_displayed = true;
                                                        }
                                                        WriteValue(key, sw, name, expected);
                                                        rv = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Any other value prefix counts as a difference
                                                // without writing anything to the report.
                                                rv = false;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            rv = false;
                                        }
                                        continue;
                                    }
                                    // Reached only when the name is not a quoted string longer
                                    // than two characters.
                                    rv = false;
                                }
                            }
                        }
                        else
                        {
                            // A blank line, or one holding only a comment, closes the current key.
                            // Value lines after it are ignored until the next key line, where Load
                            // would report them as failures.
                            if (key != null)
                            {
                                key.Close();
                                key = null;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
                rv = false;
            }
            return rv;
        }

        /// <summary>
        /// Resolves a full path such as "HKEY_CURRENT_USER\A\B" by matching its root name and
        /// opening the rest with CreateSubKey, which creates missing keys and opens them writable.
        /// An unrecognised root returns null. For a bare root such as "HKEY_CURRENT_USER",
        /// Substring past the end throws; the exception is swallowed after startKey is set, so the
        /// root key itself is returned.
        /// </summary>
        static RegistryKey GetKey(string input)
        {
            RegistryKey rk = null;
            string subKeyPath = null;
            RegistryKey startKey = null;
            try
            {
                if (input.StartsWith(Registry.ClassesRoot.Name))
                {
                    startKey = Registry.ClassesRoot;
                    // The +1 skips the separator after the root name, unlike ExtractRootAndKeyStr,
                    // which keeps it.
                    subKeyPath = input.Substring(Registry.ClassesRoot.Name.Length+1);
                }

                else if (input.StartsWith(Registry.CurrentUser.Name))
                {
                    startKey = Registry.CurrentUser;
                    subKeyPath = input.Substring(Registry.CurrentUser.Name.Length+1);
                }

                else if (input.StartsWith(Registry.LocalMachine.Name))
                {
                    startKey = Registry.LocalMachine;
                    subKeyPath = input.Substring(Registry.LocalMachine.Name.Length+1);
                }
               
                else if (input.StartsWith(Registry.Users.Name))
                {
                    startKey = Registry.Users;
                    subKeyPath = input.Substring(Registry.Users.Name.Length+1);
                }

            }
            catch (Exception)
            {
            }
            if (startKey != null)
            {
                if (subKeyPath != null)
                {
                    rk = startKey.CreateSubKey(subKeyPath);
                }
                else
                {
                    rk = startKey;
                }

            }
            return rk;
        }
    }
}
