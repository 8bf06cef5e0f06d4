using System;
using System.IO;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Reads values from a Windows .INI file: [Section] headers and Key=Value lines, names matched
    /// without regard to case.
    /// </summary>
    public class IniFile
    {
        private readonly string _path;

        public IniFile(string path)
        {
            _path = path;
        }

        // A missing section or key gives an empty string.
        public string IniReadValue(string section, string key)
        {
            var inSection = false;
            foreach (var rawLine in File.ReadAllLines(_path))
            {
                var line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }

                var equals = line.IndexOf('=');
                if (inSection && equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(equals + 1).Trim();
                }
            }

            return string.Empty;
        }
    }
}
