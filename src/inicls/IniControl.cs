/*
 * Reads and writes key=value lines in INI files by scanning the whole file as text in the system's
 * default code page. Both getIni and setIni locate a key through find_key, which finds the section
 * header with find_section and then searches lines up to the next header. setIni rewrites the
 * entire file on every call: it replaces an existing line, appends the key to an existing section,
 * or adds a new section at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace inicls
{
    /// <summary>
    /// INI 파일 읽기/쓰기 (Encoding.Default). 없는 파일, 섹션, 키는 ""로 읽습니다.
    /// </summary>
    public class IniControl
    {
        public static string getIni(string file, string section, string key)
        {
            // A missing file, section or key all read as "", so callers cannot tell a missing key
            // from an empty value.
            if (!File.Exists(file)) return "";
            string[] lines = File.ReadAllLines(file, Encoding.Default);
            int at = find_key(lines, section, key);
            if (at < 0) return "";
            // The value is everything after the first '=', trimmed, so "user = a=b " gives "a=b".
            return lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        public static void setIni(string file, string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(file))
            {
                lines.AddRange(File.ReadAllLines(file, Encoding.Default));
            }
            int at = find_key(lines, section, key);
            if (at >= 0)
            {
                // The line is rewritten as key=value, so spacing around '=' and the stored casing
                // of the key are replaced by the caller's.
                lines[at] = key + "=" + value;
            }
            else
            {
                int sec = find_section(lines, section);
                if (sec < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    // 섹션의 마지막 줄 다음에 넣기
                    int end = sec + 1;
                    while (end < lines.Count && !lines[end].Trim().StartsWith("[")) end++;
                    while (end > sec + 1 && lines[end - 1].Trim() == "") end--;
                    // Example: for lines [a], x=1, blank, [b], the forward scan stops at index 3
                    // and the backward scan at 2, so the new key is inserted before the blank
                    // line.
                    lines.Insert(end, key + "=" + value);
                }
            }
            File.WriteAllLines(file, lines.ToArray(), Encoding.Default);
        }

        private static int find_section(IList<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                // Section names match after trimming and ignore case; the first match wins, so
                // later duplicate sections are never read or written.
                if (string.Equals(lines[i].Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        private static int find_key(IList<string> lines, string section, string key)
        {
            int sec = find_section(lines, section);
            if (sec < 0) return -1;
            for (int i = sec + 1; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
            {
                int eq = lines[i].IndexOf('=');
                // eq > 0 skips lines without '=' or starting with '='; keys match after trimming
                // and ignore case, and the first match in the section wins.
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }
}
