using System;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class AccountForm : Form
    {
        private static AccountForm _instance;
        public static AccountForm Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new AccountForm();
                }
                return _instance;
            }
        }

        public AccountForm()
        {
            InitializeComponent();
        }

        private void AccountForm_Load(object sender, EventArgs e)
        {
            ShowAccounts();
        }

        /// <summary>
        /// USER_TABLE のアカウントを一覧に表示する
        /// </summary>
        private void ShowAccounts()
        {
            this.accountListView.Items.Clear();
            // USER_TABLE の列: ID, USER_ID, PASSWORD, AUTHORITY, AUTHORITY_DISP
            foreach (string[] user in DBUtil.SelectAll("USER_TABLE"))
            {
                ListViewItem item = new ListViewItem(new string[] { user[1], user[3] });
                item.Tag = user[0];
                this.accountListView.Items.Add(item);
            }

            // オーナーがまだいなければ、最初に作るアカウントはオーナーにする
            if (DBUtil.SelectLoginOwnerData("USER_TABLE").Length == 0)
            {
                this.authorityComboBox.SelectedIndex = 0;
                this.authorityComboBox.Enabled = false;
            }
            else
            {
                this.authorityComboBox.SelectedIndex = 1;
                this.authorityComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// 追加ボタン
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            string userId = this.userIdTextBox.Text;
            string password = this.passwordTextBox.Text;
            if (userId == "" || password == "")
            {
                MessageBox.Show("ユーザーIDとパスワードを入力してください", "アカウント管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DBUtil.SelectLoginData("USER_TABLE", userId).Length > 0)
            {
                MessageBox.Show("このユーザーIDは既に登録されています", "アカウント管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // AUTHORITY には表示用の文字 (オーナー/サブ)、AUTHORITY_DISP には MainMenu が判定に使う OWNER/SUB を入れる
            string authorityDisp = this.authorityComboBox.SelectedIndex == 0 ? "OWNER" : "SUB";
            DBUtil.InsertLoginData(userId, password, this.authorityComboBox.Text, authorityDisp);
            Console.WriteLine("アカウント追加:" + userId + " " + authorityDisp);

            this.userIdTextBox.Text = "";
            this.passwordTextBox.Text = "";
            ShowAccounts();
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (this.accountListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("削除するアカウントを選択してください", "アカウント管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ListViewItem item = this.accountListView.SelectedItems[0];
            DBUtil.DeleteData("USER_TABLE", (string)item.Tag);
            Console.WriteLine("アカウント削除:" + item.Text);
            ShowAccounts();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AccountForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // MainMenu は自動削除の再開をここで受け取る (一度だけ)
            MainMenu menu = (MainMenu)this.Owner;
            if (menu.closeEventFlag)
            {
                menu.closeEventFlag = false;
                menu.AfterAnotherFormClose();
            }
        }
    }
}
