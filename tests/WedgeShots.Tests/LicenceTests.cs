using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WedgeShots.Tests
{
    public class LicenceTests
    {
        // A stored key that is not this machine's brings the licence dialog at the start; a
        // wrong or empty key is refused there, and going on as the trial keeps trialFlag.
        [Fact]
        public void WrongKeyIsRefusedAndTheProgramStartsAsTrial()
        {
            TestSupport.ResetData();
            IniFile.Instance.iniWrite("LICENCE", "licenceKey", "0123456789ABCDEF0123456789ABCDEF01234567");
            MainMenu menu = null;
            Form dialog = null;
            bool stayedOpen = false;
            // The answer runs after the Run timer's tick, so the timer can close the messages.
            List<string> messages = TestSupport.Run(() => menu = new MainMenu(), form => form.BeginInvoke((Action)(() =>
            {
                dialog = form;
                TextBox key = TestSupport.Get<TextBox>(form, "keyTextBox");
                key.Text = "0123456789ABCDEF0123456789ABCDEF01234567";
                TestSupport.Get<Button>(form, "authButton").PerformClick();
                key.Text = "";
                TestSupport.Get<Button>(form, "authButton").PerformClick();
                stayedOpen = form.Visible;
                TestSupport.Get<Button>(form, "trialButton").PerformClick();
            })));
            Assert.IsType<LicenceForm>(dialog);
            Assert.Equal(new[] { "ライセンスキーが正しくありません", "ライセンスキーを入力してください" }, messages);
            Assert.True(stayedOpen);
            Assert.True(MainMenu.trialFlag);
            Assert.Equal("WedgeShots 評価版", menu.Text);
            Assert.Equal("0123456789ABCDEF0123456789ABCDEF01234567", IniFile.Instance.iniRead("LICENCE", "licenceKey", ""));
            menu.Dispose();
        }

        // About opens the About dialog with the assembly's version; 閉じる closes it.
        [Fact]
        public void AboutShowsTheVersionAndCloses()
        {
            TestSupport.ResetData();
            MainMenu menu = TestSupport.NewMainMenu();
            Form dialog = null;
            string version = null;
            TestSupport.Run(() => TestSupport.Call(menu, "AboutButton_Click", null, EventArgs.Empty), form =>
            {
                dialog = form;
                version = TestSupport.Get<Label>(form, "versionLabel").Text;
                TestSupport.Get<Button>(form, "closeButton").PerformClick();
            });
            Assert.IsType<AboutForm>(dialog);
            Assert.Equal("バージョン " + typeof(MainMenu).Assembly.GetName().Version, version);
            Assert.True(dialog.IsDisposed);
            menu.Dispose();
        }

        // As the trial, reading goes on until the 30th saved read, which stops reading and
        // ends the program with the trial-end message.
        [Fact]
        public void ThirtiethReadEndsTheTrial()
        {
            TestSupport.ResetData();
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "manufacturer", "Honeywell");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "portName", "COM7");
            using (Process scanner = TestSupport.StartScanner("Honeywell", "COM7", "/dev/null", new StringBuilder()))
            {
                MainMenu menu = TestSupport.NewMainMenu();
                TestSupport.Call(menu, "StartButton_Click", null, EventArgs.Empty);
                Assert.False(TestSupport.Get<bool>(menu, "tickEnd"));

                List<string> messages = TestSupport.Run(() =>
                {
                    for (int i = 0; i < 29; i++)
                    {
                        TestSupport.Call(menu, "SaveImage", "CODE" + i);
                    }
                });
                Assert.Empty(messages);
                Assert.Equal(29, DBUtil.GetRecordSize("READ_DATA_TABLE"));

                messages = TestSupport.Run(() => TestSupport.Call(menu, "SaveImage", "CODE29"));
                Assert.Single(messages);
                Assert.StartsWith("評価版の読取制限回数を超えました", messages[0]);
                Assert.Equal(30, DBUtil.GetRecordSize("READ_DATA_TABLE"));
                Assert.True(TestSupport.Get<bool>(menu, "tickEnd"));
                // Application.Exit closed every form; the quit it posts is taken here so that it
                // does not end the next test's dialog.
                Assert.True(menu.IsDisposed);
                Application.DoEvents();

                scanner.StandardInput.Close();
                scanner.WaitForExit(5000);
            }
        }
    }
}
