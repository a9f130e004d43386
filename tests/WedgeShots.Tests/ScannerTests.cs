/*
 * Runs MainMenu's reading and timed-capture paths against a scanner process started by
 * TestSupport.StartScanner. That process serves a device linked as COM3 and reads picture.jpg,
 * both in a temporary folder that each test uses as its working directory. The constructor writes
 * the shared settings and redirects Console output, where the typed text is checked. Start
 * launches the process and the menu, Scan writes one line to the process's input, and WaitForRow
 * pumps Windows messages while polling the database. AssertPicture decrypts a saved picture and
 * checks it. Dispose stops the menu and the process and restores the console and working
 * directory.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WedgeShots.Scanner;
using Xunit;

namespace WedgeShots.Tests
{
    /// <summary>
    /// Reading, timed capture and the tray's 開く through MainMenu's own paths, against the
    /// scanner stand-in (stubs/scanner) linked at ./COM3 in a folder of the test's own.
    /// </summary>
    public class ScannerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wedgeshots-scan-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so that Dispose can restore the working directory and console.
        /// </summary>
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly TextWriter oldOut = Console.Out;
        /// <summary>
        /// Wrapped with TextWriter.Synchronized in the constructor, so writes from other threads do
        /// not interleave.
        /// </summary>
        private readonly StringWriter output = new StringWriter();
        /// <summary>
        /// Receives the scanner process's log from StartScanner and is read under a lock in
        /// WaitForRow.
        /// </summary>
        private readonly StringBuilder standInLog = new StringBuilder();
        private Process standIn;
        private MainMenu menu;

        public ScannerTests()
        {
            // Reset before the working directory changes.
            TestSupport.ResetData();
            Directory.CreateDirectory(folder);
            // Relative names such as picture.jpg, COM3 and device.py resolve in this folder.
            Environment.CurrentDirectory = folder;
            // The red 64x48 JPEG that AssertPicture expects after decryption.
            using (Bitmap picture = new Bitmap(64, 48))
            {
                using (Graphics graphics = Graphics.FromImage(picture))
                {
                    graphics.Clear(Color.Red);
                }
                picture.Save("picture.jpg", ImageFormat.Jpeg);
            }
            Set("SCANNER_CONFIG", "portName", "COM3");
            // By default each scan is followed by two pictures a second apart, which fill columns
            // 3 and 4 of a row.
            Set("DATA_CONFIG", "afterScanTakePicture", "true");
            Set("DATA_CONFIG", "afterScanNumber", "2回");
            Set("DATA_CONFIG", "afterScanInterval", "1秒");
            Console.SetOut(TextWriter.Synchronized(output));
        }

        public void Dispose()
        {
            if (menu != null)
            {
                // If the menu is still reading, the tray's 開く stops it before disposal; after a
                // failed start, tickEnd is already true.
                if (!TestSupport.Get<bool>(menu, "tickEnd"))
                {
                    TestSupport.Call(menu, "OpenToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                menu.Dispose();
            }
            if (standIn != null)
            {
                // Closing its input lets the process finish, and it is killed if it has not ended
                // within 5 s.
                standIn.StandardInput.Close();
                if (!standIn.WaitForExit(5000))
                {
                    standIn.Kill();
                }
            }
            Console.SetOut(oldOut);
            Environment.CurrentDirectory = oldDirectory;
            FileUtil.DeleteDirectory(folder);
        }

        [Theory]
        [InlineData("diBar")]
        [InlineData("DENSO WAVE")]
        [InlineData("Honeywell")]
        [InlineData("OPTICON")]
        public void ScanIsCutReplacedTypedAndSavedWithPictures(string maker)
        {
            // The settings for the cut (start 2, count 10), the two replacements, and the prefix
            // and suffix.
            Set("SCANNER_CONFIG", "preffix", "P-");
            Set("SCANNER_CONFIG", "suffix", "{enter}");
            Set("SCANNER_CONFIG", "dataExtractionStart", "2");
            Set("SCANNER_CONFIG", "dataExtractionNumber", "10");
            Set("SCANNER_CONFIG", "replaceFrom1", "<0D>");
            Set("SCANNER_CONFIG", "replaceFrom2", "2");
            Set("SCANNER_CONFIG", "replaceTo2", "two");
            Start(maker);

            Scan("ABC123");
            string[] row = WaitForRow("READ_DATA_TABLE");

            // The cut (from the 2nd character, fewer than 10 left) keeps the CR that the escape
            // then drops; the saved code is the whole scan without control codes, between the
            // prefix and suffix without their key tokens.
            Assert.Contains("P-BC1two3{enter}" + Environment.NewLine, output.ToString());
            Assert.Equal("P-ABC123", row[1]);
            // Two pictures are taken per scan, so the third picture column stays empty.
            AssertPicture(row[3]);
            AssertPicture(row[4]);
            Assert.Equal("", row[5]);

            // 開く stops reading: a later scan is neither typed nor saved.
            TestSupport.Get<ToolStripMenuItem>(menu, "openToolStripMenuItem").PerformClick();
            // 開く brings the window back into view.
            Assert.True(menu.Visible);
            Scan("XYZ");
            // Two seconds of pumping give a scan time to be handled if reading were still on.
            Pump(2000);
            Assert.Single(DBUtil.SelectAll("READ_DATA_TABLE"));
            Assert.DoesNotContain("XYZ", output.ToString());
        }

        [Fact]
        public void TimedCaptureAtTheSetMinuteSavesItsPictures()
        {
            // Avoids the last seconds of a minute, so the minute written below still matches when
            // the tick runs.
            while (DateTime.Now.Second > 55)
            {
                Thread.Sleep(500);
            }
            Set("DATA_CONFIG", "afterScanTakePicture", "false");
            Set("DATA_CONFIG", "specifiedTimeEnable3", "true");
            // The leading space matches the form ConfigForm writes.
            Set("DATA_CONFIG", "specifiedTime3", DateTime.Now.ToString(" HH:mm"));
            Set("DATA_CONFIG", "specifiedNumber", "2回");
            Set("DATA_CONFIG", "specifiedInterval", "1秒");
            Start("diBar");

            // The tick is called directly instead of waiting for the timer.
            TestSupport.Call(menu, "specifiedTimer_Tick", null, EventArgs.Empty);
            string[] row = WaitForRow("SPECIFIED_DATA_TABLE");

            // A timed capture has no code, and its pictures go only to SPECIFIED_DATA_TABLE.
            Assert.Equal("", row[1]);
            AssertPicture(row[3]);
            AssertPicture(row[4]);
            Assert.Empty(DBUtil.SelectAll("READ_DATA_TABLE"));

            // A picture that fails to come is not saved in place of the one before it.
            File.WriteAllText("picture.jpg", "not a picture");
            // Called directly; the second row's first picture column must be empty rather than
            // repeat the earlier file.
            menu.SpecifiedSaveImageTask();
            Assert.Equal("", WaitForRow("SPECIFIED_DATA_TABLE", 2)[3]);
        }

        [Theory]
        [InlineData("diBar")]
        [InlineData("DENSO WAVE")]
        public void PictureThatCannotBeReadIsNotSavedInPlaceOfTheLastOne(string maker)
        {
            Start(maker);
            Scan("GOOD1");
            AssertPicture(WaitForRow("READ_DATA_TABLE")[3]);

            // From now on the device returns bytes that are not a JPEG.
            File.WriteAllText("picture.jpg", "not a picture");
            // DENSO WAVE clears its input as it switches reading back on after the pictures.
            Pump(1500);
            Scan("BAD2");
            string[] row = WaitForRow("READ_DATA_TABLE", 2);
            Assert.Equal("BAD2", row[1]);
            // The failed picture leaves its column empty while the code is still saved.
            Assert.Equal("", row[3]);
        }

        /// <summary>
        /// A diBar device whose picture reply pauses before the JPEG's first 0x00 byte, as a
        /// serial line may deliver it in two reads.
        /// </summary>
        private const string PausingDiBar = @"import os, pty, sys, time, tty
master, slave = pty.openpty()
tty.setraw(slave)
os.symlink(os.ttyname(slave), 'COM3')
print('ready', flush=True)
frame = b''
while len(frame) < 7:
    frame += os.read(master, 7)
img = open('picture.jpg', 'rb').read()
cut = img.index(0, 1)
os.write(master, bytes([0x0A, 0x05, frame[4], 0, 0, 0, 0, 0]) + len(img).to_bytes(4, 'little') + img[:cut])
time.sleep(0.05)
os.write(master, img[cut:])
sys.stdin.read()
os.remove('COM3')
";

        [Fact]
        public void DiBarPictureKeepsAReadThatStartsWithZero()
        {
            // Written into the test folder, so the script's COM3 link and picture.jpg are found
            // there.
            File.WriteAllText("device.py", PausingDiBar);
            standIn = Process.Start(new ProcessStartInfo("python3", "device.py") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // Waiting for "ready" ensures the COM3 link exists before the port is opened.
            Assert.Equal("ready", standIn.StandardOutput.ReadLine());
            // A stop in an earlier test leaves the shared token cancelled.
            MainMenu.token = CancellationToken.None;
            DiBarScanner scanner = new DiBarScanner();
            scanner.ReaderInit(false);
            using (SerialPort port = new SerialPort("COM3") { ReadTimeout = 1000 })
            {
                port.Open();
                // The opened port is put into the private serialPort by reflection, so
                // ImageReceive reads from it directly.
                typeof(AbstractScanner).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(scanner, port);
                // The script splits the reply at the picture's first zero byte after the start, so
                // the second read begins with 0x00; an empty return is the expected result.
                Assert.Equal("", scanner.ImageReceive(0, "received.jpg"));
            }
        }

        [Fact]
        public void AutoScanStartsReadingWhenTheWindowShows()
        {
            // With autoScan on, Start shows the window instead of clicking Start.
            Set("SCANNER_CONFIG", "autoScan", "true");
            Start("diBar");

            // Though shown in Start, the window is no longer visible once reading has started on
            // its own.
            Assert.False(menu.Visible);
            Scan("AUTO1");
            Assert.Equal("AUTO1", WaitForRow("READ_DATA_TABLE")[1]);
        }

        [Fact]
        public void PortThatNothingAnswersIsReported()
        {
            // No device is linked as COM7 in the folder, so every start fails at the port.
            Set("SCANNER_CONFIG", "portName", "COM7");
            menu = TestSupport.NewMainMenu();
            // The same menu is started once for each maker, and each start must fail the same way.
            foreach (string maker in new string[] { "diBar", "DENSO WAVE", "Honeywell", "OPTICON" })
            {
                Set("SCANNER_CONFIG", "manufacturer", maker);
                TestSupport.Call(menu, "StartButton_Click", null, EventArgs.Empty);
                Assert.Equal("ポートのオープンに失敗しました", TestSupport.Get<Label>(menu, "detailLabel").Text);
                Assert.True(TestSupport.Get<bool>(menu, "tickEnd"));
            }
        }

        private void Set(string section, string key, string value)
        {
            IniFile.Instance.iniWrite(section, key, value);
        }

        private void Start(string maker)
        {
            Set("SCANNER_CONFIG", "manufacturer", maker);
            // The scanner process is started before the menu, so the port exists when reading
            // starts.
            standIn = TestSupport.StartScanner(maker, "COM3", "picture.jpg", standInLog);

            menu = TestSupport.NewMainMenu();
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "autoScan", "false") == "true")
            {
                menu.Show();
                // Pumping for 500 ms lets the shown window start reading by itself.
                Pump(500);
            }
            else
            {
                TestSupport.Call(menu, "StartButton_Click", null, EventArgs.Empty);
            }
            // On failure, the message shows detailLabel's text.
            Assert.False(TestSupport.Get<bool>(menu, "tickEnd"), TestSupport.Get<Label>(menu, "detailLabel").Text);
        }

        private void Scan(string text)
        {
            standIn.StandardInput.WriteLine(text);
            // Flushed, so the line reaches the process at once.
            standIn.StandardInput.Flush();
        }

        private void Pump(int milliseconds)
        {
            // Pump keeps the UI thread handling messages while it waits, which a plain Sleep would
            // not.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Returns the count-th row, 1-based; count 2 returns rows[1].
        /// </summary>
        private string[] WaitForRow(string tableName, int count = 1)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up after 60 s and reports the console output and the process log.
            while (watch.ElapsedMilliseconds < 60000)
            {
                Pump(100);
                string[][] rows = DBUtil.SelectAll(tableName);
                if (rows.Length >= count)
                {
                    return rows[count - 1];
                }
            }
            lock (standInLog)
            {
                throw new Xunit.Sdk.XunitException("no row in " + tableName + Environment.NewLine + output + Environment.NewLine + standInLog);
            }
        }

        /// <summary>
        /// The saved picture is encrypted, and decrypts to the stand-in's red 64x48 JPEG.
        /// </summary>
        private void AssertPicture(string path)
        {
            Assert.True(File.Exists(path), path + output + standInLog);
            // A JPEG begins with 0xFF, so a different first byte shows that the stored file is not
            // the plain picture.
            Assert.NotEqual(0xFF, File.ReadAllBytes(path)[0]);
            string decrypted = Path.Combine(folder, "decrypted.jpg");
            EncryptionUtil.Decrypt(path, decrypted, "IMAGE_ENCRYPTION_KEY_PLACEHOLDER");
            using (Bitmap picture = new Bitmap(decrypted))
            {
                Assert.Equal(new Size(64, 48), picture.Size);
                // Loose thresholds on the centre pixel allow for JPEG compression.
                Color center = picture.GetPixel(32, 24);
                Assert.True(center.R > 200 && center.G < 60 && center.B < 60, center.ToString());
            }
        }
    }
}
