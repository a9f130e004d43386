/*
 * Builds the per-user data folder path under the roaming application data folder; the settings
 * file and the log file are kept here.
 */
using System;
using System.IO;

namespace WedgeShots
{
    class MyAppSettings
    {
        /// <summary>
        /// ユーザーごとのデータフォルダ (アンインストール時に削除される)
        /// </summary>
        public static string GetSettingPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Northwind Works", "WedgeShots");
        }
    }
}
