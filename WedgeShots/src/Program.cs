/*
 * Before showing MainMenu as the main form, makes sure the data folder and three tables exist.
 * Each table is created with IF NOT EXISTS, so this runs on every start and leaves existing tables
 * and data unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WedgeShots
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            CreateDataFolder();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainMenu());
        }

        /// <summary>
        /// データフォルダとテーブルを作成する
        /// </summary>
        internal static void CreateDataFolder()
        {
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(MyAppSettings.GetSettingPath());

            // 読み取り履歴と指定時刻撮影履歴は同じ列順 (ID, CODE, DATETIME, PICTURE1～20)
            string pictures = "";
            // Builds ", PICTURE1 TEXT" through ", PICTURE20 TEXT", which go after DATETIME, giving
            // 23 columns in each history table.
            for (int i = 1; i <= 20; i++)
            {
                pictures += ", PICTURE" + i + " TEXT";
            }
            List<string> sqls = new List<string>();
            sqls.Add("CREATE TABLE IF NOT EXISTS USER_TABLE(ID INTEGER PRIMARY KEY AUTOINCREMENT, USER_ID TEXT, PASSWORD TEXT, AUTHORITY TEXT, AUTHORITY_DISP TEXT);");
            foreach (string tableName in new string[] { "READ_DATA_TABLE", "SPECIFIED_DATA_TABLE" })
            {
                sqls.Add("CREATE TABLE IF NOT EXISTS " + tableName + "(ID INTEGER PRIMARY KEY AUTOINCREMENT, CODE TEXT, DATETIME TEXT" + pictures + ");");
            }
            // All three CREATE statements are handed over together in one call.
            DBUtil.ExecuteCommand(sqls.ToArray());
        }
    }
}
