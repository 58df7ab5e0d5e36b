using System;
using System.IO;

namespace Pub_Class
{
    /// <summary>
    /// 读取ini配置文件
    /// </summary>
    public static class ClsIni
    {
        /// <summary>
        /// Returns the value of key in [section] of the ini file, or "" when the file, the section or the key is missing.
        /// </summary>
        public static string ReadIni(string sSection, string sKey, string sIniPath)
        {
            if (!File.Exists(sIniPath))
            {
                return "";
            }
            string sCurSection = "";
            foreach (string sLine in File.ReadAllLines(sIniPath))
            {
                string s = sLine.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    sCurSection = s.Substring(1, s.Length - 2).Trim();
                }
                else if (s.Contains("=") && string.Equals(sCurSection, sSection, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), sKey, StringComparison.OrdinalIgnoreCase))
                {
                    return s.Substring(s.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }
    }
}
