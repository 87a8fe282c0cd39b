using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AppHelper
{
    /// <summary>
    /// Keeps values in a YAML file of sections holding keys:
    /// <code>
    /// Log:
    ///   X: 10
    /// </code>
    /// Other lines of the file are kept as they are.
    /// </summary>
    public class YamlHelper
    {
        private readonly string _fileName;

        public YamlHelper(string fileName)
        {
            this._fileName = fileName;
        }

        /// <summary>
        /// Sets key under section to value and saves the file at once. A missing file, section or
        /// key is created.
        /// </summary>
        public void SetValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(this._fileName)
                ? new List<string>(File.ReadAllLines(this._fileName, Encoding.UTF8))
                : new List<string>();

            int sectionLine = lines.FindIndex(l => l.TrimEnd() == section + ":");
            if (sectionLine < 0)
            {
                lines.Add(section + ":");
                lines.Add("  " + key + ": " + value);
            }
            else
            {
                // The section runs over the indented lines that follow it.
                int end = sectionLine + 1;
                for (int i = sectionLine + 1; i < lines.Count && (lines[i].StartsWith(" ") || lines[i].Trim().Length == 0); i++)
                {
                    if (lines[i].Trim().Length != 0)
                        end = i + 1;
                }
                int keyLine = -1;
                for (int i = sectionLine + 1; i < end; i++)
                {
                    if (lines[i].Trim().StartsWith(key + ":"))
                    {
                        keyLine = i;
                        break;
                    }
                }
                if (keyLine >= 0)
                    lines[keyLine] = "  " + key + ": " + value;
                else
                    lines.Insert(end, "  " + key + ": " + value);
            }
            File.WriteAllLines(this._fileName, lines.ToArray(), Encoding.UTF8);
        }
    }
}
