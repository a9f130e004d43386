/*
 * Drives a serial scanner with seven-byte binary frames: a length byte, a module id, three command
 * bytes and a two-byte checksum. ReaderInit loads the port and baud rate from the ini file.
 * ReadStart opens the given SerialPort and sends a series of setup commands, each of which waits
 * for the scanner's reply before the next one goes out. DataReceive polls for scan text,
 * ImageReceive fetches an image through a length-prefixed transfer with up to three attempts, and
 * ReadEnd restores the mode and closes the port. Long waits end early when the static
 * MainMenu.token is cancelled.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Drawing;
using System.IO;

namespace WedgeShots.Scanner
{
    class DiBarScanner : AbstractScanner
    {
        /// <summary>
        /// Filled by ReaderInit and used by ReadStart, so ReaderInit has to be called first.
        /// </summary>
        private string port = "";

        private const int COMMUNICATION_DELAY = 20;
        private const int IMAGE_COMMUNICATION_DELAY = 5;
        
        public DiBarScanner() : base()
        {
        }

        public override string ReaderInit(bool isAfterScanTakePicture)
        {
            /* Iniファイル(external.ini)から設定情報を取得 */
            this.port = IniFile.Instance.iniRead("SCANNER_CONFIG", "portName", "COM1");
            // Stays 9600 when the ini value does not parse, because int.Parse throws before the
            // assignment; the method then returns the error text and skips SetReaderSetting.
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

                //初期表示
                CommandSend(0x0B, 0x00, 0x01);

                // Each flag chooses the last byte of one C0 command: 0x01 when set and 0x00 when
                // clear. With the buzzer off, for example, the frame carries C0 09 00. Because
                // CommandSend waits for a reply each time, these commands go out strictly one
                // after another.
                if (this.isReadBuzzer)
                {
                    CommandSend(0xC0, 0x09, 0x01);
                }
                else
                {
                    CommandSend(0xC0, 0x09, 0x00);
                }

                if (this.isReadAiming)
                {
                    CommandSend(0xC0, 0x08, 0x01);
                }
                else
                {
                    CommandSend(0xC0, 0x08, 0x00);
                }

                if (this.isReadLed)
                {
                    CommandSend(0xC0, 0x06, 0x01);
                }
                else
                {
                    CommandSend(0xC0, 0x06, 0x00);
                }

                // Only the exact literal sends 0x02. Any other readMode, null included, sends
                // 0x01, which is also the value ReadEnd restores.
                if (this.readMode == "オートトリガ")
                {
                    CommandSend(0xC0, 0x02, 0x02);
                }
                else
                {
                    CommandSend(0xC0, 0x02, 0x01);
                }

                // This uses the same 0x0A/0x05 pair that ImageReceive sends with data byte 0x0C or
                // 0x0D.
                CommandSend(0x0A, 0x05, 0x01);
                ReadOn();
            }
            catch (Exception ex)
            {
                // Only exceptions from Open and the buffer calls land here. CommandSend catches
                // its own errors, so a setup command the scanner answers with its failure reply
                // does not reach this catch.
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
                CommandSend(0xC0, 0x02, 0x01);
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
            // Start and stop share C0 10 and differ only in the data byte, 0x03 for start and 0x00
            // for stop. Unlike ReadStart's mode command, both are sent in either mode.
            CommandSend(0xC0, 0x10, 0x03);
            return "";
        }
        public override String ReadOff()
        {
            System.Console.WriteLine("ReadOff");
            CommandSend(0xC0, 0x10, 0x00);
            return "";
        }

        public override String DataReceive()
        {
            string result = "";
            try
            {
                if (this.serialPort.BytesToRead > 0)
                {
                    byte[] readData = new byte[this.serialPort.BytesToRead];
                    this.serialPort.Read(readData, 0, readData.GetLength(0));
                    // Command replies that CommandSend checks begin with 0x10, so this filter
                    // keeps them out of the scan text. Chunks starting with 0x00 are dropped as
                    // well.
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

            byte[] dataByte;
            // The first image uses data byte 0x0D and later images use 0x0C. Retries always use
            // 0x0C, so if index 0 fails once, the second and third attempts send 0x0C.
            if(index == 0)
            {
                dataByte = ImageCommandSend(0x0A, 0x05, 0x0D);
            }
            else
            {
                dataByte = ImageCommandSend(0x0A, 0x05, 0x0C);
            }

            if (dataByte.Length == 0)
            {
                Console.WriteLine("画像受信失敗1回");
                dataByte = ImageCommandSend(0x0A, 0x05, 0x0C);
                if (dataByte.Length == 0)
                {
                    Console.WriteLine("画像受信失敗2回");
                    dataByte = ImageCommandSend(0x0A, 0x05, 0x0C);
                }
            }

            // Only the decoding and JPEG saving are guarded. ImageCommandSend has no catch, so a
            // port exception there passes up to the caller of ImageReceive.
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

        public byte[] ImageCommandSend(byte dwOpId, byte dwOpCode, byte dwData)
        {
            byte dwLength = 0x05;
            byte dwModuleId = 0x18;
            // The checksum makes the 16-bit sum of all five bytes plus the checksum wrap to zero.
            // For example, C0/09/01 sums to 5+0x18+0xC0+9+1 = 0xE7, so checksum = 0xFF19,
            // checksumHigh = 0xFF, checksumLow = 0x19.
            int checksum = (0x10000 - (dwLength + dwModuleId + dwOpId + dwOpCode + dwData));
            byte checksumHigh = (byte)(checksum >> 8);
            byte checksumLow = (byte)(checksum & 0xff);

            // The frame is the same as the one CommandSend builds, but it is written here without
            // a try/catch, and it is followed by a length-prefixed read instead of a single reply.
            byte[] data = new byte[] { dwLength, dwModuleId, dwOpId, dwOpCode, dwData, checksumHigh, checksumLow };
            this.serialPort.DiscardInBuffer();
            this.serialPort.DiscardOutBuffer();
            this.serialPort.Write(data, 0, data.Length);

            int totalLength = 0;    //合計byte数
            int maxLength = 0;      //データ長
            int retryCount = 0;     //リトライのカウント
            bool isLength = false;  //データ長取得フラグ
            byte[] receiveCharactors = new byte[0];

            // retryCount grows only on empty polls and on zero-led polls before the header, never
            // per data chunk. A steady stream therefore keeps the loop running, and 30 empty polls
            // of 5 ms plus read time end it.
            int RETRY_MAX = 30;

            //データを受信できるまでリトライ
            while (retryCount < RETRY_MAX)
            {
                System.Threading.Thread.Sleep(IMAGE_COMMUNICATION_DELAY);
                byte[] receiveBuffer = new byte[this.serialPort.BytesToRead];
                this.serialPort.Read(receiveBuffer, 0, receiveBuffer.GetLength(0));

                // A chunk that starts with 0x00 is skipped only before the header, because image
                // bytes often start with 0x00.
                if (receiveBuffer.GetLength(0) > 0 && (isLength || receiveBuffer[0] != 0x00))
                {
                    // A five-byte chunk that matches either command-reply pattern ends the loop at
                    // once, even after the header. Whatever has been gathered so far is returned.
                    if (receiveBuffer.Length == 5 && receiveBuffer[0] == 0x10 && receiveBuffer[1] == 0x0E && receiveBuffer[2] == 0x41 && receiveBuffer[3] == 0x43 && receiveBuffer[4] == 0x4B)
                    {
                        Console.WriteLine("Imageコマンド送信成功");
                        break;
                    }
                    else if (receiveBuffer.Length == 5 && receiveBuffer[0] == 0x10 && receiveBuffer[1] == 0x0E && receiveBuffer[2] == 0x4E && receiveBuffer[3] == 0x41 && receiveBuffer[4] == 0x4B)
                    {
                        Console.WriteLine("Imageコマンド送信失敗");
                        break;
                    }

                    if (!isLength)
                    {
                        // The first accepted chunk has to hold the whole 12-byte header.
                        // BitConverter reads bytes 8 to 11 as an Int32 in the machine's byte
                        // order, and that value is taken as the image length. A shorter first
                        // chunk is logged and ends the transfer with no data.
                        if (receiveBuffer.GetLength(0) >= 12)
                        {
                            isLength = true;
                            maxLength = BitConverter.ToInt32(new byte[] { receiveBuffer[8], receiveBuffer[9], receiveBuffer[10], receiveBuffer[11] }, 0);
                            System.Console.WriteLine("maxLength:" + maxLength);

                            // Bytes after the header are image data. For a 20-byte first chunk
                            // with maxLength 1000, 8 bytes are kept and totalLength becomes 8.
                            if (receiveBuffer.Length >= 13)
                            {
                                byte[] imageBytes = new byte[receiveBuffer.GetLength(0) - 12];
                                Array.Copy(receiveBuffer, 12, imageBytes, 0, receiveBuffer.GetLength(0) - 12);
                                receiveCharactors = receiveCharactors.Concat(imageBytes).ToArray();
                                totalLength = receiveCharactors.GetLength(0);
                                System.Console.Write("nowTotalLength:" + totalLength + ",");
                            }

                            if (maxLength > 0 && totalLength >= maxLength)
                            {
                                break;
                            }
                        }
                        else
                        {
                            System.Console.WriteLine("Image:" + BitConverter.ToString(receiveBuffer));
                            break;
                        }
                    }
                    else
                    {
                        totalLength += receiveBuffer.GetLength(0);
                        receiveCharactors = receiveCharactors.Concat(receiveBuffer).ToArray();
                        System.Console.Write(totalLength + ",");
                        // The loop stops once totalLength reaches maxLength. The last chunk is
                        // kept whole, so the array can be longer than maxLength. When maxLength is
                        // 0 or less, only a reply, cancellation or the retry limit ends the loop.
                        if (maxLength > 0 && totalLength >= maxLength)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Cancellation breaks out and keeps any partial data, unlike running out of
                    // retries.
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

            // Reaching the limit throws away any partial image, so ImageReceive sees an empty
            // array and tries again.
            if(retryCount >= RETRY_MAX)
            {
                receiveCharactors = new byte[0];
                Console.WriteLine("画像取得失敗");
            }

            System.Console.WriteLine("retryCount:" + retryCount);
            return receiveCharactors;
        }

        /// <summary>
        /// Builds the same checksummed frame, writes it, then polls every 20 ms for up to 50
        /// rounds, about one second, for a reply. Any non-empty chunk that does not start with 0x00
        /// ends the wait, whether it is the success pattern, the failure pattern or unknown bytes.
        /// The outcome is only logged, never returned.
        /// </summary>
        public void CommandSend(byte dwOpId, byte dwOpCode, byte dwData)
        {
            try
            {
                byte dwLength = 0x05;
                byte dwModuleId = 0x18;
                int checksum = (0x10000 - (dwLength + dwModuleId + dwOpId + dwOpCode + dwData));
                byte checksumHigh = (byte)(checksum >> 8);
                byte checksumLow = (byte)(checksum & 0xff);

                byte[] data = new byte[] { dwLength, dwModuleId, dwOpId, dwOpCode, dwData, checksumHigh, checksumLow };
                this.serialPort.DiscardInBuffer();
                this.serialPort.DiscardOutBuffer();
                this.serialPort.Write(data, 0, data.Length);

                int retryCount = 0;
                int RETRY_MAX = 50;
                while (retryCount < RETRY_MAX)
                {
                    System.Threading.Thread.Sleep(COMMUNICATION_DELAY);
                    byte[] buffer = new byte[this.serialPort.BytesToRead];
                    this.serialPort.Read(buffer, 0, buffer.GetLength(0));
                    if (buffer.Length != 0 && buffer[0] != 0x00)
                    {
                        if (buffer.Length == 5 && buffer[0] == 0x10 && buffer[1] == 0x0E && buffer[2] == 0x41 && buffer[3] == 0x43 && buffer[4] == 0x4B)
                        {
                            Console.WriteLine("コマンド送信成功");
                            break;
                        }
                        else if (buffer.Length == 5 && buffer[0] == 0x10 && buffer[1] == 0x0E && buffer[2] == 0x4E && buffer[3] == 0x41 && buffer[4] == 0x4B)
                        {
                            Console.WriteLine("コマンド送信失敗");
                            break;
                        }
                        else
                        {
                            Console.WriteLine("不明:" + BitConverter.ToString(buffer));
                            break;
                        }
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
                    // Reached only when all 50 polls came back empty or zero-led without a
                    // cancellation.
                    Console.WriteLine("コマンドタイムアウト");
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }
    }
}
