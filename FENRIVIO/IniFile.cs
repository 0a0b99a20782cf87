/*
 * Reads and writes key=value lines grouped under [section] headers in a UTF-8 text file. Every
 * call reads the whole file, and every write rewrites it, inside one lock per instance. FindKey
 * locates both the key's line and the point where a new key belongs. Section and key names are
 * trimmed and matched without regard to case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FENRIVIO
{
    /// <summary>
    /// INI配置文件读写，UTF-8编码
    /// </summary>
    public class IniFile
    {
        private readonly string sPath;
        /// <summary>
        /// The lock belongs to this instance; two IniFile objects on the same path do not share it.
        /// </summary>
        private readonly object fileLock = new object();

        public IniFile(string sPath)
        {
            this.sPath = sPath;
        }

        /// <summary>
        /// 读取键值，文件、节或键不存在时返回默认值
        /// </summary>
        public string IniReadValue(string section, string key, string defaultValue)
        {
            lock (fileLock)
            {
                List<string> lines = ReadLines();
                int iSectionEnd;
                int iLine = FindKey(lines, section, key, out iSectionEnd);
                if (iLine < 0)
                {
                    return defaultValue;
                }
                // The value is everything after the first '=', trimmed, so "Addr = a=b" gives
                // "a=b".
                return lines[iLine].Substring(lines[iLine].IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// 写入键值，节或键不存在时新建
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            lock (fileLock)
            {
                List<string> lines = ReadLines();
                int iSectionEnd;
                int iLine = FindKey(lines, section, key, out iSectionEnd);
                string sLine = key + "=" + value;
                if (iLine >= 0)
                {
                    lines[iLine] = sLine;
                }
                else if (iSectionEnd >= 0)
                {
                    // A new key goes after the section's last non-empty line. For
                    // ["[A]","x=1","","[B]"], writing y=2 into A gives
                    // ["[A]","x=1","y=2","","[B]"].
                    lines.Insert(iSectionEnd, sLine);
                }
                else
                {
                    // A missing section is appended at the end of the file.
                    lines.Add("[" + section + "]");
                    lines.Add(sLine);
                }
                // Encoding.UTF8 writes a byte order mark at the start of the file.
                File.WriteAllLines(sPath, lines, Encoding.UTF8);
            }
        }

        private List<string> ReadLines()
        {
            // A missing file reads as empty, so reads return the default and the first write
            // creates the file.
            if (!File.Exists(sPath))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(sPath, Encoding.UTF8));
        }

        /// <summary>
        /// 返回键所在行；iSectionEnd为节内最后一个非空行之后的位置，节不存在时为-1
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int iSectionEnd)
        {
            iSectionEnd = -1;
            bool bInSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (bInSection)
                    {
                        // Only the first section with a matching name is searched; a later
                        // duplicate section and later duplicate keys are never reached.
                        return -1;
                    }
                    bInSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (bInSection)
                    {
                        iSectionEnd = i + 1;
                    }
                }
                else if (bInSection && line.Length > 0)
                {
                    iSectionEnd = i + 1;
                    int iEqual = line.IndexOf('=');
                    // iEqual > 0 means that a line beginning with '=' never matches any key.
                    if (iEqual > 0 && string.Equals(line.Substring(0, iEqual).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
