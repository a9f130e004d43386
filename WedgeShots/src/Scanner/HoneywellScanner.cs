/*
 * Drives a Honeywell scanner through native calls into WelHwCom.dll. ReaderInit turns the ini port
 * name and speed into a COM number and a driver baud index. ReadStart opens the port, throws away
 * pending data, sends one command per option from SetReaderSetting and arms the trigger.
 * DataReceive and ImageReceive then read through the comId handle that ReadStart stored, and
 * ReadEnd closes it. Commands go out either with CommandSend, which reads no reply, or with
 * CommandSendWithoutReceive, which reads and logs the reply.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace WedgeShots.Scanner
{
    /// <summary>
    /// Honeywell スキャナクラス
    /// </summary>
    internal class HoneywellScanner : AbstractScanner
    {
        #region 定数
        // 戻り値
        private const int WELHWCOM_NORMAL_END = 0;
        /// <summary>
        /// Negative results from the driver; ReadStart treats any negative comId as a failed open.
        /// </summary>
        private const int WELHWCOM_ERR_NOTOPEN = -1;
        private const int WELHWCOM_ERR_FILE = -2;
        private const int WELHWCOM_ERR_TIMEOUT = -3;
        private const int WELHWCOM_ERR_CANCEL = -4;
        private const int WELHWCOM_ERR_PARAMETER = -5;
        private const int WELHWCOM_ERR_COM = -6;
        private const int WELHWCOM_ERR_FULL = -7;
        private const int WELHWCOM_ERR_IMGRCV = -8;
        private const int WELHWCOM_ERR_OTHER = -99;

        private const int WELHWCOM_IMG_NOTEXECUTE = 0;
        private const int WELHWCOM_IMG_RECEIVING = 1;
        private const int WELHWCOM_IMG_BUFFCLEAR = 2;

        // 通信速度 9600以外はCN5X以降のみ
        private const int WELHWCOM_BAUD_300 = 0;
        /// <summary>
        /// Indexes passed as the baud argument, not rates; ReaderInit maps "19200" to 6, for
        /// example.
        /// </summary>
        private const int WELHWCOM_BAUD_600 = 1;
        private const int WELHWCOM_BAUD_1200 = 2;
        private const int WELHWCOM_BAUD_2400 = 3;
        private const int WELHWCOM_BAUD_4800 = 4;
        private const int WELHWCOM_BAUD_9600 = 5;
        private const int WELHWCOM_BAUD_19200 = 6;
        private const int WELHWCOM_BAUD_38400 = 7;
        private const int WELHWCOM_BAUD_57600 = 8;
        private const int WELHWCOM_BAUD_115200 = 9;

        // パリティ
        private const int WELHWCOM_PARITY_NONE = 0;
        private const int WELHWCOM_PARITY_EVEN = 1;
        private const int WELHWCOM_PARITY_ODD = 2;

        // ストップビット
        private const int WELHWCOM_STOPBIT_1 = 0;
        private const int WELHWCOM_STOPBIT_2 = 1;

        // データビット
        private const int WELHWCOM_DATABIT_7 = 0;
        private const int WELHWCOM_DATABIT_8 = 1;

        // フロー制御
        private const int WELHWCOM_FLOW_NONE = 0;
        private const int WELHWCOM_FLOW_XONXOFF = 1;
        private const int WELHWCOM_FLOW_RTSCTS = 2;

        // 画像受信プロトコル
        private const int WELHWCOM_PROTOCOL_2P = 2;
        #endregion

        #region メンバ変数
        /// <summary>
        /// Handle returned by PortOpen in ReadStart and passed to every later driver call; a failed
        /// open leaves the negative error code here.
        /// </summary>
        private int comId = 0;
        private int port;
        #endregion

        #region 通信用関数
        /// <summary>
        /// Native entry points with the default marshalling; the byte arrays are receive buffers
        /// and the StringBuilders carry command text, file names and prefix or suffix strings.
        /// </summary>
        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_PortOpen(int Port, int baud, int DataBit, int StopBit, int parity, int FlowCtrl, int Timeout);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_PortClose(int ComId);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_RecvStart(int ComId, int Wnd, int MsgNo);

        [DllImport("WelHwCom.dll")]
        public static extern void WelHwCom_RecvStop(int ComId, int baud, int DataBit, int StopBit, int parity, int FlowCtrl, int Timeout);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_RecvChk(int ComId);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_ResponseRecv(int ComId, byte[] RcvBuffer, int BufSize);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_DataRecv(int ComId, byte[] RcvBuffer, int BufSize, StringBuilder PreFix, StringBuilder PostFix);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_ImageRecv(int ComId, StringBuilder Filename, byte[] RcvBuffer, int BufSize, int Protocol);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_DataSend(int ComId, StringBuilder WriteData, int WriteCnt);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_CmndSend(int ComId, StringBuilder Cmnd, int SendCnt);

        [DllImport("WelHwCom.dll")]
        public static extern void WelHwCom_TimeoutSet(int ComId, int Wait, int Interval);

        [DllImport("WelHwCom.dll")]
        public static extern void WelHwCom_ComCancel(int ComId);

        [DllImport("WelHwCom.dll")]
        public static extern void WelHwCom_ComClear(int ComId);

        [DllImport("WelHwCom.dll")]
        public static extern int WelHwCom_ImageProgress(int ComId, ref int ImgSize, ref int ImgRecv);
        #endregion

        #region Initialize
        /// <summary>
        /// リーダーの初期化を行う
        /// </summary>
        public override String ReaderInit(bool isAfterScanTakePicture)
        {
            try
            {
                // Substring(3) drops the first three characters, so "COM1" gives 1 and "COM12"
                // gives 12; a shorter name or a non-numeric rest throws, and the method returns
                // before any other setting is read.
                port = int.Parse(IniFile.Instance.iniRead("SCANNER_CONFIG", "portName", "COM1").Substring(3));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return "ポート番号の取得に失敗しました";
            }

            string strSpeed = IniFile.Instance.iniRead("SCANNER_CONFIG", "communicationSpeed", "9600");
            // A value with no case, such as "14400", falls back to the 9600 index 5.
            switch (strSpeed)
            {
                case "600": speed = WELHWCOM_BAUD_600; break;
                case "1200": speed = WELHWCOM_BAUD_1200; break;
                case "2400": speed = WELHWCOM_BAUD_2400; break;
                case "4800": speed = WELHWCOM_BAUD_4800; break;
                case "9600": speed = WELHWCOM_BAUD_9600; break;
                case "19200": speed = WELHWCOM_BAUD_19200; break;
                case "38400": speed = WELHWCOM_BAUD_38400; break;
                case "57600": speed = WELHWCOM_BAUD_57600; break;
                case "115200": speed = WELHWCOM_BAUD_115200; break;
                default: speed = WELHWCOM_BAUD_9600; break;
            }

            // Runs only after the port parse succeeds, so a bad port name leaves the option fields
            // as they were.
            SetReaderSetting(isAfterScanTakePicture);

            return "";
        }
        #endregion

        #region ReadStart
        /// <summary>
        /// スキャン開始前処理
        /// </summary>
        public override String ReadStart(SerialPort serialPort)
        {
            String returnValue = "";

            // ポートオープン
            comId = WelHwCom_PortOpen(port, speed, WELHWCOM_DATABIT_8, WELHWCOM_STOPBIT_1, WELHWCOM_PARITY_NONE, WELHWCOM_FLOW_RTSCTS, 10);

            if (comId >= 0)
            {
                // Data already waiting in the receive buffer is read and thrown away before the
                // device is configured.
                if (WelHwCom_RecvChk(comId) > 0)
                {
                    DataReceive(comId, "", "");
                }

                // ブザー
                if (isReadBuzzer)
                {
                    // Send results are not checked, so a rejected setting command does not stop
                    // startup.
                    CommandSendWithoutReceive("BEPBEP1");
                }
                else
                {
                    CommandSendWithoutReceive("BEPBEP0");
                }

                // バイブレーション
                if (isReadVibration)
                {
                    CommandSendWithoutReceive("TFBGRD1");
                }
                else
                {
                    CommandSendWithoutReceive("TFBGRD0");
                }

                // LED
                if (isReadLed)
                {
                    CommandSendWithoutReceive("SCNLED1");
                    CommandSendWithoutReceive("SNPLED1");
                }
                else
                {
                    CommandSendWithoutReceive("SCNLED0");
                    CommandSendWithoutReceive("SNPLED0");
                }

                // リードモード
                // Auto
                if (readMode == "オートトリガ")
                {
                    CommandSendWithoutReceive("TRGPCK1");
                }
                else
                {
                    // The non-auto branch sends the same command that ReadOff and ReadEnd send in
                    // auto mode.
                    CommandSendWithoutReceive("PAPHHF");
                }

                // 読取停止
                CommandSendWithoutReceive("TRGSTO0");

                // Decode LED
                CommandSendWithoutReceive("DLYGRD500");

                // In non-auto mode ReadOn sends nothing, so startup ends after the configuration
                // commands.
                ReadOn();
            }
            else
            {
                returnValue = ("ポートのオープンに失敗しました");
            }

            return returnValue;
        }
        #endregion

        #region ReadEnd
        /// <summary>
        /// スキャン終了後処理
        /// </summary>
        public override String ReadEnd()
        {
            Console.WriteLine("ReadEnd");

            // Sent before PortClose because the command needs the port still open.
            if (readMode == "オートトリガ")
            {
                // 自動トリガーモードで起動していた場合は終了
                CommandSendWithoutReceive("PAPHHF");
            }

            // ポートクローズ
            try
            {
                // An exception from the native call is caught and traced, and the PortClose result
                // is ignored; the method returns an empty string either way.
                WelHwCom_PortClose(comId);
            }
            catch (Exception e1)
            {
                System.Diagnostics.Trace.WriteLine("[Error(MainManu)]ポートクローズ失敗:" + e1.Message, "E");
            }

            return "";
        }
        #endregion

        #region ReadOn
        /// <summary>
        /// トリガON
        /// </summary>
        public override String ReadOn()
        {
            Console.WriteLine("ReadOn");

            // Trigger commands are sent only in auto mode; otherwise ReadOn and ReadOff only log.
            if (readMode == "オートトリガ")
            {
                CommandSendWithoutReceive("PAPTPR");
            }
            return "";
        }
        #endregion

        #region ReadOff
        /// <summary>
        /// トリガOFF
        /// </summary>
        public override String ReadOff()
        {
            Console.WriteLine("ReadOff");

            if (readMode == "オートトリガ")
            {
                CommandSendWithoutReceive("PAPHHF");
            }
            return "";
        }
        #endregion

        #region DataReceive
        /// <summary>
        /// スキャナーのバッファ内容を受信
        /// </summary>
        public override String DataReceive()
        {
            string returnValue = "";

            // DataRecv is called only when RecvChk reports a positive count; otherwise the result
            // is an empty string.
            if (WelHwCom_RecvChk(comId) > 0)
            {
                returnValue = DataReceive(comId, "", "");
            }

            return returnValue;
        }
        #endregion

        #region ImageReceive
        /// <summary>
        /// 画像受信
        /// </summary>
        public override String ImageReceive(int index, string tempFileName)
        {
            string returnValue = "";

            // The capture command is sent once; only the transfer request and the receive are
            // repeated, for at most three attempts. CommandSend reads no reply here, which leaves
            // the incoming data for ImageRecv.
            CommandSendWithoutReceive("IMGSNP");    // 撮像
            CommandSend("IMGSHP");  // 画像転送
            returnValue = ImageReceive(tempFileName);

            // 失敗したら2回まで再試行
            if (returnValue != "")
            {
                Console.WriteLine("画像受信失敗1回");
                CommandSend("IMGSHP");      // 画像転送
                returnValue = ImageReceive(tempFileName);

                if(returnValue != "")
                {
                    Console.WriteLine("画像受信失敗2回");
                    CommandSend("IMGSHP");      // 画像転送
                    returnValue = ImageReceive(tempFileName);
                }
            }
            // The result of the last attempt is returned: empty on success, the receive error text
            // otherwise.
            return returnValue;
        }
        #endregion

        #region ResponseReceive
        /// <summary>
        /// スキャナーの返答を受信
        /// </summary>
        private String ResponseReceive(int comId)
        {
            string returnValue;

            // A reply counts only when the count is positive and fits the 32768-byte buffer, and
            // it is decoded as Shift_JIS; a zero or negative count gives an empty string.
            byte[] rcvBuf = new byte[BYTE_ARRAY_SIZE];
            int res = WelHwCom_ResponseRecv(comId, rcvBuf, BYTE_ARRAY_SIZE);
            if ((res > 0) && (rcvBuf.Length >= res))
            {
                returnValue = Encoding.GetEncoding("shift_jis").GetString(rcvBuf, 0, res);
            }
            else
            {
                returnValue = "";
            }
            return returnValue;
        }

        /// <summary>
        /// スキャナーのデータを受信
        /// </summary>
        private String DataReceive(int comId, String pre, String post)
        {
            string returnValue;

            // The prefix and suffix get an explicit NUL terminator; the callers pass "", so each
            // carries just "\0".
            StringBuilder preFix = new StringBuilder(pre + '\0');
            StringBuilder postFix = new StringBuilder(post + '\0');
            byte[] rcvBuf = new byte[BYTE_ARRAY_SIZE];
            int res = WelHwCom_DataRecv(comId, rcvBuf, 9600, preFix, postFix);

            // Exactly res bytes are copied into a right-sized array, so ByteToString never sees
            // the unused tail of the buffer.
            if ((res > 0) && (rcvBuf.Length >= res))
            {
                byte[] barcodeByteArray = new byte[res];
                Array.Copy(rcvBuf, 0, barcodeByteArray, 0, res);
                returnValue = CharactorCodeUtil.ByteToString(barcodeByteArray);
            }
            else
            {
                returnValue = "";
            }

            return returnValue;
        }

        /// <summary>
        /// スキャナーの画像ファイルの受信
        /// </summary>
        private String ImageReceive(String filename)
        {
            string returnValue = "";

            byte[] rcvBuf = new byte[BYTE_ARRAY_SIZE];
            // The file name goes to the driver with the 2P protocol; this method itself writes no
            // image bytes.
            int res = WelHwCom_ImageRecv(comId, new StringBuilder(filename), rcvBuf, BYTE_ARRAY_SIZE, WELHWCOM_PROTOCOL_2P);

            // Any non-positive or oversized count, including each negative driver code, becomes
            // one failure message.
            if ((res <= 0) || (rcvBuf.Length < res))
            {
                returnValue = ("画像受信に失敗");
            }

            return returnValue;
        }

        /// <summary>
        /// スキャナーへのデータ送信
        /// </summary>
        private int DataSend(String WriteData)
        {
            // The count sent is the .NET string length in characters.
            return WelHwCom_DataSend(comId, new StringBuilder(WriteData), WriteData.Length);
        }

        /// <summary>
        /// スキャナーへの設定コマンド送信
        /// </summary>
        private int CommandSend(String Command)
        {
            // Returns the driver result and leaves any reply unread for the next receive call.
            return WelHwCom_CmndSend(comId, new StringBuilder(Command), Command.Length);
        }

        /// <summary>
        /// CommandSendの応答を受信しない版
        /// </summary>
        private void CommandSendWithoutReceive(String Command)
        {
            // The reply is read right after the send and printed; ResponseReceive yields an empty
            // string when none arrives.
            WelHwCom_CmndSend(comId, new StringBuilder(Command), Command.Length);
            System.Console.WriteLine("CommandSendWithoutReceive(" + Command + "):" + ResponseReceive(comId));
        }
        #endregion
    }
}
