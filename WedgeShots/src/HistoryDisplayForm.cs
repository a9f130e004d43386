/*
 * Lists rows of a database table newest first and shows the pictures stored for the selected row
 * one at a time, with previous and next buttons. Each row array is kept in its list item's Tag:
 * index 0 is the ID used for deletion, index 2 fills the date column, index 1 the code column, and
 * indexes 3 to 22 hold picture paths. Each picture is decrypted into one temporary file that is
 * overwritten for the next picture and deleted when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WedgeShots
{
    /// <summary>
    /// 読み取り履歴表示 (SpecifiedDisplayForm はテーブル名とコード列の有無だけを変えて継承する)
    /// </summary>
    public partial class HistoryDisplayForm : Form
    {
        private static HistoryDisplayForm _instance;
        public static HistoryDisplayForm Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new HistoryDisplayForm();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 表示するテーブル
        /// </summary>
        protected string tableName = "READ_DATA_TABLE";
        /// <summary>
        /// コード列を表示するか
        /// </summary>
        protected bool showCode = true;
        /// <summary>
        /// 選択中の行の画像パス (暗号化済み)
        /// </summary>
        private List<string> pictureList = new List<string>();
        /// <summary>
        /// 表示中の画像の位置
        /// </summary>
        private int pictureIndex;
        /// <summary>
        /// 復号した画像の一時保存先
        /// </summary>
        private string tempFile = MyAppSettings.GetSettingPath() + "/temp/history.jpg";

        public HistoryDisplayForm()
        {
            InitializeComponent();
        }

        private void HistoryDisplayForm_Load(object sender, EventArgs e)
        {
            // With the code column removed, its 150 pixels go to the date column, widening it from
            // 175 to 325 so the list keeps its width.
            if (!showCode)
            {
                dateTimeColumnHeader.Width += codeColumnHeader.Width;
                historyListView.Columns.Remove(codeColumnHeader);
            }
            LoadRows();
        }

        /// <summary>
        /// 履歴を新しい順に一覧へ読み込み、先頭の行を選択する
        /// </summary>
        private void LoadRows()
        {
            historyListView.Items.Clear();
            foreach (string[] row in DBUtil.SelectAll(tableName, " ORDER BY DATETIME DESC, ID DESC"))
            {
                ListViewItem item = new ListViewItem(row[2]);
                if (showCode)
                {
                    item.SubItems.Add(row[1]);
                }
                item.Tag = row;
                historyListView.Items.Add(item);
            }
            // Clearing first leaves no picture shown; selecting the first item then raises
            // SelectedIndexChanged, which shows that row through ShowRow.
            ShowRow(null);
            if (historyListView.Items.Count > 0)
            {
                historyListView.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 行の画像パス (列3～22、最初の空欄まで)
        /// </summary>
        private List<string> GetPictureList(string[] row)
        {
            List<string> pathList = new List<string>();
            // Example: with row[3] = "a", row[4] = "b" and row[5] = "", the list is {"a", "b"}. At
            // most 20 paths are read, so the row needs entries up to index 22 unless an empty one
            // comes earlier.
            for (int j = 0; j < 20; j++)
            {
                if (row[j + 3] == "")
                {
                    break;
                }
                pathList.Add(row[j + 3]);
            }
            return pathList;
        }

        private void historyListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (historyListView.SelectedItems.Count > 0)
            {
                ShowRow((string[])historyListView.SelectedItems[0].Tag);
            }
            else
            {
                ShowRow(null);
            }
        }

        /// <summary>
        /// 選択した行の1枚目を表示する (null なら表示を消す)
        /// </summary>
        private void ShowRow(string[] row)
        {
            // A null row gives an empty list, so ShowPicture(0) clears the image and label and
            // disables both arrows.
            pictureList = row == null ? new List<string>() : GetPictureList(row);
            deleteButton.Enabled = row != null;
            ShowPicture(0);
        }

        /// <summary>
        /// 画像を一時フォルダへ復号し、ファイルを掴んだままにしないよう複製して表示する
        /// </summary>
        private void ShowPicture(int index)
        {
            pictureIndex = index;
            // The previous image is detached and disposed to release its memory before the next
            // picture is loaded.
            Image oldImage = pictureBox.Image;
            pictureBox.Image = null;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }

            if (pictureList.Count > 0)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(tempFile));
                FileUtil.DeleteFile(tempFile, false);
                // 復号できなかった画像は表示しない
                if (EncryptionUtil.Decrypt(pictureList[index], tempFile, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER"))
                {
                    try
                    {
                        using (Image source = Image.FromFile(tempFile))
                        {
                            pictureBox.Image = new Bitmap(source);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("ShowPicture:" + pictureList[index] + ":" + ex.Message);
                    }
                }
                pageLabel.Text = (index + 1) + " / " + pictureList.Count;
            }
            else
            {
                pageLabel.Text = "";
            }
            // Example: with three pictures at index 2, the label reads "3 / 3", previous is
            // enabled and next disabled; with none, 0 > 0 and 0 < -1 are both false. A failed
            // decryption still updates the label and buttons but leaves the box empty.
            prevButton.Enabled = index > 0;
            nextButton.Enabled = index < pictureList.Count - 1;
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            ShowPicture(pictureIndex - 1);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            ShowPicture(pictureIndex + 1);
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (historyListView.SelectedItems.Count == 0)
            {
                return;
            }
            if (MessageBox.Show("選択した履歴を削除しますか？", "削除確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            string[] row = (string[])historyListView.SelectedItems[0].Tag;
            // 表示中の画像を外してから、画像ファイル、行の順に削除する
            ShowRow(null);
            FileUtil.DeleteFile(GetPictureList(row), true);
            DBUtil.DeleteData(tableName, row[0]);
            Console.WriteLine("履歴削除:" + tableName + " ID=" + row[0]);
            // Reloading rebuilds the list from the table and selects the newest remaining row, or
            // shows nothing if the table is now empty.
            LoadRows();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HistoryDisplayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releasing the displayed image and deleting the temp file keeps the last decrypted
            // picture from staying on disk. closeEventFlag is cleared before AfterAnotherFormClose
            // so the owner is resumed only once.
            ShowRow(null);
            FileUtil.DeleteFile(tempFile, false);

            MainMenu menu = (MainMenu)this.Owner;
            if (menu.closeEventFlag)
            {
                menu.closeEventFlag = false;
                menu.AfterAnotherFormClose();
            }
        }
    }
}
