using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// Reads and writes one ini file ([SECTION] and KEY=VALUE lines, UTF-8). Sections and keys match
    /// whatever their case and are written upper-cased; a null value removes the key.
    /// </summary>
    public class IniUtil
    {
        private static readonly object _lock = new object();

        private readonly string _path;

        public IniUtil(string path)
        {
            _path = path;
        }

        public string GetValue(string section, string key)
        {
            lock (_lock)
            {
                var lines = Read();
                int i = Find(lines, section, key, out _);
                return i < 0 ? string.Empty : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            }
        }

        public void SetValue(string section, string key, string value)
        {
            lock (_lock)
            {
                var lines = Read();
                int i = Find(lines, section, key, out int end);
                string line = $"{key.ToUpper()}={value?.Replace("\r", "").Replace("\n", "")}";
                if (i >= 0 && value == null) lines.RemoveAt(i);
                else if (i >= 0) lines[i] = line;
                else if (value == null) return;
                else if (end >= 0) lines.Insert(end, line);
                else lines.AddRange(new[] { $"[{section.ToUpper()}]", line });
                Directory.CreateDirectory(Path.GetDirectoryName(_path));
                File.WriteAllLines(_path, lines, new UTF8Encoding(false));
            }
        }

        private List<string> Read() => File.Exists(_path) ? new List<string>(File.ReadAllLines(_path, Encoding.UTF8)) : new List<string>();

        /// <summary>
        /// The index of the key's line, or -1. end is where a new key of the section goes (after its
        /// last non-blank line), or -1 when the section is missing.
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inside = false;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inside = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inside) end = i + 1;
                    continue;
                }
                if (!inside || line.Length == 0) continue;
                end = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }
}
