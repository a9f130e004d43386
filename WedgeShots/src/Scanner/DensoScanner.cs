/*
 * Drives a serial barcode scanner with short ASCII commands, each ended by a carriage return.
 * ReaderInit reads the port name and baud rate from the ini file and has to run before ReadStart,
 * which opens the SerialPort it is given, sets the trigger mode and starts reading. DataReceive
 * then polls for decoded text, ImageReceive pulls an image over XModem and saves it as JPEG, and
 * ReadEnd closes the port. Methods return an empty string on success and Japanese message text on
 * failure, and most exceptions are logged to the console instead of being thrown.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using XModemProtocol;
using XModemProtocol.EventData;

namespace WedgeShots.Scanner
{
    class DensoScanner : AbstractScanner
    {
        /// <summary>
        /// Set by ReaderInit and applied by ReadStart, so ReaderInit has to be called first.
        /// </summary>
        private string port = "";
        private const int COMMUNICATION_DELAY = 100;
        private const int IMAGE_COMMUNICATION_DELAY = 5;

        public DensoScanner() : base()
        {
        }

        public override string ReaderInit(bool isAfterScanTakePicture)
        {
            /* Iniファイル(external.ini)から設定情報を取得 */
            this.port = IniFile.Instance.iniRead("SCANNER_CONFIG", "portName", "COM1");
            // Set before parsing so that a bad value leaves 9600 in place: an ini value of "abc"
            // makes int.Parse throw, speed stays 9600, and the method returns the error text
            // without calling SetReaderSetting.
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

                // Only the exact Japanese literal takes the auto-trigger branch; any other
                // readMode, null included, takes the trigger-mode branch.
                if (this.readMode == "オートトリガ")
                {
                    CommandSend("U4");
                }
                else
                {
                    CommandSend("U2");
                }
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
            // CommandSend catches its own errors, so the port is still closed below even if this
            // write fails.
            if (this.readMode == "オートトリガ")
            {
                CommandSend("U2");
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
            if (this.readMode == "オートトリガ")
            {
                // The wait blocks the calling thread before R is sent: 500 ms when
                // isAfterScanTakePicture is set, 1000 ms otherwise.
                if (this.isAfterScanTakePicture)
                {
                    //撮影直後はスキャナが使えないので待ち時間を追加
                    System.Threading.Thread.Sleep(500);
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                }
                CommandSend("R");
            }
            else
            {
                //トリガモード
                CommandSend("TMON");
            }
            return "";
        }
        public override String ReadOff()
        {
            System.Console.WriteLine("ReadOff");
            if (this.readMode == "オートトリガ")
            {
                CommandSend("Z");
            }
            else
            {
                //トリガモード
                CommandSend("TMOFF");
            }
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
                    // Only the leading byte is checked, so a whole chunk is dropped when it starts
                    // with 0x00 or 0x10. Everything read in one poll becomes one string, which may
                    // hold part of a code or more than one code.
                    if (readData.Length != 0 && readData[0] != 0x00 && readData[0] != 0x10)
                    {
                        result = CharactorCodeUtil.ByteToString(readData);
                        if(this.isReadBuzzer && !this.isAfterScanTakePicture)
                        {
                            CommandSend("B1");
                        }

                        if (this.isReadLed)
                        {
                            CommandSend("LB");
                        }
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

            byte[] dataByte = ImageCommandSend("IMAGEOUT#J#2#C#0");
            // An empty array means the XModem transfer did not complete. The method then returns
            // the receive-failure text and saves nothing, with no retry.
            if(dataByte.Length == 0)
            {
                Console.WriteLine("画像受信失敗");
                result = "画像受信に失敗";
            }

            if (dataByte.Length != 0)
            {
                try
                {
                    // The bytes are decoded as an image and re-encoded as JPEG at tempFileName. A
                    // decode or write error is reported as a save failure.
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
            return result;
        }

        /// <summary>
        /// Writes the command plus 0x0D without waiting for a reply; "TMON", for example, goes out
        /// as five bytes. Both buffers are emptied first, and a failed write is only logged, so
        /// callers never learn of it.
        /// </summary>
        public void CommandSend(string data)
        {
            try
            {
                this.serialPort.DiscardInBuffer();
                this.serialPort.DiscardOutBuffer();
                //コマンド送信
                var bufData = new List<byte>(System.Text.Encoding.ASCII.GetBytes(data)) { 0x0D }.ToArray();
                this.serialPort.Write(bufData, 0, bufData.Length);
                Console.WriteLine("コマンドを送信:" + data);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        public byte[] ImageCommandSend(string data)
        {
            CommandSend(data);

            byte[] receiveData = new byte[0];

            // The XModem receive uses the same open port right after the command is written.
            // receiveData is read as soon as Receive returns; it holds the Completed data if that
            // event has fired by then, and otherwise stays an empty array, as it also does after
            // Aborted.
            var communicator = new XModemCommunicator { Port = this.serialPort };
            communicator.Completed += (s, e) =>
            {
                receiveData = e.Data.ToArray();
                System.Console.WriteLine("XModemCommunicator Operation Completed");

            };
            communicator.Aborted += (s, e) =>
            {
                System.Console.WriteLine("XModemCommunicator Operation Aborted");
            };
            System.Console.WriteLine("画像受信処理開始");
            communicator.Receive();
            System.Console.WriteLine("画像受信処理終了");

            return receiveData;
        }
    }
}
