/*
 * Reads and writes key=value lines under [section] headers in SysKobo.ini beside the program.
 * Every call rereads the whole file and every write rewrites it, so nothing is cached between
 * calls. Section and key names match regardless of letter case.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SysKobo.Stdlib {
    /// <summary>
    /// 設定ファイル (プログラムのフォルダの SysKobo.ini) の読み書き
    /// </summary>
    public static class iniFile {
        static string FileName {
            get { return Path.Combine(Tool.GetAppPath(), "SysKobo.ini"); }
        }

        public static string GetIniString(string section, string key, string def) {
            List<string> lines = ReadLines();
            int i = FindKey(lines, section, key);
            // The value is everything after the first '=', trimmed, so " ConnectionString =
            // Host=h;Database=d " yields "Host=h;Database=d"; a missing file, section or key gives
            // def.
            return i < 0 ? def : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public static bool GetIniBool(string section, string key, bool def) {
            bool b;
            // bool.TryParse takes only true or false in any letter case; other text or a missing
            // key returns def.
            return bool.TryParse(GetIniString(section, key, string.Empty), out b) ? b : def;
        }

        public static void WriteIniString(string section, string key, string value) {
            List<string> lines = ReadLines();
            int i = FindKey(lines, section, key);
            if (i >= 0) {
                // The replaced line loses its original spacing and indentation.
                lines[i] = key + "=" + value;
            } else {
                int s = lines.FindIndex(l => IsSection(l, section));
                if (s < 0) {
                    lines.Add("[" + section + "]");
                    s = lines.Count - 1;
                }
                // A new key goes right after the first matching header, or after a header appended
                // at the end of the file.
                lines.Insert(s + 1, key + "=" + value);
            }
            File.WriteAllLines(FileName, lines);
        }

        static List<string> ReadLines() {
            return File.Exists(FileName) ? new List<string>(File.ReadAllLines(FileName)) : new List<string>();
        }

        static bool IsSection(string line, string section) {
            return string.Equals(line.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>section の key の行番号。無ければ -1</summary>
        static int FindKey(List<string> lines, string section, string key) {
            bool bIn = false;
            for (int i = 0; i < lines.Count; i++) {
                string l = lines[i].Trim();
                int eq = l.IndexOf('=');
                // Keys before any header never match, a section that repeats is searched in each
                // of its parts, and eq > 0 skips lines whose key would be empty.
                if (l.StartsWith("[")) {
                    bIn = IsSection(l, section);
                } else if (bIn && eq > 0 && string.Equals(l.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) {
                    return i;
                }
            }
            return -1;
        }
    }
}
