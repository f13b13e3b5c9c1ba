using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace _solleTiaLauncher
{
    /// <summary>
    /// Reads and writes an ANSI INI file ("[section]" lines followed by "key=value" lines).
    /// Section and key names compare without case, as the Windows profile functions do.
    /// </summary>
    public class iniUtil
    {
        private string iniPath;

        public iniUtil(string path)
        {
            this.iniPath = path;
        }

        /// <summary>
        /// A missing file, section or key gives an empty string.
        /// </summary>
        public string GetIniValue(string Section, string Key)
        {
            if (!File.Exists(iniPath)) return string.Empty;

            string[] lines = File.ReadAllLines(iniPath, Encoding.Default);
            int nKeyLine = FindKeyLine(lines, FindSection(lines, Section), Key);
            if (nKeyLine < 0) return string.Empty;

            return lines[nKeyLine].Substring(lines[nKeyLine].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Creates the file, the section and the key as needed, and replaces an existing value.
        /// No blank lines are written.
        /// </summary>
        public void SetIniValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(iniPath) ? File.ReadAllLines(iniPath, Encoding.Default).ToList() : new List<string>();

            int nSection = FindSection(lines.ToArray(), Section);
            if (nSection < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else
            {
                int nKeyLine = FindKeyLine(lines.ToArray(), nSection, Key);
                if (nKeyLine < 0)
                {
                    // The new key goes at the end of its section.
                    int nInsert = nSection + 1;
                    while (nInsert < lines.Count && !IsSectionLine(lines[nInsert])) nInsert++;
                    lines.Insert(nInsert, Key + "=" + Value);
                }
                else
                {
                    lines[nKeyLine] = Key + "=" + Value;
                }
            }
            File.WriteAllLines(iniPath, lines, Encoding.Default);
        }

        private static bool IsSectionLine(string line)
        {
            string s = line.Trim();
            return s.StartsWith("[") && s.EndsWith("]");
        }

        private static int FindSection(string[] lines, string Section)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                string s = lines[i].Trim();
                if (IsSectionLine(s) && s.Substring(1, s.Length - 2).Trim().Equals(Section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int FindKeyLine(string[] lines, int nSection, string Key)
        {
            if (nSection < 0) return -1;
            for (int i = nSection + 1; i < lines.Length && !IsSectionLine(lines[i]); i++)
            {
                int len = lines[i].IndexOf('=');
                if (len > 0 && lines[i].Substring(0, len).Trim().Equals(Key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
