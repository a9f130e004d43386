/*
 * Keeps key=value settings grouped under [section] headers in one text file in the data folder,
 * and rereads the whole file on every call instead of caching it. iniRead and iniWrite both find
 * the key through FindKey, and both run under one lock, so calls from different threads of this
 * process take turns. A write rewrites the entire file in UTF-8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WedgeShots
{
    /// <summary>
    /// データフォルダの設定ファイル (external.ini) の読み書き
    /// </summary>
    class IniFile
    {
        private static IniFile _instance;
        /// <summary>
        /// Created on first use, so every caller shares this one object and therefore the same
        /// lock.
        /// </summary>
        public static IniFile Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new IniFile();
                }
                return _instance;
            }
        }

        private object lockObject = new object();

        private string FilePath
        {
            get { return MyAppSettings.GetSettingPath() + "/external.ini"; }
        }

        /// <summary>
        /// 値を読み込む。キーが無ければ既定値を返す。値は前後の空白も含めてそのまま返す (" 08:30" 等)
        /// </summary>
        public string iniRead(string section, string key, string defaultValue)
        {
            lock (lockObject)
            {
                List<string> lines = ReadLines();
                int index = FindKey(lines, section, key);
                if (index < 0)
                {
                    return defaultValue;
                }
                // Everything after the first '=' is returned as it is: for the line "a = b=c" the
                // result is " b=c", keeping the leading space.
                return lines[index].Substring(lines[index].IndexOf('=') + 1);
            }
        }

        /// <summary>
        /// 値を書き込む。セクションやキーが無ければ追加する
        /// </summary>
        public void iniWrite(string section, string key, string value)
        {
            lock (lockObject)
            {
                List<string> lines = ReadLines();
                int index = FindKey(lines, section, key);
                if (index >= 0)
                {
                    // The replaced line is rebuilt as key=value, so any indentation or spaces
                    // around the old '=' are dropped.
                    lines[index] = key + "=" + value;
                }
                else
                {
                    // The header must match exactly after trimming, with the same letter case,
                    // just as in FindKey.
                    int sectionIndex = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                    if (sectionIndex < 0)
                    {
                        // A missing section is added at the end of the file, and the new key goes
                        // on the line right after it.
                        lines.Add("[" + section + "]");
                        sectionIndex = lines.Count - 1;
                    }
                    // New keys go directly under the header, so they come before any keys already
                    // in that section.
                    lines.Insert(sectionIndex + 1, key + "=" + value);
                }
                // The folder may not exist yet on the first write; reading does not need it,
                // because a missing file reads as empty.
                Directory.CreateDirectory(MyAppSettings.GetSettingPath());
                File.WriteAllLines(FilePath, lines, Encoding.UTF8);
            }
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(FilePath))
            {
                // A missing file gives an empty list, so iniRead returns the default and iniWrite
                // starts a new file.
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(FilePath, Encoding.UTF8));
        }

        private int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Every header resets the match, so keys under other sections are skipped; if
                    // the same section appears twice, both parts are searched.
                    inSection = line == "[" + section + "]";
                }
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                {
                    // The first matching line wins; later duplicate keys are never read or
                    // updated.
                    return i;
                }
            }
            return -1;
        }
    }
}
