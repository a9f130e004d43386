/*
 * Defines the shared lifecycle for scanner drivers. A subclass loads port settings in ReaderInit,
 * opens and configures the device in ReadStart, switches reading with ReadOn and ReadOff, pulls
 * scanned text with DataReceive or a saved image with ImageReceive, and releases the device in
 * ReadEnd. Each method returns an empty string on success and a message on failure.
 * SetReaderSetting copies the SCANNER_CONFIG options into the protected fields that ReadStart
 * turns into device commands.
 */
using System;
using System.IO.Ports;

namespace WedgeShots.Scanner
{
    /// <summary>
    /// スキャナ処理を行う抽象クラス
    /// </summary>
    abstract class AbstractScanner
    {
        /// <summary>
        /// Set by each subclass's ReaderInit, and its meaning differs: the Honeywell driver stores
        /// a baud index, the Opticon driver the baud rate itself.
        /// </summary>
        protected int speed;
        protected SerialPort serialPort = null;
        protected bool isAfterScanTakePicture;

        /// <summary>
        /// Each starts false and becomes true only when the ini value is exactly "true"; "True" or
        /// "1" leaves the option off.
        /// </summary>
        protected bool isReadBuzzer = false;
        protected bool isReadAiming = false;
        protected bool isReadVibration = false;
        protected bool isReadLed = false;
        /// <summary>
        /// Subclasses compare this with the literal "オートトリガ"; any other text takes their non-auto
        /// branch.
        /// </summary>
        protected string readMode = "";

        //バイト配列の確保サイズ
        protected const int BYTE_ARRAY_SIZE = 32768;

        /// <summary>
        /// Public and set from outside; the Opticon driver passes it to ManualShootImage along with
        /// a message id.
        /// </summary>
        public IntPtr handle;

        #region Initialize
        /// <summary>
        /// READER 初期セット処理
        /// </summary>
        public abstract String ReaderInit(bool isAfterScanTakePicture);
        #endregion

        #region ReadStart
        /// <summary>
        /// スキャン開始前処理
        /// </summary>
        public abstract String ReadStart(SerialPort serialPort);
        #endregion

        #region ReadEnd
        /// <summary>
        /// スキャン終了後処理
        /// </summary>
        public abstract String ReadEnd();
        #endregion

        #region ReadOn
        /// <summary>
        /// トリガON
        /// </summary>
        public abstract String ReadOn();
        #endregion

        #region ReadOff
        /// <summary>
        /// トリガOFF
        /// </summary>
        public abstract String ReadOff();
        #endregion

        #region DataReceive
        /// <summary>
        /// スキャナーのバッファ内容を受信
        /// </summary>
        public abstract String DataReceive();
        #endregion

        #region ImageReceive
        /// <summary>
        /// 画像受信
        /// </summary>
        public abstract String ImageReceive(int index, string tempFileName);
        #endregion

        #region SetReaderSetting
        public void SetReaderSetting(bool isAfterScanTakePicture)
        {
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "readBuzzer", "true") == "true")
            {
                isReadBuzzer = true;
            }
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "readAiming", "true") == "true")
            {
                isReadAiming = true;
            }
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "readVibration", "true") == "true")
            {
                isReadVibration = true;
            }
            if (IniFile.Instance.iniRead("SCANNER_CONFIG", "readLed", "true") == "true")
            {
                isReadLed = true;
            }

            readMode = IniFile.Instance.iniRead("SCANNER_CONFIG", "readMode", "オートトリガ");

            this.isAfterScanTakePicture = isAfterScanTakePicture;
        }
        #endregion
    }
}
