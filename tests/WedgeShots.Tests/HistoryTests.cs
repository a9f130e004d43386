/*
 * Exercises the two history windows, the encrypted picture files and the purge of old reads on
 * start. SaveTwoRows draws small solid-colour pictures, encrypts them with EncryptionUtil into
 * today's Image folder and inserts one row per code. ListShowDelete opens a history dialog through
 * MainMenu, records each row and each shown picture with Shown, then deletes through Delete, which
 * answers the confirmation box from a timer. Colors and the picture sizes tie each shown picture
 * back to its row and index. StartAndWait shows a MainMenu and polls the record count until the
 * purge has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WedgeShots.Tests
{
    public class HistoryTests
    {
        /// <summary>
        /// Colors[row][i] fills picture i of a row; sizes differ too (8+row by 6+i), so all four
        /// pictures are distinct.
        /// </summary>
        private static readonly Color[][] Colors = { new[] { Color.Red, Color.Lime }, new[] { Color.Blue, Color.Yellow } };

        // Two rows of two pictures each, encrypted and inserted as MainMenu saves them.
        private static List<string>[] SaveTwoRows(string tableName, string[] codes)
        {
            // Today's yyMMdd folder under Image, created if missing.
            string folder = MyAppSettings.GetSettingPath() + "/Image/" + DateTime.Now.ToString("yyMMdd");
            Directory.CreateDirectory(folder);
            // One temporary PNG is overwritten for every picture and deleted once all are
            // encrypted.
            string source = Path.Combine(Path.GetTempPath(), "history_source.png");
            List<string>[] files = new List<string>[2];
            for (int row = 0; row < 2; row++)
            {
                files[row] = new List<string>();
                for (int i = 0; i < 2; i++)
                {
                    // Row 1, picture 0 is a 9x6 blue picture, for example.
                    using (Bitmap bitmap = new Bitmap(8 + row, 6 + i))
                    {
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.Clear(Colors[row][i]);
                        }
                        bitmap.Save(source, ImageFormat.Png);
                    }
                    // The row and index digits before the HHmmssff time keep names distinct when
                    // two pictures are made within the same hundredth of a second.
                    string saveFile = folder + "/" + row + i + DateTime.Now.ToString("HHmmssff") + ".jpg";
                    EncryptionUtil.Encrypt(source, saveFile, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER");
                    files[row].Add(saveFile);
                }
                // One row per code, holding that row's two file paths.
                DBUtil.InsertData(tableName, codes[row], files[row]);
            }
            File.Delete(source);
            return files;
        }

        // What is shown: page, picture size and its colours.
        private static string Shown(Form form)
        {
            // Cast to Bitmap so that GetPixel can be used.
            Bitmap image = (Bitmap)((PictureBox)form.Controls["pictureBox"]).Image;
            // Walks every pixel with x = p % Width and y = p / Width and keeps the distinct ARGB
            // values as 8 hex digits; a solid picture gives one value.
            var colors = Enumerable.Range(0, image.Width * image.Height).Select(p => image.GetPixel(p % image.Width, p / image.Width).ToArgb().ToString("X8")).Distinct();
            // Row 0's first picture reads "1 / 2 8x6 FFFF0000".
            return form.Controls["pageLabel"].Text + " " + image.Width + "x" + image.Height + " " + string.Join(",", colors);
        }

        // Clicks 削除 and answers the confirmation with the button of that text (under Mono the
        // box shows Yes/No, and closing it, as TestSupport.Run does, answers Cancel).
        private static void Delete(Form form, string answer)
        {
            // The timer starts before the click because PerformClick blocks in the modal box, and
            // the tick runs inside that box's message loop.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // A message box is told apart from other open forms by its private msgbox_text
                    // field, found by reflection.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null);
                    if (box != null)
                    {
                        // Stopped first, so a later tick cannot press a button a second time.
                        timer.Stop();
                        box.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
                    }
                };
                timer.Start();
                ((Button)form.Controls["deleteButton"]).PerformClick();
            }
        }

        // Through MainMenu's button: rows newest first, each picture as taken, いいえ keeps the
        // row, はい deletes the selected (older) row and its files.
        private static void ListShowDelete(string tableName, string buttonHandler, string[] codes, string title)
        {
            TestSupport.ResetData();
            List<string>[] files = SaveTwoRows(tableName, codes);
            // Ids are in insertion order, so ids[0] is the older row.
            string[] ids = DBUtil.SelectAll(tableName).Select(r => r[0]).ToArray();
            MainMenu menu = TestSupport.NewMainMenu();

            string text = null;
            List<string> rows = new List<string>();
            List<string> shown = new List<string>();
            string[][] afterNo = null;
            string[] rowsAfterDelete = null;
            List<string> messages = TestSupport.Run(() => TestSupport.Call(menu, buttonHandler, null, EventArgs.Empty), form =>
            {
                // The finally block closes the dialog even when a lookup or cast fails, so Run
                // returns and the assertions report the failure.
                try
                {
                    text = form.Text;
                    ListView list = (ListView)form.Controls["historyListView"];
                    foreach (ListViewItem item in list.Items)
                    {
                        // Tag is a string array whose first element is the row id; the sub items
                        // after the first hold the row's text, such as its code.
                        rows.Add(((string[])item.Tag)[0] + ":" + string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text)));
                    }
                    for (int r = 0; r < list.Items.Count; r++)
                    {
                        // Selecting a row shows its first picture and nextButton its second, so
                        // each row adds two entries.
                        list.Items[r].Selected = true;
                        shown.Add(Shown(form));
                        ((Button)form.Controls["nextButton"]).PerformClick();
                        shown.Add(Shown(form));
                    }
                    // Answering No must keep both rows, as afterNo checks; Yes then deletes the
                    // row still selected, the last one in the list.
                    Delete(form, "No");
                    afterNo = DBUtil.SelectAll(tableName);
                    Delete(form, "Yes");
                    rowsAfterDelete = list.Items.Cast<ListViewItem>().Select(item => ((string[])item.Tag)[0]).ToArray();
                }
                finally
                {
                    form.Close();
                }
            });

            Assert.Equal(title, text);
            // The newest row is listed first.
            Assert.Equal(new[] { ids[1] + ":" + codes[1], ids[0] + ":" + codes[0] }, rows);
            string[] expected = new string[4];
            for (int r = 0; r < 2; r++)
            {
                for (int i = 0; i < 2; i++)
                {
                    // Row r appears at (1 - r) * 2 + i because row 1 is listed first; r = 0, i = 1
                    // gives index 3, "2 / 2 8x7 FF00FF00".
                    expected[(1 - r) * 2 + i] = (i + 1) + " / 2 " + (8 + r) + "x" + (6 + i) + " " + Colors[r][i].ToArgb().ToString("X8");
                }
            }
            Assert.Equal(expected, shown);
            // The deletion confirmations are answered by Delete, so no message reaches Run.
            Assert.Empty(messages);
            Assert.Equal(2, afterNo.Length);
            Assert.Equal(new[] { ids[1] }, rowsAfterDelete);
            Assert.Equal(new[] { ids[1] }, DBUtil.SelectAll(tableName).Select(r => r[0]));
            // The older row's files are deleted with it, while the newer row's files stay.
            Assert.All(files[0], f => Assert.False(File.Exists(f)));
            Assert.All(files[1], f => Assert.True(File.Exists(f)));
            // Decrypted pictures are removed, and MainMenu got the dialog back.
            Assert.Empty(Directory.GetFiles(MyAppSettings.GetSettingPath() + "/temp"));
            Assert.False(menu.closeEventFlag);
            Assert.True(TestSupport.Get<System.Windows.Forms.Timer>(menu, "deleteTimer").Enabled);
            menu.Dispose();
        }

        [Fact]
        public void ReadHistoryListsShowsAndDeletes()
        {
            // Each history kind runs the same checks with its own table, handler and window title.
            ListShowDelete("READ_DATA_TABLE", "historyDisplayButton_Click", new[] { "CODE-A", "CODE-B" }, "読み取り履歴表示");
        }

        [Fact]
        public void SpecifiedHistoryListsShowsAndDeletes()
        {
            // Timed captures have no code, so both rows carry empty codes.
            ListShowDelete("SPECIFIED_DATA_TABLE", "specifiedDisplayButton_Click", new[] { "", "" }, "指定時刻撮影履歴表示");
        }

        [Fact]
        public void PictureFileHoldsNoKeyAndFailuresAreReported()
        {
            // A GUID-named folder keeps this test's files apart from other runs; it is removed at
            // the end.
            string folder = Path.Combine(Path.GetTempPath(), "wedgeshots-crypt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string source = Path.Combine(folder, "source.png");
            string saved = Path.Combine(folder, "saved.jpg");
            string decrypted = Path.Combine(folder, "decrypted.png");
            using (Bitmap bitmap = new Bitmap(8, 6))
            {
                bitmap.Save(source, ImageFormat.Png);
            }
            // 16 bytes, the length of the field written at offset 6 below.
            byte[] key = System.Text.Encoding.UTF8.GetBytes("IMAGE_ENCRYPTION");

            // The file keeps an empty key field; the key comes from the password again.
            Assert.True(EncryptionUtil.Encrypt(source, saved, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER"));
            // Kept as bytes so that the header can be inspected and then altered.
            byte[] file = File.ReadAllBytes(saved);
            Assert.Equal(new byte[16], file.Skip(6).Take(16));
            Assert.True(EncryptionUtil.Decrypt(saved, decrypted, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER"));
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(decrypted));

            // A file saved with the key in that field still opens.
            Array.Copy(key, 0, file, 6, 16);
            // The file now holds the 16 key bytes in the field at offset 6, which Decrypt must
            // still accept.
            File.WriteAllBytes(saved, file);
            Assert.True(EncryptionUtil.Decrypt(saved, decrypted, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER"));
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(decrypted));

            // A cut file and a missing picture are reported as failures.
            File.WriteAllBytes(saved, file.Take(file.Length - 5).ToArray());
            // Dropping the last 5 bytes makes Decrypt return false rather than throw.
            Assert.False(EncryptionUtil.Decrypt(saved, decrypted, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER"));
            // A missing source makes Encrypt return false.
            Assert.False(EncryptionUtil.Encrypt(Path.Combine(folder, "missing.png"), saved, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER"));
            FileUtil.DeleteDirectory(folder);
        }

        // Shows a new main window and waits until its purge leaves at most that many rows (10 s).
        private static string[][] StartAndWait(int rows)
        {
            // A new MainMenu each time, so each start reads the current savePeriod.
            MainMenu menu = TestSupport.NewMainMenu();
            menu.Show();
            // Up to 100 polls of 100 ms each, ending early once the count is at or below rows.
            for (int i = 0; i < 100 && DBUtil.GetRecordSize("READ_DATA_TABLE") > rows; i++)
            {
                Thread.Sleep(100);
            }
            // Disposal waits for any work holding the menu's lockObject, so the table is read
            // after that work has finished.
            lock (TestSupport.Get<object>(menu, "lockObject"))
            {
                menu.Dispose();
            }
            return DBUtil.SelectAll("READ_DATA_TABLE");
        }

        [Fact]
        public void StartPurgesWithTheSavedPeriod()
        {
            TestSupport.ResetData();
            foreach (int days in new[] { 10, 40 })
            {
                // Rows with no pictures, whose code names their age, such as "40days".
                DBUtil.InsertData("READ_DATA_TABLE", days + "days", new List<string>());
                // Sets each row's DATETIME back by its number of days, in local time.
                DBUtil.ExecuteCommand("UPDATE READ_DATA_TABLE SET DATETIME = datetime('now', 'localtime', '-" + days + " days') WHERE CODE = '" + days + "days';");
            }

            IniFile.Instance.iniWrite("DATA_CONFIG", "savePeriod", "30日");
            // With 30 days, the 40-day row is purged and the 10-day row is kept.
            Assert.Equal(new[] { "10days" }, StartAndWait(1).Select(r => r[1]));

            IniFile.Instance.iniWrite("DATA_CONFIG", "savePeriod", "7日");
            // With 7 days, both rows are older and are purged.
            Assert.Empty(StartAndWait(0));
        }
    }
}
