/*
 * Runs SQL against one SQLite file, wedge_shots.db, under the settings folder, and each call opens
 * and closes its own connection. Three helpers do the raw work: non-query, single-integer scalar,
 * and a row reader that turns every column into a string. The named methods build statements on
 * top of them. Table names and where fragments are joined into the SQL text, while ids, codes,
 * paths and login fields go in as parameters through the private overloads. Rows come back as
 * string[][], one inner array per row in column order.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Text;

namespace WedgeShots
{
    class DBUtil
    {

        /// <summary>
        /// Errors from executing the statement are only written to the console and then swallowed,
        /// so callers cannot tell success from failure. A failure to open the connection is outside
        /// the try and does propagate.
        /// </summary>
        public static void ExecuteCommand(string sql)
        {
            SQLiteConnectionStringBuilder sqliteConnectionSB = new SQLiteConnectionStringBuilder();
            sqliteConnectionSB.DataSource = MyAppSettings.GetSettingPath() + "/wedge_shots.db";
            using (SQLiteConnection connection = new SQLiteConnection(sqliteConnectionSB.ToString()))
            {
                connection.Open();
                SQLiteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
        }

        private static void ExecuteCommand(string sql, SQLiteParameter[] parameters)
        {
            SQLiteConnectionStringBuilder sqliteConnectionSB = new SQLiteConnectionStringBuilder();
            sqliteConnectionSB.DataSource = MyAppSettings.GetSettingPath() + "/wedge_shots.db";
            using (SQLiteConnection connection = new SQLiteConnection(sqliteConnectionSB.ToString()))
            {
                connection.Open();
                SQLiteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddRange(parameters);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// Returns 0 both when the query yields no value and when it fails, so a real count of 0
        /// looks the same as an error.
        /// </summary>
        public static int ExecuteReturnInt(string sql)
        {
            int result = 0;
            SQLiteConnectionStringBuilder sqliteConnectionSB = new SQLiteConnectionStringBuilder();
            sqliteConnectionSB.DataSource = MyAppSettings.GetSettingPath() + "/wedge_shots.db";
            using (SQLiteConnection connection = new SQLiteConnection(sqliteConnectionSB.ToString()))
            {
                connection.Open();
                SQLiteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                try
                {
                    Object o = command.ExecuteScalar();
                    if (o != null)
                    {
                        // Convert.ToInt32 accepts the 64-bit integers SQLite returns for COUNT,
                        // e.g. 12L becomes 12.
                        result = Convert.ToInt32(o);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// All statements run in order on one connection, and no transaction is opened here.
        /// Because there is no try, the first failing statement throws to the caller, the later
        /// ones are skipped, and the earlier ones stay applied.
        /// </summary>
        public static void ExecuteCommand(string[] sqls)
        {
            SQLiteConnectionStringBuilder sqliteConnectionSB = new SQLiteConnectionStringBuilder();
            sqliteConnectionSB.DataSource = MyAppSettings.GetSettingPath() + "/wedge_shots.db";
            using (SQLiteConnection connection = new SQLiteConnection(sqliteConnectionSB.ToString()))
            {
                connection.Open();
                SQLiteCommand command = connection.CreateCommand();
                for (int i = 0; i < sqls.Length; i++)
                {
                    command.CommandText = sqls[i];
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Exceptions from opening, executing or reading propagate. An empty result gives a
        /// zero-length array, not null.
        /// </summary>
        public static string[][] ExecuteReturn(string sql)
        {
            SQLiteConnectionStringBuilder sqliteConnectionSB = new SQLiteConnectionStringBuilder();
            sqliteConnectionSB.DataSource = MyAppSettings.GetSettingPath() + "/wedge_shots.db";
            using (SQLiteConnection connection = new SQLiteConnection(sqliteConnectionSB.ToString()))
            {
                connection.Open();
                SQLiteCommand command = connection.CreateCommand();
                command.CommandText = sql;

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    List<string[]> result = new List<string[]>();
                    while (reader.Read())
                    {
                        string[] resultData = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // A NULL column becomes an empty string through DBNull.ToString, so
                            // callers cannot tell NULL from ''.
                            resultData[i] = reader[i].ToString();
                        }
                        result.Add(resultData);
                    }
                    return result.ToArray();
                }
            }
        }

        /// <summary>
        /// Parameterised twin of ExecuteReturn, with the same string conversion and the same error
        /// behaviour.
        /// </summary>
        private static string[][] ExecuteReturn(string sql, SQLiteParameter[] parameters)
        {
            SQLiteConnectionStringBuilder sqliteConnectionSB = new SQLiteConnectionStringBuilder();
            sqliteConnectionSB.DataSource = MyAppSettings.GetSettingPath() + "/wedge_shots.db";
            using (SQLiteConnection connection = new SQLiteConnection(sqliteConnectionSB.ToString()))
            {
                connection.Open();
                SQLiteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddRange(parameters);

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    List<string[]> result = new List<string[]>();
                    while (reader.Read())
                    {
                        string[] resultData = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            resultData[i] = reader[i].ToString();
                        }
                        result.Add(resultData);
                    }
                    return result.ToArray();
                }
            }
        }

        /// <summary>
        /// The table must have CODE, DATETIME and PICTURE1 to PICTURE20 columns. Only the first 20
        /// paths are stored, and any slot without a path gets ''.
        /// </summary>
        public static void InsertData(string tableName, string code, List<string> filePathList)
        {
            StringBuilder builder = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            parameters.Add(new SQLiteParameter("@code", code));
            // Builds exactly 20 comma-separated value slots. For example, with 3 paths the list is
            // @picture1,@picture2,@picture3 followed by 17 '' entries, joined by 19 commas in
            // total.
            for(int i = 0; i < 20; i++)
            {
                if(i < filePathList.Count)
                {
                    builder.Append("@picture" + (i + 1));
                    parameters.Add(new SQLiteParameter("@picture" + (i + 1), filePathList[i]));
                }else
                {
                    builder.Append("''");
                }

                // No comma after the 20th slot, so the list ends cleanly before the closing
                // parenthesis.
                if(i != 19)
                {
                    builder.Append(",");
                }
            }

            // DATETIME is the local time formatted as yyyy-MM-dd HH:mm:ss inside datetime().
            // SelectDeleteArray relies on this same text format for its comparison.
            ExecuteCommand("INSERT INTO " + tableName
                + "('CODE',"
                + "'DATETIME',"
                + "'PICTURE1',"
                + "'PICTURE2',"
                + "'PICTURE3',"
                + "'PICTURE4',"
                + "'PICTURE5',"
                + "'PICTURE6',"
                + "'PICTURE7',"
                + "'PICTURE8',"
                + "'PICTURE9',"
                + "'PICTURE10',"
                + "'PICTURE11',"
                + "'PICTURE12',"
                + "'PICTURE13',"
                + "'PICTURE14',"
                + "'PICTURE15',"
                + "'PICTURE16',"
                + "'PICTURE17',"
                + "'PICTURE18',"
                + "'PICTURE19',"
                + "'PICTURE20'"
                + ") VALUES("
                + "@code,"
                + "datetime('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')" + ","
                + builder.ToString()
                + ");", parameters.ToArray());
        }

        /// <summary>
        /// Stores the four login fields exactly as passed, and USER_TABLE is fixed rather than
        /// chosen by the caller.
        /// </summary>
        public static void InsertLoginData(string userName, string passWord, string authrity, string authrityDisp)
        {
            ExecuteCommand("INSERT INTO USER_TABLE("
                + "'USER_ID',"
                + "'PASSWORD',"
                + "'AUTHORITY',"
                + "'AUTHORITY_DISP'"
                + ") VALUES("
                + "@userId,"
                + "@password,"
                + "@authority,"
                + "@authorityDisp"
                + ");", new SQLiteParameter[] {
                    new SQLiteParameter("@userId", userName),
                    new SQLiteParameter("@password", passWord),
                    new SQLiteParameter("@authority", authrity),
                    new SQLiteParameter("@authorityDisp", authrityDisp) });
        }

        /// <summary>
        /// Rewrites all 20 picture columns, so a shorter list clears the rest: 2 paths set PICTURE1
        /// and PICTURE2 and blank PICTURE3 to PICTURE20. The code and datetime arguments are not
        /// used in the statement.
        /// </summary>
        public static void UpdateData(string tableName, string id, string code, string datetime, List<string> filePathList)
        {
            StringBuilder builder = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            parameters.Add(new SQLiteParameter("@id", id));
            for (int i = 0; i < 20; i++)
            {
                if (i < filePathList.Count)
                {
                    builder.Append("'PICTURE" + (i + 1) + "' = ");
                    builder.Append("@picture" + (i + 1));
                    parameters.Add(new SQLiteParameter("@picture" + (i + 1), filePathList[i]));
                }
                else
                {
                    builder.Append("'PICTURE" + (i + 1) + "' = ");
                    builder.Append("''");
                }
                if (i != 19)
                {
                    builder.Append(",");
                }
            }

            ExecuteCommand("UPDATE " + tableName
                + " SET "
                + builder.ToString()
                + " WHERE ID = @id;", parameters.ToArray());
        }

        /// <summary>
        /// Reads every row just to count them, so the cost grows with the table.
        /// </summary>
        public static int GetRecordSize(string tableName)
        {
            return ExecuteReturn("SELECT * FROM " + tableName + ";").Length;
        }

        public static string[][] SelectAll(string tableName)
        {
            return ExecuteReturn("SELECT * FROM " + tableName + ";");
        }

        /// <summary>
        /// The where text is appended directly after the table name, so it must begin with a space,
        /// e.g. " WHERE CODE = 'A1'".
        /// </summary>
        public static string[][] SelectAll(string tableName, string where)
        {
            string sql = "SELECT * FROM " + tableName + where + ";";
            Console.WriteLine("SQL:" + sql);
            return ExecuteReturn(sql);
        }

        public static string[][] SelectData(string tableName, string id)
        {
            return ExecuteReturn("SELECT * FROM " + tableName + " WHERE ID = @id;", new SQLiteParameter[] { new SQLiteParameter("@id", id) });
        }

        public static string[][] SelectLoginData(string tableName, string userId)
        {
            return ExecuteReturn("SELECT * FROM " + tableName + " WHERE USER_ID = @userId;", new SQLiteParameter[] { new SQLiteParameter("@userId", userId) });
        }

        /// <summary>
        /// Returns the rows whose AUTHORITY_DISP is OWNER; an empty array means none exist.
        /// </summary>
        public static string[][] SelectLoginOwnerData(string tableName)
        {
            return ExecuteReturn("SELECT * FROM " + tableName + " WHERE AUTHORITY_DISP = 'OWNER';");
        }

        /// <summary>
        /// Compares DATETIME as text against now minus period days. This works because the
        /// yyyy-MM-dd HH:mm:ss format sorts in time order. With period 7, rows stamped at or before
        /// this moment one week ago are returned.
        /// </summary>
        public static string[][] SelectDeleteArray(string tableName, int period) {
            DateTime date = DateTime.Now.AddDays(-period);
            return ExecuteReturn("SELECT * FROM " + tableName + " WHERE DATETIME <= '" + date.ToString("yyyy-MM-dd HH:mm:ss") + "';");
        }

        public static void DeleteData(string tableName, string id)
        {
            ExecuteCommand("DELETE FROM " + tableName + " WHERE ID = @id;", new SQLiteParameter[] { new SQLiteParameter("@id", id) });
        }

        /// <summary>
        /// Removes every row but keeps the table.
        /// </summary>
        public static void DeleteAll(string tableName)
        {
            ExecuteCommand("DELETE FROM " + tableName + ";");
        }

        /// <summary>
        /// Same leading-space rule as SelectAll for where. COUNT(ID) skips rows whose ID is NULL,
        /// and a failure yields 0.
        /// </summary>
        public static int CountData(string tableName, string where)
        {
            string sql = "SELECT COUNT(ID) FROM " + tableName + where + ";";
            Console.WriteLine("SQL:" + sql);
            return ExecuteReturnInt(sql);
        }
    }
}
