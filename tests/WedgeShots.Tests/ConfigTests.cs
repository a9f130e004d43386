/*
 * Checks that settings round-trip through ConfigForm, opened with MainMenu's ConfigButton_Click.
 * Fields are set and then saved or cancelled. The test reads the results back from IniFile and
 * from the reopened form. It also reads them from MainMenu's and the scanner's private fields
 * after StartButton_Click has parsed them. OpenConfig passes its callback straight to
 * TestSupport.Run, which calls it for each dialog that opens. That is why the prefix test meets
 * both ConfigForm and the picker it opens in one callback.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WedgeShots.Tests
{
    /// <summary>
    /// Settings: ConfigForm as MainMenu's 設定 button opens it, and the prefix/suffix picker.
    /// </summary>
    public class ConfigTests
    {
        private static T C<T>(Form form, string name)
        {
            return TestSupport.Get<T>(form, name);
        }

        /// <summary>
        /// The answer runs inside Run's callback as it is; a step that opens another modal dialog
        /// has to be posted, as the prefix test does.
        /// </summary>
        private static void OpenConfig(MainMenu menu, Action<Form> answer)
        {
            TestSupport.Run(() => TestSupport.Call(menu, "ConfigButton_Click", null, EventArgs.Empty), answer);
        }

        [Fact]
        public void SavedSettingsAreReadBackAndParsedByMainMenu()
        {
            // Each test starts from the reset data folder, so the ini holds no values from an
            // earlier test.
            TestSupport.ResetData();
            MainMenu menu = TestSupport.NewMainMenu();
            OpenConfig(menu, form =>
            {
                C<ComboBox>(form, "manufacturerComboBox").SelectedItem = "diBar";
                C<TextBox>(form, "portNameTextBox").Text = "COM99";
                C<ComboBox>(form, "communicationSpeedComboBox").SelectedItem = "115200";
                C<ComboBox>(form, "readModeComboBox").SelectedItem = "マニュアルトリガ";
                C<CheckBox>(form, "readBuzzerCheckBox").Checked = false;
                C<CheckBox>(form, "autoScanCheckBox").Checked = true;
                C<TextBox>(form, "replaceFrom1TextBox").Text = "<0D>";
                C<TextBox>(form, "dataExtractionStartTextBox").Text = "2";
                C<CheckBox>(form, "afterScanTakePictureCheckBox").Checked = true;
                C<ComboBox>(form, "afterScanNumberComboBox").SelectedItem = "20回";
                C<ComboBox>(form, "afterScanIntervalComboBox").SelectedItem = "2秒";
                C<CheckBox>(form, "specifiedTimeEnable1CheckBox").Checked = true;
                // 8.5 hours after midnight is 08:30 today, which the ini stores as " 08:30" with a
                // leading space.
                C<DateTimePicker>(form, "specifiedTime1DateTimePicker").Value = DateTime.Today.AddHours(8.5);
                C<ComboBox>(form, "specifiedNumberComboBox").SelectedItem = "3回";
                C<ComboBox>(form, "pictureRotationComboBox").SelectedItem = "90°回転";
                C<ComboBox>(form, "savePeriodComboBox").SelectedItem = "30日";
                C<Button>(form, "saveButton").PerformClick();
            });
            // Closing handed back: the flag is cleared and the new savePeriod is in use.
            Assert.False(menu.closeEventFlag);
            // "30日" is parsed into the number 30 as soon as the dialog is saved, before any start.
            Assert.Equal(30, TestSupport.Get<int>(menu, "savePeriod"));

            // The value forms MainMenu and the scanner classes parse.
            Assert.Equal(" 08:30", IniFile.Instance.iniRead("DATA_CONFIG", "specifiedTime1", ""));
            // The count keeps its 回 unit in the ini, while the checkboxes are stored as lower-case
            // true/false; readAiming was not set in the dialog and still reads true.
            Assert.Equal("20回", IniFile.Instance.iniRead("DATA_CONFIG", "afterScanNumber", ""));
            Assert.Equal("false", IniFile.Instance.iniRead("SCANNER_CONFIG", "readBuzzer", ""));
            Assert.Equal("true", IniFile.Instance.iniRead("SCANNER_CONFIG", "readAiming", ""));

            // Reopening shows what was saved.
            string[] shown = null;
            OpenConfig(menu, form =>
            {
                // Text and Checked are read rather than the stored values, so this checks what the
                // reopened form shows.
                shown = new string[] { C<ComboBox>(form, "manufacturerComboBox").Text, C<TextBox>(form, "portNameTextBox").Text,
                    C<ComboBox>(form, "readModeComboBox").Text, C<CheckBox>(form, "readBuzzerCheckBox").Checked.ToString(),
                    C<TextBox>(form, "replaceFrom1TextBox").Text, C<DateTimePicker>(form, "specifiedTime1DateTimePicker").Value.ToString("HH:mm"),
                    C<ComboBox>(form, "savePeriodComboBox").Text };
                // Cancel closes the form, so reading the fields leaves the saved settings as they
                // were.
                C<Button>(form, "cancelButton").PerformClick();
            });
            // Checked.ToString gives "False" with a capital, unlike the "false" in the ini.
            Assert.Equal(new[] { "diBar", "COM99", "マニュアルトリガ", "False", "<0D>", "08:30", "30日" }, shown);

            // Start reads them: the port COM99 does not exist, so it stops after reading the settings.
            TestSupport.Call(menu, "StartButton_Click", null, EventArgs.Empty);
            // The port failure is reported only after the settings are read and parsed, so the
            // fields checked below have been set.
            Assert.Equal("ポートのオープンに失敗しました", TestSupport.Get<Label>(menu, "detailLabel").Text);
            // "<0D>" in the ini is parsed into a carriage return.
            Assert.Equal("\r", TestSupport.Get<string>(menu, "replaceFrom1"));
            Assert.Equal(20, TestSupport.Get<int>(menu, "afterScanNumber"));
            // "2秒" becomes 2 and "20回" becomes 20.
            Assert.Equal(2, TestSupport.Get<int>(menu, "afterScanInterval"));
            Assert.Equal(new TimeSpan(8, 30, 0), TestSupport.Get<DateTime>(menu, "specifiedTime1").TimeOfDay);
            // "90°回転" maps to Rotate90FlipNone.
            Assert.Equal(RotateFlipType.Rotate90FlipNone, TestSupport.Get<RotateFlipType>(menu, "pictureRotation"));
            object scanner = TestSupport.Get<object>(menu, "scanner");
            // The manufacturer "diBar" selects DiBarScanner, which receives the read mode and
            // buzzer setting.
            Assert.IsType<WedgeShots.Scanner.DiBarScanner>(scanner);
            Assert.Equal("マニュアルトリガ", TestSupport.Get<string>(scanner, "readMode"));
            Assert.False(TestSupport.Get<bool>(scanner, "isReadBuzzer"));
            menu.Dispose();
        }

        [Fact]
        public void CancelLeavesExternalIniUnchanged()
        {
            TestSupport.ResetData();
            // Writing one value first gives the ini a known content to compare as text after the
            // cancel.
            IniFile.Instance.iniWrite("DATA_CONFIG", "savePeriod", "7日");
            string path = MyAppSettings.GetSettingPath() + "/external.ini";
            string before = File.ReadAllText(path);
            MainMenu menu = TestSupport.NewMainMenu();
            OpenConfig(menu, form =>
            {
                // One change in each of two fields, so a write of either one would alter the file.
                C<ComboBox>(form, "savePeriodComboBox").SelectedItem = "365日";
                C<TextBox>(form, "preffixTextBox").Text = "X";
                C<Button>(form, "cancelButton").PerformClick();
            });
            Assert.Equal(before, File.ReadAllText(path));
            // Cancel also hands control back to the menu and clears its close flag.
            Assert.False(menu.closeEventFlag);
            menu.Dispose();
        }

        [Fact]
        public void PickedPrefixLandsInPrefixField()
        {
            TestSupport.ResetData();
            MainMenu menu = TestSupport.NewMainMenu();
            string pickerTitle = null, pickerStart = null, prefix = null;
            OpenConfig(menu, form =>
            {
                // Run calls this callback first for ConfigForm and then for the picker that
                // ConfigForm opens.
                if (form is ConfigForm)
                {
                    C<TextBox>(form, "preffixTextBox").Text = "A";
                    // The click is posted so that this callback returns first; preffixButton opens
                    // the picker modally, and Run can hand the picker to the callback only after
                    // that.
                    form.BeginInvoke(new MethodInvoker(() =>
                    {
                        C<Button>(form, "preffixButton").PerformClick();
                        // Read after PerformClick returns, which is once the picker has closed.
                        prefix = C<TextBox>(form, "preffixTextBox").Text;
                        C<Button>(form, "cancelButton").PerformClick();
                    }));
                }
                else
                {
                    // The picker as ConfigForm opened it: prefix mode, starting from the field's text.
                    pickerTitle = form.Text;
                    TextBox text = C<TextBox>(form, "controlTextBox");
                    pickerStart = text.Text;
                    // The key token is typed as plain text; closing the picker with Close rather
                    // than a button still copies it into the prefix field.
                    text.Text = "A{enter}";
                    form.Close();
                }
            });
            // The picker opens titled for prefixes and starts from the field's current "A".
            Assert.Equal("プレフィックス選択", pickerTitle);
            Assert.Equal("A", pickerStart);
            Assert.Equal("A{enter}", prefix);
            menu.Dispose();
        }
    }
}
