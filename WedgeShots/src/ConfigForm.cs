/*
 * Shows the scanner and capture settings kept in the SCANNER_CONFIG and DATA_CONFIG sections read
 * through IniFile.Instance, and writes them back when Save is pressed. The constructor fills the
 * count and interval combo boxes first, because the Load handler reselects saved values by
 * matching them against those item strings. Every value is stored as text: check boxes as "true"
 * or "false", combo boxes as their shown text such as "5回", and the five times as " HH:mm". Prefix
 * and suffix are edited in ControlCodeForm, whose result comes back through SetPreffix or
 * SetSuffix. Closing the form hands control back to a MainMenu owner.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace WedgeShots
{
    /// <summary>
    /// 設定画面。MainMenu とスキャナクラスが読む external.ini の設定を表示・保存する
    /// </summary>
    public partial class ConfigForm : Form
    {
        private static ConfigForm _instance;
        /// <summary>
        /// A new form is created on first access and again whenever the previous one has been
        /// disposed, so callers share one instance while it is alive.
        /// </summary>
        public static ConfigForm Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new ConfigForm();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The numbered controls are gathered into arrays so the load and save loops can map index
        /// i to keys suffixed with i + 1, for example index 0 to replaceFrom1 and replaceTo1.
        /// </summary>
        private TextBox[] replaceFromTextBoxes;
        private TextBox[] replaceToTextBoxes;
        private CheckBox[] specifiedTimeEnableCheckBoxes;
        private DateTimePicker[] specifiedTimeDateTimePickers;

        public ConfigForm()
        {
            InitializeComponent();

            replaceFromTextBoxes = new TextBox[] { replaceFrom1TextBox, replaceFrom2TextBox, replaceFrom3TextBox };
            replaceToTextBoxes = new TextBox[] { replaceTo1TextBox, replaceTo2TextBox, replaceTo3TextBox };
            specifiedTimeEnableCheckBoxes = new CheckBox[] { specifiedTimeEnable1CheckBox, specifiedTimeEnable2CheckBox, specifiedTimeEnable3CheckBox, specifiedTimeEnable4CheckBox, specifiedTimeEnable5CheckBox };
            specifiedTimeDateTimePickers = new DateTimePicker[] { specifiedTime1DateTimePicker, specifiedTime2DateTimePicker, specifiedTime3DateTimePicker, specifiedTime4DateTimePicker, specifiedTime5DateTimePicker };

            // 1行に画像は20枚までなので撮影回数は20回まで
            for (int i = 1; i <= 20; i++)
            {
                // Items are a number followed by a unit, so a saved "3回" or "45秒" must equal one
                // of these strings exactly to be reselected on load.
                afterScanNumberComboBox.Items.Add(i + "回");
                specifiedNumberComboBox.Items.Add(i + "回");
            }
            for (int i = 1; i <= 60; i++)
            {
                afterScanIntervalComboBox.Items.Add(i + "秒");
                specifiedIntervalComboBox.Items.Add(i + "秒");
            }
        }

        /// <summary>
        /// Each value is read with a fallback default. A check box is ticked only when the stored
        /// text is exactly "true", so any other text, including "True", leaves it unticked.
        /// </summary>
        private void ConfigForm_Load(object sender, EventArgs e)
        {
            //スキャナ設定
            SelectItem(manufacturerComboBox, "SCANNER_CONFIG", "manufacturer", "Honeywell");
            portNameTextBox.Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "portName", "COM1");
            SelectItem(communicationSpeedComboBox, "SCANNER_CONFIG", "communicationSpeed", "9600");
            SelectItem(readModeComboBox, "SCANNER_CONFIG", "readMode", "オートトリガ");
            readBuzzerCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "readBuzzer", "true") == "true";
            readAimingCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "readAiming", "true") == "true";
            readVibrationCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "readVibration", "true") == "true";
            readLedCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "readLed", "true") == "true";
            // Unlike the four read options above, which default to checked, auto scan here and
            // picture-after-scan below default to unchecked.
            autoScanCheckBox.Checked = IniFile.Instance.iniRead("SCANNER_CONFIG", "autoScan", "false") == "true";
            preffixTextBox.Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "preffix", "");
            suffixTextBox.Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "suffix", "");
            for (int i = 0; i < 3; i++)
            {
                replaceFromTextBoxes[i].Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceFrom" + (i + 1), "");
                replaceToTextBoxes[i].Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "replaceTo" + (i + 1), "");
            }
            dataExtractionStartTextBox.Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "dataExtractionStart", "");
            dataExtractionNumberTextBox.Text = IniFile.Instance.iniRead("SCANNER_CONFIG", "dataExtractionNumber", "");

            //撮影・データ設定
            afterScanTakePictureCheckBox.Checked = IniFile.Instance.iniRead("DATA_CONFIG", "afterScanTakePicture", "") == "true";
            SelectItem(afterScanNumberComboBox, "DATA_CONFIG", "afterScanNumber", "1回");
            SelectItem(afterScanIntervalComboBox, "DATA_CONFIG", "afterScanInterval", "1秒");
            for (int i = 0; i < 5; i++)
            {
                specifiedTimeEnableCheckBoxes[i].Checked = IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTimeEnable" + (i + 1), "") == "true";
                DateTime time;
                // Stored times carry a leading space, so the format includes it; for " 07:30" the
                // picker is set to 07:30 today. If parsing fails, time keeps its default value,
                // whose TimeOfDay is zero, so the picker shows midnight.
                DateTime.TryParseExact(IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime" + (i + 1), " 00:00"), " HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
                specifiedTimeDateTimePickers[i].Value = DateTime.Today + time.TimeOfDay;
            }
            SelectItem(specifiedNumberComboBox, "DATA_CONFIG", "specifiedNumber", "1回");
            SelectItem(specifiedIntervalComboBox, "DATA_CONFIG", "specifiedInterval", "1秒");
            SelectItem(pictureRotationComboBox, "DATA_CONFIG", "pictureRotation", "回転無し");
            SelectItem(savePeriodComboBox, "DATA_CONFIG", "savePeriod", "7日");
        }

        /// <summary>
        /// 設定値の項目を選択する。一覧に無い値なら既定値を選択する
        /// </summary>
        private void SelectItem(ComboBox comboBox, string section, string key, string defaultValue)
        {
            // Example: a stored afterScanNumber of "25回" is not among "1回" to "20回", so the
            // default "1回" is selected instead. If the default is also missing, IndexOf returns -1
            // and the assignment leaves nothing selected.
            int index = comboBox.Items.IndexOf(IniFile.Instance.iniRead(section, key, defaultValue));
            if (index < 0)
            {
                index = comboBox.Items.IndexOf(defaultValue);
            }
            comboBox.SelectedIndex = index;
        }

        //保存ボタン
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Every key is written from the current control state, and combo boxes are saved by
            // their displayed Text so the next load finds the same item string.
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "manufacturer", manufacturerComboBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "portName", portNameTextBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "communicationSpeed", communicationSpeedComboBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "readMode", readModeComboBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "readBuzzer", readBuzzerCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "readAiming", readAimingCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "readVibration", readVibrationCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "readLed", readLedCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "autoScan", autoScanCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "preffix", preffixTextBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "suffix", suffixTextBox.Text);
            for (int i = 0; i < 3; i++)
            {
                IniFile.Instance.iniWrite("SCANNER_CONFIG", "replaceFrom" + (i + 1), replaceFromTextBoxes[i].Text);
                IniFile.Instance.iniWrite("SCANNER_CONFIG", "replaceTo" + (i + 1), replaceToTextBoxes[i].Text);
            }
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "dataExtractionStart", dataExtractionStartTextBox.Text);
            IniFile.Instance.iniWrite("SCANNER_CONFIG", "dataExtractionNumber", dataExtractionNumberTextBox.Text);

            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanTakePicture", afterScanTakePictureCheckBox.Checked ? "true" : "false");
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanNumber", afterScanNumberComboBox.Text);
            IniFile.Instance.iniWrite("DATA_CONFIG", "afterScanInterval", afterScanIntervalComboBox.Text);
            for (int i = 0; i < 5; i++)
            {
                IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedTimeEnable" + (i + 1), specifiedTimeEnableCheckBoxes[i].Checked ? "true" : "false");
                // MainMenu は先頭に空白の付いた " HH:mm" で読む
                IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedTime" + (i + 1), specifiedTimeDateTimePickers[i].Value.ToString(" HH:mm", CultureInfo.InvariantCulture));
            }
            IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedNumber", specifiedNumberComboBox.Text);
            IniFile.Instance.iniWrite("DATA_CONFIG", "specifiedInterval", specifiedIntervalComboBox.Text);
            IniFile.Instance.iniWrite("DATA_CONFIG", "pictureRotation", pictureRotationComboBox.Text);
            IniFile.Instance.iniWrite("DATA_CONFIG", "savePeriod", savePeriodComboBox.Text);
            Console.WriteLine("設定を保存しました");

            // Closing raises FormClosed, which resumes the MainMenu owner in the same way as
            // Cancel does.
            this.Close();
        }

        //キャンセルボタン (保存せずに閉じる)
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //プレフィックス選択ボタン
        private void PreffixButton_Click(object sender, EventArgs e)
        {
            ShowControlCodeForm(true, preffixTextBox.Text);
        }

        //サフィックス選択ボタン
        private void SuffixButton_Click(object sender, EventArgs e)
        {
            ShowControlCodeForm(false, suffixTextBox.Text);
        }

        /// <summary>
        /// 選択画面を開く。閉じると SetPreffix / SetSuffix で結果が返る
        /// </summary>
        private void ShowControlCodeForm(bool isPreffix, string text)
        {
            // The mode flag and current text are set before ShowDialog so the selection form opens
            // on the right field. Owner is this form, whose SetPreffix or SetSuffix receives the
            // result. ShowDialog blocks until the user closes it, and the form is then disposed.
            ControlCodeForm.Instance.isPreffix = isPreffix;
            ControlCodeForm.Instance.SetText(text);
            ControlCodeForm.Instance.Owner = this;
            ControlCodeForm.Instance.ShowDialog();
            ControlCodeForm.Instance.Dispose();
        }

        /// <summary>
        /// ControlCodeForm が閉じたときに選択結果を受け取る
        /// </summary>
        public void SetPreffix(string data)
        {
            preffixTextBox.Text = data;
        }

        /// <summary>
        /// ControlCodeForm が閉じたときに選択結果を受け取る
        /// </summary>
        public void SetSuffix(string data)
        {
            suffixTextBox.Text = data;
        }

        /// <summary>
        /// Runs after every close, whether from Save, Cancel or the window's close box, since both
        /// buttons only call Close. An owner that is not a MainMenu, or no owner at all, is passed
        /// over by the as cast and null check. Clearing closeEventFlag before AfterAnotherFormClose
        /// keeps a later close from triggering it again.
        /// </summary>
        private void ConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // MainMenu は開く前に自動削除を止めているので、閉じたら一度だけ再開してもらう
            MainMenu menu = this.Owner as MainMenu;
            if (menu != null && menu.closeEventFlag)
            {
                menu.closeEventFlag = false;
                menu.AfterAnotherFormClose();
            }
        }
    }
}
