/*
 * Drives MainMenu's account and login handlers by name through TestSupport and checks the messages
 * shown, the USER_TABLE rows, loginMode and which menu buttons are enabled. Each test resets the
 * data folder and builds a MainMenu. It opens a dialog only through OpenDialog, which passes an
 * answer callback to TestSupport.Run and returns the message texts Run collected. Fill, Button and
 * Get reach the dialog's controls by name, and LogIn combines them to submit one user id and
 * password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WedgeShots.Tests
{
    public class AccountTests
    {
        // From a fresh data folder: the first account is the owner, then a sub; the sub
        // gets 設定 but not アカウント管理, the owner everything; ログアウト returns to the start;
        // the owner deletes the sub.
        [Fact]
        public void OwnerAndSubAreMadeAndLogInAndOut()
        {
            // ResetData leaves USER_TABLE empty, which is the state in which the dialog forces the
            // first account to be the owner.
            TestSupport.ResetData();
            MainMenu menu = TestSupport.NewMainMenu();
            menu.Show();
            Assert.True(Button(menu, "AccountButton").Enabled);

            bool forcedOwner = false;
            string[] listed = null;
            OpenDialog(menu, "AccountButton_Click", form =>
            {
                // Read before anything is added: a disabled authority combo while no account
                // exists means the first account cannot be a sub.
                forcedOwner = !Get<ComboBox>(form, "authorityComboBox").Enabled;
                Fill(form, "owner", "opass");
                Button(form, "addButton").PerformClick();
                Fill(form, "sub", "spass");
                // Index 1 is the entry stored as SUB, as the USER_TABLE check below confirms.
                Get<ComboBox>(form, "authorityComboBox").SelectedIndex = 1;
                Button(form, "addButton").PerformClick();
                // Captured inside the callback, before closeButton closes the dialog.
                listed = Get<ListView>(form, "accountListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Button(form, "closeButton").PerformClick();
            });
            Assert.True(forcedOwner);
            Assert.Equal(new[] { "owner", "sub" }, listed);
            // Columns 1, 2 and 4 of a row are id, password and authority; the second row joins to
            // sub|spass|SUB.
            Assert.Equal(new[] { "owner|opass|OWNER", "sub|spass|SUB" }, DBUtil.SelectAll("USER_TABLE").Select(u => u[1] + "|" + u[2] + "|" + u[4]));
            // Once the dialog returns, the menu has its close flag cleared and deleteTimer running
            // again.
            Assert.False(menu.closeEventFlag);
            Assert.True(TestSupport.Get<Timer>(menu, "deleteTimer").Enabled);

            // An empty list means the login was accepted without any message box.
            Assert.Empty(LogIn(menu, "sub", "spass"));
            Assert.Equal("SUB", menu.loginMode);
            Assert.False(menu.closeEventFlag);
            Assert.Equal("ログアウト", Button(menu, "LoginButton").Text);
            Assert.True(Button(menu, "ConfigButton").Enabled);
            Assert.False(Button(menu, "AccountButton").Enabled);

            // While logged in, the button logs out directly with one message and no dialog, so Run
            // gets no answer callback.
            Assert.Equal(new[] { "ログアウトしました" }, TestSupport.Run(() => TestSupport.Call(menu, "LoginButton_Click", null, EventArgs.Empty)));
            Assert.Equal("ログイン", Button(menu, "LoginButton").Text);
            Assert.False(Button(menu, "AccountButton").Enabled);
            Assert.False(Button(menu, "historyDisplayButton").Enabled);

            // Logging back in as owner is needed before the sub can be deleted through the account
            // dialog.
            Assert.Empty(LogIn(menu, "owner", "opass"));
            Assert.Equal("OWNER", menu.loginMode);
            foreach (string name in new[] { "ConfigButton", "AccountButton", "historyDisplayButton", "specifiedDisplayButton" })
            {
                Assert.True(Button(menu, name).Enabled, name);
            }

            OpenDialog(menu, "AccountButton_Click", form =>
            {
                // The list keeps the order owner, sub checked earlier, so item 1 is the sub.
                Get<ListView>(form, "accountListView").Items[1].Selected = true;
                Button(form, "deleteButton").PerformClick();
                form.Close();
            });
            Assert.Equal(new[] { "owner" }, DBUtil.SelectAll("USER_TABLE").Select(u => u[1]));
            menu.Dispose();
        }

        // Refusals: an empty field or a user id already there is not added; a wrong password, an
        // unknown id or an empty field does not log in; each leaves its dialog open.
        [Fact]
        public void EmptyFieldsTakenIdsAndWrongPasswordsAreRefused()
        {
            TestSupport.ResetData();
            // Inserting the owner directly gives the duplicate-id check an existing row without
            // going through the first-account path.
            DBUtil.InsertLoginData("owner", "opass", "オーナー", "OWNER");
            MainMenu menu = TestSupport.NewMainMenu();
            menu.Show();
            // Setting loginMode by hand enables account management without a login dialog.
            menu.loginMode = "OWNER";

            bool stayedOpen = false;
            List<string> messages = OpenDialog(menu, "AccountButton_Click", form =>
            {
                // The empty id gives the first message, the reused id the second, and deleteButton
                // with nothing selected the third, in the order asserted below.
                Fill(form, "", "x");
                Button(form, "addButton").PerformClick();
                Fill(form, "owner", "other");
                Button(form, "addButton").PerformClick();
                Button(form, "deleteButton").PerformClick();
                stayedOpen = form.Visible;
                form.Close();
            });
            Assert.Equal(new[] { "ユーザーIDとパスワードを入力してください", "このユーザーIDは既に登録されています", "削除するアカウントを選択してください" }, messages);
            Assert.True(stayedOpen);
            Assert.Single(DBUtil.SelectAll("USER_TABLE"));

            // With loginMode empty, LoginButton_Click opens the login dialog instead of logging
            // out.
            menu.loginMode = "";
            string wrong = "ユーザーIDまたはパスワードが違います";
            // Each entry is id, password and the expected message; a wrong password and an unknown
            // id share one message.
            foreach (string[] entry in new[] { new[] { "owner", "wrong", wrong }, new[] { "nobody", "opass", wrong }, new[] { "owner", "", "ユーザーIDとパスワードを入力してください" } })
            {
                messages = OpenDialog(menu, "LoginButton_Click", form =>
                {
                    Fill(form, entry[0], entry[1]);
                    Button(form, "loginButton").PerformClick();
                    stayedOpen = form.Visible;
                    form.Close();
                });
                Assert.Equal(new[] { entry[2] }, messages);
                Assert.True(stayedOpen);
                Assert.Equal("", menu.loginMode);
            }
            Assert.False(menu.closeEventFlag);
            menu.Dispose();
        }

        /// <summary>
        /// Presses the menu's button and answers its dialog after the Run timer's tick, so the
        /// timer can close the messages the answer brings.
        /// </summary>
        private static List<string> OpenDialog(MainMenu menu, string handler, Action<Form> answer)
        {
            // BeginInvoke queues the answer on the dialog's message loop, so it runs once
            // ShowDialog is pumping rather than inside Run's own callback.
            return TestSupport.Run(() => TestSupport.Call(menu, handler, null, EventArgs.Empty), form => form.BeginInvoke(answer, form));
        }

        private static List<string> LogIn(MainMenu menu, string userId, string password)
        {
            return OpenDialog(menu, "LoginButton_Click", form =>
            {
                Fill(form, userId, password);
                Button(form, "loginButton").PerformClick();
                // An accepted login closes the dialog itself; only a refused one is still visible
                // and must be closed so ShowDialog returns.
                if (form.Visible)
                {
                    form.Close();
                }
            });
        }

        private static void Fill(Form form, string userId, string password)
        {
            Get<TextBox>(form, "userIdTextBox").Text = userId;
            Get<TextBox>(form, "passwordTextBox").Text = password;
        }

        private static Button Button(Form form, string name)
        {
            return Get<Button>(form, name);
        }

        private static T Get<T>(Form form, string name)
        {
            return TestSupport.Get<T>(form, name);
        }
    }
}
