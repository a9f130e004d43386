/*
 * Drives a serial scanner with text menu commands, each framed as SYN, M, CR, then the command and
 * a trailing '!'. ReaderInit loads the port and baud rate from the ini file and has to precede
 * ReadStart, which opens the given SerialPort and sends buzzer, vibration, LED, trigger and
 * snapshot settings before starting reads. DataReceive polls for scan text. ImageReceive takes a
 * snapshot and then downloads it, treating the received bytes that end in ACK and '!' as the end
 * of the transfer. The waits poll every 20 ms and stop early when the static MainMenu.token is
 * cancelled.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Text;
using XModemProtocol;

namespace WedgeShots.Scanner
{
    class HoneywellScannerOriginal : AbstractScanner
    {
        private string port = "";
        private const int COMMUNICATION_DELAY = 20;
        private const int IMAGE_COMMUNICATION_DELAY = 5;

        public HoneywellScannerOriginal() : base()
        { 
        }

        public override string ReaderInit(bool isAfterScanTakePicture)
        {
            /* Iniファイル(external.ini)から設定情報を取得 */
            this.port = IniFile.Instance.iniRead("SCANNER_CONFIG", "portName", "COM1");
            // Keeps 9600 if int.Parse throws, because the assignment in the try is then skipped;
            // the method returns the error text and does not call SetReaderSetting.
            this.speed = 9600;
            try
            {
                this.speed = int.Parse(IniFile.Instance.iniRead("SCANNER_CONFIG", "communicationSpeed", "9600"));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                return "通信速度の取得に失敗しました";
            }

            /* リーダーの設定 */
            SetReaderSetting(isAfterScanTakePicture);

            return "";
        }

        public override String ReadStart(SerialPort serial)
        {
            string result = "";
            /* 読み取り開始 */
            this.serialPort = serial;

            try
            {
                this.serialPort.PortName = this.port;
                this.serialPort.BaudRate = this.speed;
                this.serialPort.Open();
                this.serialPort.DiscardInBuffer();
                this.serialPort.DiscardOutBuffer();

                // Each flag selects the trailing 1 or 0 form of its command. The LED flag drives
                // two commands together.
                if (this.isReadBuzzer)
                {
                    MenuCommandSend("BEPBEP1");
                }
                else
                {
                    MenuCommandSend("BEPBEP0");
                }

                if (this.isReadVibration)
                {
                    MenuCommandSend("TFBGRD1");
                }
                else
                {
                    MenuCommandSend("TFBGRD0");
                }

                if (this.isReadLed)
                {
                    MenuCommandSend("SCNLED1");
                    MenuCommandSend("SNPLED1");
                }
                else
                {
                    MenuCommandSend("SCNLED0");
                    MenuCommandSend("SNPLED0");
                }

                // Auto-trigger sends TRGPCK1 here and PAPTPR in ReadOn. Any other readMode, null
                // included, sends PAPHHF, which is the command ReadOff and ReadEnd send to stop
                // auto-trigger.
                if (this.readMode == "オートトリガ") {
                    MenuCommandSend("TRGPCK1");
                }
                else
                {
                    //トリガモード
                    MenuCommandSend("PAPHHF");
                }

                // Sent in both modes. MenuCommandSend does not check what the reply says, so setup
                // carries on through every command regardless of the scanner's answers.
                MenuCommandSend("DLYGRD500");

                //Snap Shot with Multi-Sync（続けて写す）
                MenuCommandSend("SHOTGN0");

                ReadOn();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                result = "ポートのオープンに失敗しました";
            }

            return result;
        }
        public override String ReadEnd()
        {
            System.Console.WriteLine("ReadEnd");
            if (this.readMode == "オートトリガ")
            {
                MenuCommandSend("PAPHHF");
            }

            try
            {
                if (this.serialPort.IsOpen)
                {
                    this.serialPort.DiscardInBuffer();
                    this.serialPort.Close();
                }
            }
            catch (Exception er)
            {
                System.Diagnostics.Trace.WriteLine("[Error(MainManu)]ポートクローズ失敗:" + er.Message, "E");
            }
            return "";
        }

        public override String ReadOn()
        {
            System.Console.WriteLine("ReadOn");
            // In trigger mode ReadOn and ReadOff send nothing.
            if (this.readMode == "オートトリガ")
            {
                MenuCommandSend("PAPTPR");
            }
            return "";
        }
        public override String ReadOff()
        {
            System.Console.WriteLine("ReadOff");
            if (this.readMode == "オートトリガ")
            {
                MenuCommandSend("PAPHHF");
            }
            return "";
        }

        public override String DataReceive()
        {
            string result = "";
            try
            {
                if (serialPort.BytesToRead > 0)
                {
                    byte[] readData = new byte[this.serialPort.BytesToRead];
                    this.serialPort.Read(readData, 0, readData.GetLength(0));
                    // Only the leading byte is checked, and everything read in one poll becomes a
                    // single result string.
                    if (readData.Length != 0 && readData[0] != 0x00 && readData[0] != 0x10)
                    {
                        result = CharactorCodeUtil.ByteToString(readData);
                    }
                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            return result;
        }

        public override string ImageReceive(int index, String tempFileName)
        {
            string result = "";

            //アウトプット画像を取るためにまずIMGSNPコマンドを送る
            MenuCommandSend("IMGSNP");

            // The download is attempted at most three times. The IMGSNP above is sent once and is
            // not repeated for the retries.
            byte[] dataByte = ImageCommandSend("IMGSHP0P");
            if (dataByte.Length == 0)
            {
                Console.WriteLine("画像受信失敗1回");
                dataByte = ImageCommandSend("IMGSHP0P");
                if (dataByte.Length == 0)
                {
                    Console.WriteLine("画像受信失敗2回");
                    dataByte = ImageCommandSend("IMGSHP0P");
                }
            }
            

            // Decoding and JPEG saving are guarded. A failure there returns the save-failure text
            // instead of the receive-failure text.
            if (dataByte.Length != 0)
            {
                try
                {
                    using (System.Drawing.Image image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(dataByte)))
                    {
                        image.Save(tempFileName, System.Drawing.Imaging.ImageFormat.Jpeg);  // 指定した形式で保存する。
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("SaveImage:" + e.ToString());
                    result = "画像の保存に失敗";
                }

            }
            else
            {
                Console.WriteLine("画像受信失敗3回");
                result = "画像受信に失敗";
            }
            return result;
        }

        /// <summary>
        /// The buffers are not cleared before writing, unlike the other scanner classes here, so
        /// bytes already waiting count as the reply. For "BEPBEP1" the frame is 3 header bytes plus
        /// 8, which makes 11. Any non-empty chunk not starting with 0x00 ends the wait and is only
        /// logged as ASCII; after 50 empty 20 ms polls a timeout is logged.
        /// </summary>
        public void MenuCommandSend(string command)
        {
            try
            {
                byte[] header = new byte[] { 0x16, 0x4D, 0x0D }; //ＳＹＮ Ｍ CR
                byte[] body = System.Text.Encoding.ASCII.GetBytes(command + "!");
                byte[] data = header.Concat(body).ToArray();
                this.serialPort.Write(data, 0, data.Length);
                System.Console.Write("コマンド送信:" + command);
                int retryCount = 0;
                int RETRY_MAX = 50;
                while (retryCount < RETRY_MAX)
                {
                    System.Threading.Thread.Sleep(COMMUNICATION_DELAY);
                    byte[] receiveData = new byte[this.serialPort.BytesToRead];
                    this.serialPort.Read(receiveData, 0, receiveData.Length);
                    if (receiveData.Length != 0 && receiveData[0] != 0x00)
                    {
                        System.Console.WriteLine("→" + System.Text.Encoding.ASCII.GetString(receiveData));
                        break;
                    }
                    else
                    {
                        // Cancellation only shortens the wait; the command has already been
                        // written.
                        if (MainMenu.token.IsCancellationRequested)
                        {
                            break;
                        }
                    }
                    retryCount++;
                }

                //上限回数まで待ち切ったらタイムアウトの表示
                if (retryCount == RETRY_MAX)
                {
                    System.Console.WriteLine("→コマンドタイムアウト");
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Writes only a three-byte header: "T" selects SYN T CR, and every other string, empty or
        /// null included, selects SYN U CR. Nothing is read back.
        /// </summary>
        public void SerialCommandSend(string command)
        {
            try
            {
                byte[] header;
                if (command == "T") { 
                    header = new byte[] { 0x16, 0x54, 0x0D }; //ＳＹＮ Ｔ CR
                }
                else
                {
                    header = new byte[] { 0x16, 0x55, 0x0D }; //ＳＹＮ Ｕ CR
                }
                this.serialPort.Write(header, 0, header.Length);
                System.Console.WriteLine("コマンド送信:" + command);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps every chunk until the terminator appears, and counts only empty polls toward the
        /// 50-poll limit, so a long transfer is not cut off while bytes keep arriving.
        /// </summary>
        public byte[] ImageCommandSend(string command)
        {
            List<byte> receiveCharactors = new List<byte>();
            byte[] data = new byte[0];
            try
            {
                byte[] header = new byte[] { 0x16, 0x4D, 0x0D }; //ＳＹＮ Ｍ CR
                byte[] body = System.Text.Encoding.ASCII.GetBytes(command + "!");
                byte[] sendData = header.Concat(body).ToArray();
                this.serialPort.Write(sendData, 0, sendData.Length);
                System.Console.WriteLine("コマンド送信:" + command);
                int retryCount = 0;
                int RETRY_MAX = 50;
                while (retryCount < RETRY_MAX)
                {
                    System.Threading.Thread.Sleep(COMMUNICATION_DELAY);
                    byte[] receiveData = new byte[this.serialPort.BytesToRead];
                    this.serialPort.Read(receiveData, 0, receiveData.Length);
                    // A chunk that starts with 0x00 is skipped only before any data, because
                    // image bytes often start with 0x00.
                    if (receiveData.Length != 0 && (receiveCharactors.Count > 0 || receiveData[0] != 0x00))
                    {
                        receiveCharactors.AddRange(receiveData);
                        // The bytes received so far ending in 0x06 0x21 (ACK then '!') mark the
                        // end, even when those two came in separate polls.
                        int count = receiveCharactors.Count;
                        if (count >= 2 && receiveCharactors[count - 2] == 0x06 && receiveCharactors[count - 1] == 0x21)
                        {
                            // The trailing command.Length+2 bytes are dropped as the echoed
                            // command plus ACK and '!'. For IMGSHP0P that is 8+2 = 10 bytes.
                            data = receiveCharactors.GetRange(0, count - (command.Length + 2)).ToArray();
                            break;
                        }
                    }
                    else
                    {
                        // Cancelling returns the empty array even if some bytes have already
                        // arrived.
                        if (MainMenu.token.IsCancellationRequested)
                        {
                            break;
                        }
                        else
                        {
                            retryCount++;
                        }
                    }
                }

                //上限回数まで待ち切ったらタイムアウトの表示
                if (retryCount == RETRY_MAX)
                {
                    System.Console.WriteLine("コマンドタイムアウト");
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            // data is set only when the terminator arrives. A timeout, a cancellation or a caught
            // exception therefore returns an empty array and drops any partial bytes. That
            // includes GetRange throwing when fewer than command.Length+2 bytes have arrived.
            return data;
        }
    }
}
