/*
 * Drives an Opticon scanner through the OptoTools OptApiDLL_IF singleton. The enums and
 * ImgProperty give numeric values and a native struct layout for the option codes and image
 * settings used in those calls. ReaderInit reads the port number and the raw baud rate. ReadStart
 * opens the port, overrides some capture properties and sends one command per option before
 * turning reading on. DataReceive reads up to a carriage return. ImageReceive shoots, fetches the
 * captured bytes and saves them as JPEG.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Drawing;
using OptoTools;

#region OptApi列挙型

/// <summary>
/// データビット
/// </summary>
public enum OptApi_DataBit : uint
{
    /// <summary>
    /// The values are the bit counts themselves and are cast to int for Open.
    /// </summary>
    OPT_DATABIT_7 = 7,
    OPT_DATABIT_8 = 8
}
/// <summary>
/// フロー制御
/// </summary>
public enum OptApi_FlowCtrl : uint
{
    /// <summary>
    /// Implicit values run 0, 1, 2 in declaration order.
    /// </summary>
    OPT_FLOWCTRL_NONE = 0,
    OPT_FLOWCTRL_XONXOFF,
    OPT_FLOWCTRL_HANDSHAKE,
}
/// <summary>
/// 画像保存ビット数
/// </summary>
public enum OptApi_ImgBits : uint
{
    OPT_IMGBITS_8 = 8,
    OPT_IMGBITS_10 = 10
}
/// <summary>
/// 画像フォーマット
/// </summary>
public enum OptApi_ImgFormat : uint
{
    OPT_IMGFMT_JPG = 1,
    OPT_IMGFMT_BMP = 3,
}
/// <summary>
/// Parity
/// </summary>
public enum OptApi_Parity : uint
{
    /// <summary>
    /// NONE is 0, ODD 1 and EVEN 2; the Honeywell constants order odd and even the other way round.
    /// </summary>
    OPT_PARITY_NONE = 0,
    OPT_PARITY_ODD,
    OPT_PARITY_EVEN,
}
/// <summary>
/// スキャナー探索する範囲
/// </summary>
public enum OptApi_SearchOption : uint
{
    None = 0,
    OpticonScannerOnly,
    OpticonScanner1dOnly,
    OpticonScanner2dOnly
}
/// <summary>
/// 撮影トリガー種類
/// </summary>
public enum OptApi_ShootTriggerType : uint
{
    /// <summary>
    /// Only OPT_SHOOT_TRIGGER_AUTO is used, in ImageReceive.
    /// </summary>
    OPT_SHOOT_TRIGGER_AUTO = 0,
    OPT_SHOOT_TRIGGER_DOWN = 1,
    OPT_SHOOT_TRIGGER_UP = 2,
    OPT_SHOOT_TRIGGER_DOUBLE = 3
}
/// <summary>
/// エラーリスト
/// </summary>
public enum OptApi_State : uint
{
    OPT_STATE_SUCCESS = 0,                                          // 成功
    /// <summary>
    /// Later members count up by one from this value, so CANCELED is 0x20000002 and
    /// OPT_STATE_NOT_SUPPORTED_BY_THIS_HANDLE is 0x20000011.
    /// </summary>
    OPT_STATE_CREATE_HANDLE_FAILURE = 0x20000001,                   // ハンドルの生成失敗
    OPT_STATE_CANCELED,                                           // キャンセル
    OPT_STATE_INVALID_HANDLE_VALUE,                               // ハンドル値が不正
    OPT_STATE_INVALID_PARAMETER,                                  // 引数が不正
    OPT_STATE_COMMUNICATION_TIMEOUT,                              // 通信タイムアウト
    OPT_STATE_COMMUNICATION_FAILURE,                              // 通信失敗
    OPT_STATE_SERIAL_PORT_IS_CLOSED,                              // ポートがOPENされていない
    OPT_STATE_NO_IMAGE,                                           // 撮影結果がまだない
    OPT_STATE_BROKEN_IMAGE,                                       // 壊れた画像
    OPT_STATE_USING_IMAGE,                                        // 撮影画像を処理しているため書き込みキャンセル
    OPT_STATE_CAMERA_EXCEPTION,                                   // カメラモジュールからの例外
    OPT_STATE_TOO_MANY_RETRY,                                     // リトライ回数が多すぎる
    OPT_STATE_DOWNLOAD_PROTCOL_START_WRITING_EXCEPTION,           // DLP開始時点での書き込み例外
    OPT_STATE_DOWNLOAD_PROTCOL_FROM_EXCEPTION,                    // DLP中に告げられた書き込み開始例外
    OPT_STATE_DOWNLOAD_PROTCOL_WRITING_EXCEPTION,                 // DLP中の書き込み例外
    OPT_STATE_TOO_LONG_SEND_COMMAND,                              // コマンドが長すぎる
    OPT_STATE_NOT_SUPPORTED_BY_THIS_HANDLE,                       // OpticonScannerクラスでは対応していない
}
/// <summary>
/// ストップビット
/// </summary>
public enum OptApi_StopBit : uint
{
    /// <summary>
    /// The values are the stop-bit counts themselves.
    /// </summary>
    OPT_STOPBIT_1 = 1,
    OPT_STOPBIT_2 = 2
}
/// <summary>
/// サブサンプリング
/// </summary>
public enum OptApi_SubSamp : uint
{
    /// <summary>
    /// Each value is the thinning factor: 2 keeps every second pixel, 4 every fourth.
    /// </summary>
    OPT_SUBSAMP_NORMAL = 1,
    OPT_SUBSAMP_HALF = 2,
    OPT_SUBSAMP_QUARTER = 4
}
/// <summary>
/// 対象画像
/// </summary>
public enum OptApi_TargetImageForR_30 : uint
{
    OPT_R_30_IMAGE_PREVIOUS = 0,
    OPT_R_30_IMAGE_0 = 1,
    OPT_R_30_IMAGE_1 = 2,
    OPT_R_30_IMAGE_2 = 3,
    OPT_R_30_IMAGE_3 = 4,
    OPT_R_30_IMAGE_4 = 5,
    OPT_R_30_IMAGE_5 = 6,
    OPT_R_30_IMAGE_6 = 7,
    OPT_R_30_IMAGE_7 = 8,
    OPT_R_30_IMAGE_DECODE = 9,
    OPT_R_30_IMAGE_MANUAL1 = 10,
    OPT_R_30_IMAGE_MANUAL2 = 11,
    OPT_R_30_IMAGE_MANUAL3 = 12,
    OPT_R_30_IMAGE_AUTO = 13,
    OPT_R_30_IMAGE_TIME_SERIES = 14,
    OPT_R_30_IMAGE_SECTOR = 15
}
#endregion

#region OptApi構造体
/// <summary>
/// 画像フォーマット構造体プロパティ
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ImgProperty
{
    /// <summary>
    /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding,
    /// giving thirteen 4-byte fields or 52 bytes for GetImageProperty and SetImageProperty.
    /// </summary>
    public int trimmedLeft;                  // 撮影画像の左側をトリミングする幅    0～639 （end > left）	
    public int trimmedTop;                   // 撮影画像の上側をトリミングする幅    0～479 （end > top）	
    public int trimmedRight;                 // 撮影画像の右側をトリミングする幅    0～639 （end > right/subSampHori）	
    public int trimmedBottom;                // 撮影画像の下側をトリミングする幅    0～479 （end > bottom/subSampVert）	
    public int subSampHori;                  // 撮影画像の水平方向の画素の間引きを行う倍数（1, 2, 4）
    public int subSampVert;                  // 撮影画像の垂直方向の画素の間引きを行う倍数（1, 2, 4）
    public int imageBits;                    // 撮影画像の保存ビット数(AL100専用 8bit or 10bit)	（IMGBITS_8 or IMGBITS_10）	
    public int imageFormat;                  // 撮影画像の保存フォーマット	（IMGFMT_JPG or IMGFMT_BMP）
    public int jpegQuality;                  // JPEGクオリティー(1～100)(1～95推奨）
    public int transferType;                 // 【未使用】撮影画像の保存タイプ
    /// <summary>
    /// Marshalled as a 4-byte Win32 BOOL, so each flag fills an int-sized slot like the fields
    /// around it.
    /// </summary>
    [MarshalAs(UnmanagedType.Bool)]
    public bool transferMirror;              // 撮影画像を反転  true:反転する false:反転しない
    [MarshalAs(UnmanagedType.Bool)]
    public bool transferFlip;                // 撮影画像を反転  true:反転する false:反転しない
    public int colorReverse;                 // 撮影画像の色反転
}
#endregion

namespace WedgeShots.Scanner
{
    #region OpticonScanner
    /// <summary>
    /// オプティコン スキャナクラス
    /// </summary>
    class OpticonScanner : AbstractScanner
    {
        /// <summary>
        /// Taken from the library's GetInstance property, so every OpticonScanner shares one
        /// interface object.
        /// </summary>
        private OptApiDLL_IF optoIF = OptApiDLL_IF.GetInstance;

        /// <summary>
        /// Filled from the device and written back in ReadStart.
        /// </summary>
        private ImgProperty imgProperty;
        /// <summary>
        /// Stays -1 until ReaderInit parses the port name.
        /// </summary>
        private int port = -1;

        #region Initialize
        /// <summary>
        /// リーダーの初期化を行う
        /// </summary>
        public override String ReaderInit(bool isAfterScanTakePicture)
        {
            try
            {
                // "COM3" gives 3; a name shorter than three characters or a non-numeric rest
                // throws and returns the port error.
                port = int.Parse(IniFile.Instance.iniRead("SCANNER_CONFIG", "portName", "COM1").Substring(3));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return "ポート番号の取得に失敗しました";
            }

            speed = 9600;

            try
            {
                // The rate is kept as a plain number, such as 115200, and passed straight to Open;
                // non-numeric text returns the speed error.
                speed = int.Parse(IniFile.Instance.iniRead("SCANNER_CONFIG", "communicationSpeed", "9600"));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return "通信速度の取得に失敗しました";
            }


            SetReaderSetting(isAfterScanTakePicture);
            return "";
        }
        #endregion

        #region ReadStart
        /// <summary>
        /// スキャン開始前処理
        /// </summary>
        public override String ReadStart(SerialPort serial)
        {
            string returnValue = "";
            try
            {
                // A result of 0 matches OPT_STATE_SUCCESS; framing is 8 data bits, no parity, 1
                // stop bit and no flow control.
                if (optoIF.Open(port, speed, (int) OptApi_DataBit.OPT_DATABIT_8, (int) OptApi_Parity.OPT_PARITY_NONE,
                    (int) OptApi_StopBit.OPT_STOPBIT_1, (int) OptApi_FlowCtrl.OPT_FLOWCTRL_NONE, true) == 0)
                {
                    imgProperty = new ImgProperty();
                    // The current properties are read first, so trimming, mirroring, flipping and
                    // color reversal keep the device's values; only the subsampling, bit depth,
                    // format and JPEG quality 60 are replaced.
                    optoIF.GetImageProperty(ref imgProperty);
                    imgProperty.subSampHori = (int) OptApi_SubSamp.OPT_SUBSAMP_NORMAL;
                    imgProperty.subSampVert = (int) OptApi_SubSamp.OPT_SUBSAMP_NORMAL;
                    imgProperty.imageBits = (int) OptApi_ImgBits.OPT_IMGBITS_8;
                    imgProperty.imageFormat = (int) OptApi_ImgFormat.OPT_IMGFMT_JPG;
                    imgProperty.jpegQuality = 60;
                    optoIF.SetImageProperty(ref imgProperty);

                    // ブザー
                    if (isReadBuzzer)
                    {
                        // Command results are not checked; an exception from any call here is
                        // caught below and reported as a port-open failure, even when the port is
                        // already open.
                        optoIF.SendCommand("W8");
                    }
                    else
                    {
                        optoIF.SendCommand("W0");
                    }

                    // エイミング
                    if (isReadAiming)
                    {
                        optoIF.SendCommand("[D3D");
                    }
                    else
                    {
                        optoIF.SendCommand("[D3E");
                    }

                    // バイブレーション
                    if (isReadVibration)
                    {
                        optoIF.SendCommand("[EBI");
                    }
                    else
                    {
                        optoIF.SendCommand("[EBH");
                    }

                    // LED
                    if (isReadLed)
                    {
                        optoIF.SendCommand("[D39");
                    }
                    else
                    {
                        optoIF.SendCommand("[D3A");
                    }

                    // リードモード
                    // Auto
                    if (readMode == "オートトリガ")
                    {
                        // The auto branch sends two commands; the other branch sends "+F", which
                        // ReadEnd also sends in auto mode.
                        optoIF.SendCommand("+I[DL5");
                        optoIF.SendCommand("[D3RQ0Q1Q0Q0");
                    }
                    else
                    {
                        optoIF.SendCommand("+F");
                    }

                    // ReadOn sends its command in every mode, unlike the Honeywell driver.
                    ReadOn();
                }
                else
                {
                    returnValue = ("ポートのオープンに失敗しました");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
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

            if (readMode == "オートトリガ")
            {
                // 自動トリガーモードで起動していた場合は終了
                optoIF.SendCommand("+F");
            }

            // Unlike ReadStart, nothing here catches exceptions, so a failure in Close reaches the
            // caller.
            optoIF.Close();
            return "";
        }
        #endregion

        #region ReadOn
        /// <summary>
        /// リードON
        /// </summary>
        public override String ReadOn()
        {
            Console.WriteLine("ReadOn");
            optoIF.SendCommand("[EAT");
            return "";
        }
        #endregion

        #region ReadOff
        /// <summary>
        /// リードOFF
        /// </summary>
        public override String ReadOff()
        {
            Console.WriteLine("ReadOff");
            // Sent in every mode, paired with the command in ReadOn.
            optoIF.SendCommand("[EAU");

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
            uint barcodeLength;
            byte[] receiveArray = new byte[BYTE_ARRAY_SIZE];
            
            try
            {
                // The size given is one less than the buffer, with "\r" as the terminator and 1000
                // as the timeout; barcodeLength receives the byte count.
                optoIF.ReadBuff(receiveArray, BYTE_ARRAY_SIZE - 1, out barcodeLength, "\r", 1000);
                if(barcodeLength > 0)
                {
                    byte[] barcodeByteArray = new byte[barcodeLength];
                    // If the reported length exceeded the buffer, Array.Copy would throw and the
                    // catch would return an empty string.
                    System.Array.Copy(receiveArray, barcodeByteArray, barcodeLength);
                    returnValue = CharactorCodeUtil.ByteToString(barcodeByteArray);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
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

            // Shoots with the auto trigger type and a timeout argument of 10000; one failed
            // attempt gets a single retry.
            uint captureRes = optoIF.ManualShootImage(handle,
                                                     OptApiDLL_IF.WM_CNTUP,
                                                     OptApi_ShootTriggerType.OPT_SHOOT_TRIGGER_AUTO,
                                                     10000);

            // 失敗したらもう一回実行
            if (captureRes != 0)
            {
                Console.WriteLine("画像受信に失敗1回目");
                captureRes = optoIF.ManualShootImage(handle,
                                                    OptApiDLL_IF.WM_CNTUP,
                                                    OptApi_ShootTriggerType.OPT_SHOOT_TRIGGER_AUTO,
                                                    10000);
            }

            // 0 matches OPT_STATE_SUCCESS.
            if (captureRes == 0)
            {
                // The buffer is sized from GetImageSize; a size of 0 gives an empty stream, which
                // Image.FromStream rejects, so the save-failure message is returned.
                int size = optoIF.GetImageSize();
                Console.WriteLine("画像サイズ：" + size);

                byte[] imageBuffer = new byte[size];
                optoIF.GetCapturedData(imageBuffer, (uint)size, 0);
                try
                {
                    // The captured bytes are decoded and saved as JPEG. A decode or save failure
                    // returns an error text, as a failed capture does.
                    using (Image image = Image.FromStream(new System.IO.MemoryStream(imageBuffer)))
                    { 
                        image.Save(tempFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("SaveImage:" + e.ToString());
                    returnValue = "画像の保存に失敗";
                }
            }
            else
            {
                // Both attempts failed, so nothing is saved to tempFileName.
                returnValue = "画像受信に失敗";
                Console.WriteLine("画像受信に失敗2回目");
            }
            return returnValue;
        }
        #endregion
    }
    #endregion
}
