/*
 * Runs the main window of a barcode-reading app: on Start it loads scanner settings from the INI
 * file, opens the chosen scanner, hides itself to the tray and polls for readings with
 * receiveTimer. Each reading is cut and rewritten, typed into the focused window with SendKeys,
 * and stored with DBUtil, optionally with encrypted photos taken by the scanner. specifiedTimer
 * takes photo sets at up to five configured times, and deleteTimer purges old rows and files every
 * hour. Reads, timed photos, purges and the stop handlers all take lockObject, so they never
 * overlap. tickEnd and the static token tell the background work when scanning has stopped.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using WedgeShots.Scanner;


namespace WedgeShots
{
    public partial class MainMenu : Form
    {
        /// <summary>
        /// 任意のキーに置換する文字列前方
        /// </summary>
        private string preffix = "";
        /// <summary>
        /// 任意のキーに置換する文字列後方
        /// </summary>
        private string suffix = "";

        /// <summary>
        /// 文字列切り出し開始
        /// </summary>
        private int subStringFrom;
        /// <summary>
        /// 文字列切り出し個数
        /// </summary>
        private int subStringLength;
        /// <summary>
        /// 読み取り後撮影を実行するか否か
        /// </summary>
        private bool isAfterScanTakePicture;
        /// <summary>
        /// 任意のキーに置換する文字列前方(DB確認用)
        /// </summary>
        private string preffixForSave = "";
        /// <summary>
        /// 任意のキーに置換する文字列後方(DB確認用)
        /// </summary>
        private string suffixForSave = "";
        /// <summary>
        /// 置換対象文字列１
        /// </summary>
        private string replaceFrom1 = "";
        /// <summary>
        /// 置換対象文字列２
        /// </summary>
        private string replaceFrom2 = "";
        /// <summary>
        /// 置換対象文字列３
        /// </summary>
        private string replaceFrom3 = "";
        /// <summary>
        /// 置換後文字列１
        /// </summary>
        private string replaceTo1 = "";
        /// <summary>
        /// 置換後文字列２
        /// </summary>
        private string replaceTo2 = "";
        /// <summary>
        /// 置換後文字列３
        /// </summary>
        private string replaceTo3 = "";
        /// <summary>
        /// 処理途中のキャンセル確認用
        /// </summary>
        public static CancellationToken token;
        /// <summary>
        /// Created anew on each successful start, and its token is copied into the static token
        /// that the photo loops poll once a second.
        /// </summary>
        private CancellationTokenSource tokenSource;
        /// <summary>
        /// 読み取り後撮影の回数
        /// </summary>
        private int afterScanNumber = 1;
        /// <summary>
        /// 読み取り後撮影の間隔
        /// </summary>
        private int afterScanInterval = 1;
        /// <summary>
        /// 読み取り後撮影の保存先
        /// </summary>
        private string afterScanSaveFolder = MyAppSettings.GetSettingPath() + "/Image";
        /// <summary>
        /// 指定時刻撮影時刻１
        /// </summary>
        private DateTime specifiedTime1;
        /// <summary>
        /// 指定時刻撮影時刻２
        /// </summary>
        private DateTime specifiedTime2;
        /// <summary>
        /// 指定時刻撮影時刻３
        /// </summary>
        private DateTime specifiedTime3;
        /// <summary>
        /// 指定時刻撮影時刻４
        /// </summary>
        private DateTime specifiedTime4;
        /// <summary>
        /// 指定時刻撮影時刻５
        /// </summary>
        private DateTime specifiedTime5;
        /// <summary>
        /// 指定時刻撮影回数
        /// </summary>
        private int specifiedScanNumber = 1;
        /// <summary>
        /// 指定時刻撮影間隔
        /// </summary>
        private int specifiedScanInterval = 1;
        /// <summary>
        /// 画像の保存期間
        /// </summary>
        private int savePeriod = 7;
        /// <summary>
        /// 画像の回転角度
        /// </summary>
        private RotateFlipType pictureRotation;
        /// <summary>
        /// 排他制御用オブジェクト
        /// </summary>
        private object lockObject = new object();
        /// <summary>
        /// スキャナ機種
        /// </summary>
        private AbstractScanner scanner;
        /// <summary>
        /// Set to true just before each settings, account, login or history dialog is shown.
        /// </summary>
        public bool closeEventFlag;
        /// <summary>
        /// ログイン状態
        /// </summary>
        public string loginMode = "FIRST";


        /// <summary>
        /// Checks the licence before the window is first shown; a trial run is limited by
        /// trialTimes.
        /// </summary>
        public MainMenu()
        {
            InitializeComponent();

            // Set up first so the Console output used throughout the form is handled from the
            // start.
            MyLogListener.Init();

            minimizeIcon.Visible = false;
            // The stored licence key counts only if it equals a SHA1 hash derived from this
            // machine's serial number; any other value, including an empty one, opens the licence
            // dialog.
            if (IniFile.Instance.iniRead("LICENCE", "licenceKey", "").Equals(HashUtil.ToEncryptedHashValue("RENBERA" + HashUtil.GetSerialNumber(), "SHA1")))
            {
                trialFlag = false;
                this.Text = "WedgeShots";
            }
            else
            {
                // The dialog can clear the static trialFlag, which is why trialFlag is tested
                // again once it closes.
                LicenceForm form = new LicenceForm();
                form.ShowDialog();
                form.Dispose();
                if (trialFlag)
                {
                    this.Text = "WedgeShots 評価版";
                }
            }
            // The icon was hidden while the licence dialog was open; Load hides it again until
            // scanning starts.
            minimizeIcon.Visible = true;
        }

        /// <summary>
        /// Runs once before the first show: sets the buttons for the initial "FIRST" login state,
        /// then loads the save period, starts a purge and turns deleteTimer on.
        /// </summary>
        private void MainManu_Load(object sender, EventArgs e)
        {
            minimizeIcon.Visible = false;
            detailLabel.Text = "";
            LoginCheck();
            AfterAnotherFormClose();
        }

        /// <summary>
        /// Clearing ActiveControl leaves no button focused; with autoScan set to "true" scanning
        /// starts as if Start had been clicked.
        /// </summary>
        private void MainManu_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = null;
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "autoScan", "false") == "true")
            {
                StartButton_Click(null, null);
            }
        }

        /// <summary>
        /// 読み取り回数が規定数を超えたか確認する
        /// </summary>
        /// <param name="isReading">読み取り操作か</param>
        /// <returns>超えたならTrue</returns>
        private bool TrialEndCheck(bool isReading)
        {
            // Calls with isReading false only test the counter; calls with true use up one reading
            // first. With trialTimes at 30, the 30th saved reading brings it to 0 and ends the
            // trial.
            bool isTrialEnd = false;
            if (trialFlag)
            {
                if (isReading)
                {
                    trialTimes--;
                }

                if (trialTimes <= 0)
                {
                    InvokeTrialEnd(isReading);
                    isTrialEnd = true;
                }
            }
            return isTrialEnd;
        }

        /// <summary>
        /// 読み取り回数が規定数を超えたときの処理を呼び出す
        /// </summary>
        /// <param name="isReading">読み取り操作か</param>
        private void InvokeTrialEnd(bool isReading)
        {
            // Called from background tasks, so it reposts itself to the UI thread. BeginInvoke
            // queues without waiting, so the calling task can finish and release lockObject before
            // OpenToolStripMenuItem_Click takes it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    InvokeTrialEnd(isReading);
                }));
                return;
            }

            // After a reading, scanning is stopped and the window shown before the message; the
            // application then exits in both cases.
            if (isReading)
            {
                OpenToolStripMenuItem_Click(null, null);
            }
            MessageBox.Show("評価版の読取制限回数を超えました。" + Environment.NewLine + "プログラムを再起動してください。" + Environment.NewLine + Environment.NewLine
                + "製品版には回数制限はございません。" + Environment.NewLine + "ご検討ください。",
                "WedgeShots 評価版", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Application.Exit();
        }

        /// <summary>
        /// Settings are read again on every start, so changes made in the settings dialog apply
        /// from the next start. Any error text from the scanner leaves the form visible with the
        /// message in detailLabel.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            // Passing false only checks the limit; starting does not use up a reading.
            if (TrialEndCheck(false)) return;
            detailLabel.Text = "ポートオープン中　しばらくお待ちください";


            //各読取機器の初期化
            switch (IniFile.Instance.iniRead("SCANNER_CONFIG", "manufacturer", "Honeywell"))
            {
                // The manufacturer name from the INI file picks one of four scanner classes; two
                // names share one class, and an unknown name stops here with a prompt.
                case "diBar":
                    scanner = new DiBarScanner();
                    break;
                case "Honeywell":
                case "cubeQR,slimQR":
                    scanner = new HoneywellScanner();
                    break;
                case "OPTICON":
                    scanner = new OpticonScanner();
                    break;
                case "DENSO WAVE":
                    scanner = new DensoScanner();
                    break;
                default:
                    detailLabel.Text = "メーカーを選択してください";
                    return;
            }
            // The scanner object gets the form's window handle before any setup call.
            scanner.handle = this.Handle;

            //任意のキーに置き換える文字の設定
            preffix = IniFile.Instance.iniRead("SCANNER_CONFIG", "preffix", "");
            suffix = IniFile.Instance.iniRead("SCANNER_CONFIG", "suffix", "");
            // These SendKeys key names are removed from the copies kept for the database, e.g. a
            // suffix "{enter}" is stored as "" and "ID{tab}" as "ID". String.Replace is
            // case-sensitive, so "{ENTER}" would be kept.
            string[] sendkeysArray = { "{f1}", "{f2}", "{f3}", "{f4}", "{f5}", "{f6}", "{f7}", "{f8}", "{f9}", "{f10}", "{f11}", "{f12}", "{f13}", "{f14}", "{f15}", "{f16}", "{bs}", "{capslock}", "{delete}", "{end}", "{enter}", "{esc}", "{home}", "{ins}", "{numlock}", "{pgdn}", "{pgup}", "{prtsc}", "{scrolllock}", "{tab}", "{up}", "{right}", "{left}", "{down}" };
            preffixForSave = preffix;
            suffixForSave = suffix;
            foreach (string sendkey in sendkeysArray)
            {
                preffixForSave = preffixForSave.Replace(sendkey, "");
                suffixForSave = suffixForSave.Replace(sendkey, "");
            }

            //置換文字の設定
            replaceFrom1 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceFrom1", ""));
            replaceTo1 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceTo1", ""));
            replaceFrom2 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceFrom2", ""));
            replaceTo2 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceTo2", ""));
            replaceFrom3 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceFrom3", ""));
            replaceTo3 = ControlCodeToString(IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceTo3", ""));

            //データ切り出し範囲の設定
            int.TryParse(IniFile.Instance.iniRead("SCANNER_CONFIG", "dataExtractionStart", ""), out subStringFrom);
            // A missing or non-numeric value parses to 0, and a start of 0 turns cutting off in
            // ReadTask.
            int.TryParse(IniFile.Instance.iniRead("SCANNER_CONFIG", "dataExtractionNumber", ""), out subStringLength);

            //読取後撮影の設定
            if (IniFile.Instance.iniRead("DATA_CONFIG", "afterScanTakePicture", "") == "true")
            {
                isAfterScanTakePicture = true;
                // Non-digits are stripped before parsing, so "3回" gives 3; a value with no digits
                // gives 0, and then no photos are taken.
                int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "afterScanNumber", "1回"), "[^0-9]", ""), out afterScanNumber);
                int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "afterScanInterval", "1秒"), "[^0-9]", ""), out afterScanInterval);
            }
            else
            {
                isAfterScanTakePicture = false;
            }

            //指定時刻撮影の設定
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable1", "") == "true")
            {
                // The format has a leading space, so stored values look like " 08:30". A failed
                // parse also yields DateTime.MinValue, the same value used for a disabled slot, so
                // such a slot never fires.
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime1", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime1);
            }
            else
            {
                // MinValue marks the slot as off; a parsed " 00:00" carries today's date, so
                // midnight still differs from it and still works.
                specifiedTime1 = DateTime.MinValue;
            }
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable2", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime2", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime2);
            }
            else
            {
                specifiedTime2 = DateTime.MinValue;
            }
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable3", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime3", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime3);
            }
            else
            {
                specifiedTime3 = DateTime.MinValue;
            }
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable4", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime4", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime4);
            }
            else
            {
                specifiedTime4 = DateTime.MinValue;
            }
            if (IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable5", "") == "true")
            {
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime5", " 00:00"), " HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out specifiedTime5);
            }
            else
            {
                specifiedTime5 = DateTime.MinValue;
            }
            // Shot count and seconds between shots for the timed photos, parsed the same
            // digit-only way as the after-scan values.
            int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedNumber", "1回"), "[^0-9]", ""), out specifiedScanNumber);
            int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedInterval", "1秒"), "[^0-9]", ""), out specifiedScanInterval);

            //画像回転角度の設定
            switch (IniFile.Instance.iniRead("DATA_CONFIG", "pictureRotation", "回転無し"))
            {
                // The setting is one of four fixed Japanese labels; any other text falls to no
                // rotation.
                case "回転無し":
                    pictureRotation = RotateFlipType.RotateNoneFlipNone;
                    break;
                case "90°回転":
                    pictureRotation = RotateFlipType.Rotate90FlipNone;
                    break;
                case "180°回転":
                    pictureRotation = RotateFlipType.Rotate180FlipNone;
                    break;
                case "270°回転":
                    pictureRotation = RotateFlipType.Rotate270FlipNone;
                    break;
                default:
                    pictureRotation = RotateFlipType.RotateNoneFlipNone;
                    break;
            }

            // Both setup calls report success as an empty string; any other text is shown and the
            // start is abandoned before timers or tokens change.
            string result = scanner.ReaderInit(isAfterScanTakePicture);
            if (result != "")
            {
                detailLabel.Text = result;
                return;
            }

            result = scanner.ReadStart(serialPort);
            if (result != "")
            {
                detailLabel.Text = result;
                return;
            }
            // A fresh source is needed on each start because the previous one may already be
            // cancelled.
            tokenSource = new CancellationTokenSource();
            token = tokenSource.Token;

            // Makes sure the temp and Image folders exist before any image is written.
            if (!File.Exists(MyAppSettings.GetSettingPath() + "/temp"))
            {
                Directory.CreateDirectory(MyAppSettings.GetSettingPath() + "/temp");
            }
            if (!File.Exists(MyAppSettings.GetSettingPath() + "/Image"))
            {
                Directory.CreateDirectory(MyAppSettings.GetSettingPath() + "/Image");
            }

            // Clearing tickEnd lets both timer handlers do work; the form then hides to the tray
            // until Open or End is chosen.
            tickEnd = false;
            this.Visible = false;
            minimizeIcon.Visible = true;
            receiveTimer.Enabled = true;
            specifiedTimer.Enabled = true;

        }

        /// <summary>
        /// Turns "&lt;XX&gt;" codes (two upper-case hex digits, 00 to 7F) into the matching
        /// character, e.g. "&lt;0D&gt;&lt;0A&gt;" becomes "\r\n". Lower-case forms such as
        /// "&lt;0d&gt;" are left as they are.
        /// </summary>
        private string ControlCodeToString(string data)
        {
            for (int i = 0; i < 128; i++)
            {
                string controlCode = "<" + i.ToString("X2") + ">";
                data = data.Replace(controlCode, ((char)i).ToString());
            }
            return data;
        }


        /// <summary>
        /// Exits at once without stopping the scanner or clearing temp files.
        /// </summary>
        private void EndButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        //ログインボタン
        private void LoginButton_Click(object sender, EventArgs e)
        {
            // A logged-in click logs out: the mode becomes "" rather than "FIRST", so LoginCheck
            // skips the owner-table lookup from then on.
            if (loginMode == "OWNER" || loginMode == "SUB")
            {
                MessageBox.Show("ログアウトしました", "ログアウト", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                loginMode = "";
                LoginCheck();
            }
            else
            {
                // Purges are paused while a dialog is open; AfterAnotherFormClose turns
                // deleteTimer back on.
                deleteTimer.Enabled = false;
                closeEventFlag = true;
                LoginForm.Instance.Owner = this;
                LoginForm.Instance.ShowDialog();
                LoginForm.Instance.Dispose();

                
            }
        }

        //設定ボタン
        private void ConfigButton_Click(object sender, EventArgs e)
        {
            deleteTimer.Enabled = false;
            closeEventFlag = true;
            ConfigForm.Instance.Owner = this;
            ConfigForm.Instance.ShowDialog();
            ConfigForm.Instance.Dispose();
        }

        //アカウント管理ボタン
        private void AccountButton_Click(object sender, EventArgs e)
        {
            deleteTimer.Enabled = false;
            closeEventFlag = true;
            AccountForm.Instance.Owner = this;
            AccountForm.Instance.ShowDialog();
            AccountForm.Instance.Dispose();
        }

        /// <summary>
        /// Unlike the other dialogs this one leaves deleteTimer and closeEventFlag unchanged.
        /// </summary>
        private void AboutButton_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// 設定画面等の他の画面クローズの処理が終わったら呼び出す
        /// </summary>
        public void AfterAnotherFormClose()
        {
            //データ保存期間の取得
            int.TryParse(Regex.Replace(IniFile.Instance.iniRead("DATA_CONFIG", "savePeriod", "7日"), "[^0-9]", ""), out savePeriod);
            // The purge runs on a worker thread and waits on lockObject if a read or photo task
            // holds it.
            Task.Run(() => { DataDeleteAutoTask(); });
            deleteTimer.Enabled = true;
        }

        /// <summary>
        /// ログイン処理が終わったら呼び出す
        /// </summary>
        public void AfterLoginFormClose()
        {
            // Updates the buttons for the new login state before restarting the purge cycle.
            LoginCheck();
            AfterAnotherFormClose();
        }

        /// <summary>
        /// ログイン状態によって文言の切り替え、非表示ボタン等を制御する
        /// </summary>
        private void LoginCheck()
        {
            // Only "OWNER" enables account management; Start and Config stay enabled in every
            // state, while the two history buttons need "OWNER" or "SUB".
            if (loginMode == "OWNER")
            {
                LoginButton.Text = "ログアウト";
                ConfigButton.Enabled = true;
                AccountButton.Enabled = true;

                startButton.Enabled = true;
                historyDisplayButton.Enabled = true;
                specifiedDisplayButton.Enabled = true;
            }
            else if (loginMode == "SUB")
            {
                LoginButton.Text = "ログアウト";
                ConfigButton.Enabled = true;
                AccountButton.Enabled = false;

                startButton.Enabled = true;
                historyDisplayButton.Enabled = true;
                specifiedDisplayButton.Enabled = true;
            }
            else
            {
                if (loginMode == "FIRST")
                {
                    // In the first state, account management is enabled only when the owner lookup
                    // returns no rows.
                    if (DBUtil.SelectLoginOwnerData("USER_TABLE").Length == 0)
                    {
                        LoginButton.Text = "ログイン";
                        ConfigButton.Enabled = true;
                        AccountButton.Enabled = true;

                        startButton.Enabled = true;
                        historyDisplayButton.Enabled = false;
                        specifiedDisplayButton.Enabled = false;

                    }
                    else
                    {
                        LoginButton.Text = "ログイン";
                        ConfigButton.Enabled = true;
                        AccountButton.Enabled = false;

                        startButton.Enabled = true;
                        historyDisplayButton.Enabled = false;
                        specifiedDisplayButton.Enabled = false;
                    }
                }
                else
                {
                    // Covers the "" mode set by logout and any other value.
                    LoginButton.Text = "ログイン";
                    ConfigButton.Enabled = true;
                    AccountButton.Enabled = false;

                    startButton.Enabled = true;
                    historyDisplayButton.Enabled = false;
                    specifiedDisplayButton.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Same dialog pattern as the settings button: purges paused, flag set, shared instance
        /// shown modally.
        /// </summary>
        private void historyDisplayButton_Click(object sender, EventArgs e)
        {
            deleteTimer.Enabled = false;
            closeEventFlag = true;
            HistoryDisplayForm.Instance.Owner = this;
            HistoryDisplayForm.Instance.ShowDialog();
            HistoryDisplayForm.Instance.Dispose();
        }

        private void specifiedDisplayButton_Click(object sender, EventArgs e)
        {
            deleteTimer.Enabled = false;
            closeEventFlag = true;
            SpecifiedDisplayForm.Instance.Owner = this;
            SpecifiedDisplayForm.Instance.ShowDialog();
            SpecifiedDisplayForm.Instance.Dispose();
        }

        /// <summary>
        /// タイマーで読み取りを実現する処理
        /// </summary>
        private void ReceiveTimer_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off at once, so with its 1 ms interval at most one ReadTask
            // is queued; ReadTask turns it back on when done.
            receiveTimer.Enabled = false;
            if (!tickEnd)
            {
                // When scanning has stopped, nothing is queued and the timer stays off.
                Task.Run(() => { ReadTask(); });
            }
        }

        /// <summary>
        /// 読み取り実行後の処理
        /// </summary>
        private void ReadTask()
        {
            // Holding lockObject keeps a reading from overlapping a timed photo set, a purge or
            // the stop handlers.
            lock (lockObject)
            {
                // An empty result means nothing arrived yet, and the timer simply re-arms.
                string data = scanner.DataReceive();
                if (data.Length > 0)
                {
                    // Reading is paused until the keys are sent and any photos saved, then resumed
                    // with ReadOn.
                    scanner.ReadOff();
                    //DB保存用のデータはキーを読み込むため、ここでコントロールコードを取り除く
                    string saveData = new string(data.Where(c => !Char.IsControl(c)).ToArray());

                    //データ切出し
                    if (subStringFrom > 0)
                    {
                        // subStringFrom is 1-based: for "ABCDEFG", start 3 and length 2 gives
                        // "CD", start 3 and length 10 gives "CDEFG", and start 8 gives "".
                        if (data.Length >= subStringFrom)
                        {
                            // A start with no positive length leaves the data uncut.
                            if (subStringLength > 0)
                            {
                                if (data.Length >= subStringFrom + subStringLength)
                                {
                                    data = data.Substring(subStringFrom - 1, subStringLength);
                                }
                                else
                                {
                                    data = data.Substring(subStringFrom - 1);
                                }
                            }
                        }
                        else
                        {
                            data = "";
                        }
                    }

                    // The three replacements run in order on the result of the one before, and an
                    // empty source string skips a pair.
                    if (replaceFrom1 != "")
                    {
                        data = data.Replace(replaceFrom1, replaceTo1);
                    }
                    if (replaceFrom2 != "")
                    {
                        data = data.Replace(replaceFrom2, replaceTo2);
                    }
                    if (replaceFrom3 != "")
                    {
                        data = data.Replace(replaceFrom3, replaceTo3);
                    }
                    // Logs the exact text about to be typed.
                    Console.WriteLine(preffix + data + suffix);

                    try
                    {
                        // Data longer than 2000 characters is neither typed nor saved, so it does
                        // not count toward the trial limit either.
                        if (data.Length <= 2000)
                        {
                            // SendKeys must run on the UI thread, so the typing is queued with
                            // BeginInvoke.
                            this.BeginInvoke(new MethodInvoker(() =>
                            {
                                // The scanned text is typed as it is: SendKeys' own characters
                                // (+ ^ % ~ ( ) { } [ ]) are put in braces. The prefix and suffix
                                // stay SendKeys text such as {enter}.
                                SendKeys.Send(preffix + Regex.Replace(data, @"[+^%~(){}\[\]]", "{$0}") + suffix);
                            }));
                            // Queued after the send, so the keys are processed before anything
                            // queued later.
                            this.BeginInvoke(new MethodInvoker(() =>
                            {
                                SendKeys.Flush();
                            }));
                            // Saves the control-free whole reading, not the cut and replaced text,
                            // between the key-free prefix and suffix.
                            SaveImage(preffixForSave + saveData + suffixForSave);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("ReadTask:" + ex.ToString());
                    }

                    // ReadOn runs even when typing or saving threw, since the exception is only
                    // logged.
                    scanner.ReadOn();
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        receiveTimer.Enabled = true;
                    }));

                }
                else
                {
                    // Re-arms the timer on the UI thread so the next poll follows this one.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        receiveTimer.Enabled = true;
                    }));
                }
            }
        }

        /// <summary>
        /// 読み取り後撮影したときのサブ処理
        /// </summary>
        /// <param name="data">データ</param>
        public void SaveImage(string data)
        {
            // Collects only the files that were encrypted and saved; they are listed in the
            // database row or deleted on cancel.
            List<string> filePathList = new List<string>();

            // With after-scan photos off, only the reading is stored, with an empty file list.
            if (isAfterScanTakePicture)
            {
                // Photos go into a folder per day, e.g. ".../Image/240315", with files named by
                // time down to hundredths of a second.
                string saveFilder = afterScanSaveFolder + "/" + DateTime.Now.ToString("yyMMdd");
                if (!Directory.Exists(saveFilder))
                {
                    Directory.CreateDirectory(saveFilder);
                }
                // With 3 shots and an interval of 2, the loop waits 2 seconds before the second
                // and third shots, about 4 seconds plus transfer time.
                for (int i = 0; i < afterScanNumber; i++)
                {
                    // The wait is split into 1-second sleeps so a stop request is noticed within a
                    // second.
                    if (i != 0)
                    {
                        for (int j = 0; j < afterScanInterval; j++)
                        {
                            Thread.Sleep(1000);

                            // On cancel, photos saved so far are deleted and no database row is
                            // written.
                            if (token.IsCancellationRequested)
                            {
                                FileUtil.DeleteFile(filePathList, true);
                                return;
                            }
                        }
                    }

                    //保存先
                    string saveFile = saveFilder + "\\" + DateTime.Now.ToString("HHmmssff") + ".jpg";
                    //一時保存用パス
                    string tempFile = MyAppSettings.GetSettingPath() + "/temp/temp" + i + ".jpg";
                    Console.WriteLine("画像受信開始:" + i);
                    // The scanner writes shot i to a temp file, and empty text means success; on
                    // failure that shot is just logged and skipped.
                    string result = scanner.ImageReceive(i, tempFile);
                    Console.WriteLine("画像受信開始終了:" + i);
                    if (result == "")
                    {
                        //画像回転
                        if (pictureRotation != RotateFlipType.RotateNoneFlipNone)
                        {
                            Image img;
                            // The image is copied into a new Bitmap and the file image disposed
                            // first, because GDI+ keeps the file locked while an image loaded from
                            // it is in use, and the rotated copy is then written over that same
                            // file.
                            using (Image source = Image.FromFile(tempFile))
                            {
                                img = new Bitmap(source);
                            }
                            using (img)
                            {
                                img.RotateFlip(pictureRotation);
                                img.Save(tempFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                            }
                        }
                        //暗号化して保存
                        if (EncryptionUtil.Encrypt(tempFile, saveFile, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER"))
                        {
                            // Encryption copies the temp file to the final path, and only a
                            // successful copy is recorded.
                            filePathList.Add(saveFile);
                        }
                    }
                    else
                    {
                        Console.WriteLine(result);
                    }
                }
            }

            // One row per reading, even when every photo failed.
            DBUtil.InsertData("READ_DATA_TABLE", data, filePathList);

            // Counts this reading toward the trial limit after it has been stored.
            TrialEndCheck(true);
        }

        /// <summary>
        /// タスクトレイをダブルクリック
        /// </summary>
        private void MinimizeIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon does the same as the menu's open item.
            OpenToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// 該当処理呼び出し時に今までの部分を停止する
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // tickEnd stops new work, and cancel makes running photo loops stop within a second;
            // both happen before the lock so a task holding it can finish.
            tickEnd = true;
            tokenSource.Cancel();
            receiveTimer.Enabled = false;
            specifiedTimer.Enabled = false;
            // Waiting for lockObject lets any running read or photo set finish before the scanner
            // is closed.
            lock (lockObject)
            {
                this.Visible = true;
                minimizeIcon.Visible = false;
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                // ReadEnd closes the scanner after the running task is done, and the temp images
                // are removed; the form stays open for a new start.
                scanner.ReadEnd();
                detailLabel.Text = "";

                // Temp images are removed once nothing else is writing them.
                FileUtil.DeleteFile(Directory.GetFiles(MyAppSettings.GetSettingPath() + "/temp"), false);
                this.Activate();
            }
        }

        private void EndToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Same stop sequence as opening the window, but the application exits afterwards.
            tickEnd = true;
            tokenSource.Cancel();
            receiveTimer.Enabled = false;
            specifiedTimer.Enabled = false;
            lock (lockObject)
            {
                scanner.ReadEnd();

                FileUtil.DeleteFile(Directory.GetFiles(MyAppSettings.GetSettingPath() + "/temp"), false);
                minimizeIcon.Visible = false;
                Application.Exit();
            }
        }

        private void specifiedTimer_Tick(object sender, EventArgs e)
        {
            // With a 60-second interval, each tick compares the current hour and minute with every
            // enabled slot.
            int hour = DateTime.Now.Hour;
            int minute = DateTime.Now.Minute;
            // Timed photos run only while scanning is active.
            if (!tickEnd)
            {
                if (specifiedTime1 != DateTime.MinValue)
                {
                    if (hour == specifiedTime1.Hour && minute == specifiedTime1.Minute)
                    {
                        // Each matching slot starts its own task; two slots set to the same time
                        // give two photo sets, run one after the other under the lock.
                        Task.Run(() => { SpecifiedSaveImageTask(); });
                    }
                }
                if (specifiedTime2 != DateTime.MinValue)
                {
                    if (hour == specifiedTime2.Hour && minute == specifiedTime2.Minute)
                    {
                        Task.Run(() => { SpecifiedSaveImageTask(); });
                    }
                }
                if (specifiedTime3 != DateTime.MinValue)
                {
                    if (hour == specifiedTime3.Hour && minute == specifiedTime3.Minute)
                    {
                        Task.Run(() => { SpecifiedSaveImageTask(); });
                    }
                }
                if (specifiedTime4 != DateTime.MinValue)
                {
                    if (hour == specifiedTime4.Hour && minute == specifiedTime4.Minute)
                    {
                        Task.Run(() => { SpecifiedSaveImageTask(); });
                    }
                }
                if (specifiedTime5 != DateTime.MinValue)
                {
                    if (hour == specifiedTime5.Hour && minute == specifiedTime5.Minute)
                    {
                        Task.Run(() => { SpecifiedSaveImageTask(); });
                    }
                }
            }
        }

        /// <summary>
        /// 指定時刻撮影したときの処理
        /// </summary>
        public void SpecifiedSaveImageTask()
        {
            // Runs under lockObject, so a reading in progress finishes first and new readings wait
            // until these photos are done.
            lock (lockObject)
            {
                Console.WriteLine("指定時刻撮影開始");
                // Reading is paused for the whole set and resumed with ReadOn at the end.
                scanner.ReadOff();

                // Always uses the Image folder under the settings path, split by day like the
                // after-scan photos.
                string saveFilder = MyAppSettings.GetSettingPath() + "/Image/" + DateTime.Now.ToString("yyMMdd");
                List<string> filePathList = new List<string>();

                if (!Directory.Exists(saveFilder))
                {
                    Directory.CreateDirectory(saveFilder);
                }
                // Shots and 1-second waits follow the same pattern as SaveImage, using the
                // specified count and interval.
                for (int i = 0; i < specifiedScanNumber; i++)
                {
                    if (i != 0)
                    {
                        for (int j = 0; j < specifiedScanInterval; j++)
                        {
                            Thread.Sleep(1000);

                            // A cancel deletes this set's saved files and returns without a row,
                            // ReadOn or trial count; the stopping handler ends the scanner.
                            if (token.IsCancellationRequested)
                            {
                                FileUtil.DeleteFile(filePathList, true);
                                return;
                            }
                        }
                    }

                    // Each shot has its own try block, so one failure only loses that shot.
                    string saveFile = saveFilder + "\\" + DateTime.Now.ToString("HHmmssff") + ".jpg";
                    string tempFile = MyAppSettings.GetSettingPath() + "/temp/temp" + i + ".jpg";
                    try
                    {
                        // A failed transfer leaves tempFile as an earlier shot wrote it, so that
                        // shot is skipped.
                        string result = scanner.ImageReceive(1, tempFile);
                        // A failed transfer skips rotation and encryption for this shot.
                        if (result != "")
                        {
                            Console.WriteLine(result);
                            continue;
                        }
                        //画像回転
                        if (pictureRotation != RotateFlipType.RotateNoneFlipNone)
                        {
                            Image img;
                            using (Image source = Image.FromFile(tempFile))
                            {
                                img = new Bitmap(source);
                            }
                            using (img)
                            {
                                img.RotateFlip(pictureRotation);
                                img.Save(tempFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                            }
                        }
                        //暗号化して保存
                        if (EncryptionUtil.Encrypt(tempFile, saveFile, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER"))
                        {
                            filePathList.Add(saveFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                }

                // Timed sets are stored with empty reading text, in their own table.
                DBUtil.InsertData("SPECIFIED_DATA_TABLE", "", filePathList);

                // A timed photo set also uses up one trial reading.
                TrialEndCheck(true);
                scanner.ReadOn();
            }
        }

        /// <summary>
        /// 一定時間ごとにデータを削除する
        /// </summary>
        private void deleteTimer_Tick(object sender, EventArgs e)
        {
            // Fires every hour (3,600,000 ms) and runs the purge on a worker thread.
            Task.Run(() => { DataDeleteAutoTask(); });
        }

        /// <summary>
        /// 最終アクセス日時から指定期間経過したデータを削除する
        /// </summary>
        private void DataDeleteAutoTask()
        {
            // Both tables are purged under lockObject so no new files are written while old ones
            // are deleted.
            lock (lockObject)
            {
                Console.WriteLine("データ削除開始");
                DataDeleteAutoTask("READ_DATA_TABLE");
                DataDeleteAutoTask("SPECIFIED_DATA_TABLE");
            }
        }

        /// <summary>
        /// 最終アクセス日時から指定期間経過したデータを削除する
        /// </summary>
        private void DataDeleteAutoTask(string tableName)
        {
            // Uses savePeriod as last read by AfterAnotherFormClose; each returned row holds its
            // key in column 0 and file paths from column 3 on.
            string[][] deleteArray = DBUtil.SelectDeleteArray(tableName, savePeriod);

            for (int i = 0; i < deleteArray.Length; i++)
            {
                List<string> pathList = new List<string>();
                // At most 20 paths per row, in columns 3 to 22; the first empty column ends the
                // list.
                for (int j = 0; j < 20; j++)
                {
                    if (deleteArray[i][j + 3] == "")
                    {
                        break;
                    }
                    pathList.Add(deleteArray[i][j + 3]);
                }
                FileUtil.DeleteFile(pathList, true);
                // The row is deleted after its files, keyed by column 0.
                DBUtil.DeleteData(tableName, deleteArray[i][0]);
            }
        }
    }
}
