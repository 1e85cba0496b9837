/*
 * Finds the first matching key in a named section of an INI file, comparing names without regard
 * to case, and trims the result.
 */
using System;
using System.IO;

namespace POS.Class
{
    /// <summary>
    /// Reads key=value settings from an INI file in managed code. A missing file, section or key
    /// gives an empty string, as GetPrivateProfileString does.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public string IniReadValue(string Section, string Key)
        {
            string[] lines;
            try
            {
                // A missing file or folder raises an IOException subtype, which gives an empty
                // value.
                lines = File.ReadAllLines(path);
            }
            catch (IOException)
            {
                return string.Empty;
            }
            string current = string.Empty;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                // Lines before the first header have section "", so they only match an empty
                // section name.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                }
                else if (line.Contains("=") && string.Equals(current, Section, StringComparison.OrdinalIgnoreCase))
                {
                    // The line is split at the first '=', so "Key=a=b" returns "a=b". If a key
                    // appears twice, the first one wins.
                    int eq = line.IndexOf('=');
                    if (string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(eq + 1).Trim();
                    }
                }
            }
            return string.Empty;
        }
    }
}
