/*
 * Unlocks the full version when the typed key equals a SHA1-based value made from a fixed prefix
 * plus this machine's serial number. A matching key is stored in the settings file under LICENCE
 * and clears MainMenu.trialFlag. The trial button only closes the form.
 */
using System;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class LicenceForm : Form
    {
        public LicenceForm()
        {
            InitializeComponent();
            // ライセンスキーの発行依頼に使うため、この機械のシリアル番号を表示する
            this.serialTextBox.Text = HashUtil.GetSerialNumber();
        }

        /// <summary>
        /// 認証ボタン
        /// </summary>
        private void AuthButton_Click(object sender, EventArgs e)
        {
            string key = this.keyTextBox.Text.Trim();
            // Only spaces at the ends are trimmed, so a blank or all-space entry stops here before
            // any hashing.
            if (key == "")
            {
                MessageBox.Show("ライセンスキーを入力してください", "ライセンス認証", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // MainMenu の起動時と同じ値と比べる
            if (!key.Equals(HashUtil.ToEncryptedHashValue("RENBERA" + HashUtil.GetSerialNumber(), "SHA1")))
            {
                Console.WriteLine("ライセンス認証失敗");
                MessageBox.Show("ライセンスキーが正しくありません", "ライセンス認証", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Console.WriteLine("ライセンス認証成功");
            // Storing the key lets later launches check it again without asking the user.
            IniFile.Instance.iniWrite("LICENCE", "licenceKey", key);
            MainMenu.trialFlag = false;
            MessageBox.Show("ライセンス認証が完了しました", "ライセンス認証", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        /// <summary>
        /// 評価版として使用ボタン (trialFlag はそのまま)
        /// </summary>
        private void TrialButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
