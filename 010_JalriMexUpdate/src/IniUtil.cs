using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JalriMex.Update
{
    /// <summary>
    /// The ini file that the main program shares with the updater (cache\Setting.ini), read and
    /// written as the Windows profile functions do: sections and keys match in any case, a new
    /// one is written in upper case as the main program writes it, and a null value removes the
    /// key. Plain file code, as the updater runs alone beside the main program.
    /// </summary>
    public class IniUtil
    {
        private readonly string INIPATH;

        public IniUtil(string INIPath)
        {
            INIPATH = INIPath;
        }

        public string GetValue(string Section, string Key)
        {
            var lines = Read();
            var i = Find(lines, Section, Key, out _);
            return i < 0 ? string.Empty : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public void SetValue(string Section, string Key, string Value)
        {
            var lines = Read();
            var i = Find(lines, Section, Key, out int end);
            if (i >= 0)
            {
                if (Value == null) lines.RemoveAt(i);
                else lines[i] = Key.ToUpper() + "=" + Value;
            }
            else if (Value != null)
            {
                if (end < 0)
                {
                    lines.Add("[" + Section.ToUpper() + "]");
                    end = lines.Count;
                }
                lines.Insert(end, Key.ToUpper() + "=" + Value);
            }
            File.WriteAllLines(INIPATH, lines);
        }

        private List<string> Read() => File.Exists(INIPATH) ? File.ReadAllLines(INIPATH).ToList() : new List<string>();

        /// <summary>
        /// The line of the key in the section, or -1; end is the line after the section's last
        /// entry, or -1 when there is no such section.
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            var inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = string.Equals(line.Trim('[', ']'), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) end = i + 1;
                }
                else if (inSection && line.Length > 0)
                {
                    end = i + 1;
                    var eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
                }
            }
            return -1;
        }
    }
}
