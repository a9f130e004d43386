/*
 * Checks a user ID and password against USER_TABLE and, on success, passes the matched row's
 * AUTHORITY_DISP text to the owning MainMenu as loginMode. However the form closes, FormClosed
 * calls back into the owner once, guarded by the owner's closeEventFlag. The form must be shown
 * with a MainMenu as its Owner, because both handlers cast Owner to MainMenu.
 */
using System;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class LoginForm : Form
    {
        private static LoginForm _instance;
        public static LoginForm Instance
        {
            get
            {
                // The IsDisposed check replaces a form that has been closed and disposed with a
                // new one.
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new LoginForm();
                }
                return _instance;
            }
        }

        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ログインボタン
        /// </summary>
        private void LoginButton_Click(object sender, EventArgs e)
        {
            string userId = this.userIdTextBox.Text;
            string password = this.passwordTextBox.Text;
            // The text is not trimmed, so spaces count as input and as part of the ID and
            // password.
            if (userId == "" || password == "")
            {
                MessageBox.Show("ユーザーIDとパスワードを入力してください", "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // USER_TABLE の列: ID, USER_ID, PASSWORD, AUTHORITY, AUTHORITY_DISP
            string[][] users = DBUtil.SelectLoginData("USER_TABLE", userId);
            // Only the first returned row is checked: index 2 is PASSWORD, compared as an exact,
            // case-sensitive string.
            if (users.Length == 0 || users[0][2] != password)
            {
                Console.WriteLine("ログイン失敗:" + userId);
                MessageBox.Show("ユーザーIDまたはパスワードが違います", "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Index 4 is AUTHORITY_DISP, the same value that is stored in loginMode.
            Console.WriteLine("ログイン:" + userId + " " + users[0][4]);
            ((MainMenu)this.Owner).loginMode = users[0][4];
            this.Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // MainMenu はボタンの切り替えと自動削除の再開をここで受け取る (一度だけ)
            MainMenu menu = (MainMenu)this.Owner;
            if (menu.closeEventFlag)
            {
                // The flag is cleared before the callback, so a later close does not call
                // AfterLoginFormClose again.
                menu.closeEventFlag = false;
                menu.AfterLoginFormClose();
            }
        }
    }
}
