/*
 * Loads an ini file into an in-memory table of sections and keys in one pass during construction,
 * and the file is not read again. get is the one lookup that the boolean and integer readers build
 * on, and each getter gives null for an absent or unreadable value.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SyvoMex.Tools.Files.Ini
{
    /// <summary>
    /// Reads an ini file once: [section] headers, key=value lines, ';' or '#' comments. Section
    /// and key names are case-insensitive. A missing file leaves BIsInitialized false.
    /// </summary>
    public class InifileParser
    {
        private readonly Dictionary<string, Dictionary<string, string>> m_sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public bool BIsInitialized { get; private set; }

        public InifileParser(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return;

            // Key lines that come before the first section header have no section to go into, so
            // they are dropped.
            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    // A repeated header reopens the same table, so the keys of both blocks merge
                    // and a later value for a key overwrites the earlier one.
                    if (!m_sections.TryGetValue(name, out current))
                    {
                        current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        m_sections[name] = current;
                    }
                    continue;
                }

                int equal = line.IndexOf('=');
                // Requiring equal > 0 drops lines with no '=' or with an empty key; "a=b=c" splits
                // at the first '=', giving key "a" and value "b=c".
                if (current != null && equal > 0)
                {
                    current[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
                }
            }
            // Reached only after the whole file is read; a missing file returns early, which
            // leaves the flag false and makes every get return null.
            BIsInitialized = true;
        }

        /// <summary>
        /// The value, or null when the section or the key is absent.
        /// </summary>
        public string get(string section, string key)
        {
            Dictionary<string, string> values;
            string value;
            if (m_sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
                return value;
            return null;
        }

        public bool? getBoolean(string section, string key)
        {
            bool result;
            string value = get(section, key);
            if (value == null)
                return null;
            if (bool.TryParse(value, out result))
                return result;
            // Apart from true or false in any letter case, "1" and "0" are accepted; "yes" gives
            // null.
            if (value == "1" || value == "0")
                return value == "1";
            return null;
        }

        public int? getInteger(string section, string key)
        {
            int result;
            return int.TryParse(get(section, key), out result) ? result : (int?)null;
        }
    }
}
