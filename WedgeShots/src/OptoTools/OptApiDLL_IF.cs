/*
 * Wraps the native OptApiDLL C API in one process-wide object that callers reach through
 * GetInstance. Building that object runs OptApi_Initialize and then OptApi_Create, and its
 * finalizer runs Delete and then Finalize. A typical caller opens a serial port with Open, then
 * sends and receives bytes with SendCommand, Write, Read or ReadBuff. For images, the caller
 * passes a window handle and a message ID to the shoot or target calls, then copies the image out
 * with GetCapturedData. Each managed array is pinned with fixed only for the length of its native
 * call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace OptoTools
{
    public class OptApiDLL_IF
    {

        /// <summary>
        /// WM_USER is 0x400, where the Windows range of application-defined message IDs begins. The
        /// public IDs below are offsets from it, so they run from 0x401 to 0x404.
        /// </summary>
        private const int WM_USER = 0x400;

        public const int WM_CNTUP = WM_USER + 1;
        public const int WM_DLCNT = WM_USER + 2;
        public const int WM_DSCNNCT = WM_USER + 3;
        public const int WM_CPT_PI = WM_USER + 4;
        private const string dll = "OptApiDLL.dll";
        /// <summary>
        /// These fields hold the settings from the latest Open call. Open alone reads them. The
        /// defaults of 9600 baud, 8 data bits and 1 stop bit apply only until Open first assigns
        /// them.
        /// </summary>
        private int _baudrate = 9600;
        private int _dataBits = 8;
        private int _parity;
        private int _stopBits = 1;
        private int _flowCtrl;
        private int _port;
        private bool _vcpFlag;


        /// <summary>
        /// The constructor is private, so the static _instance initializer is the only place that
        /// builds the object. The native library is therefore initialized, and its object created,
        /// once per process.
        /// </summary>
        private OptApiDLL_IF()
        {
            OptApi_Initialize();
            OptApi_Create();
        }

        /// <summary>
        /// The finalizer releases in the reverse order of the constructor: Delete before Finalize.
        /// It swallows every exception because an exception thrown from a finalizer would end the
        /// process.
        /// </summary>
        ~OptApiDLL_IF()
        {
            try
            {
                OptApi_Delete();
                OptApi_Finalize();
            }
            catch (Exception)
            {
            }
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void OptApi_Initialize();

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void OptApi_Finalize();

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 OptApi_Create();

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void OptApi_Delete();

        /// <summary>
        /// The instance already exists when this returns, because the static initializer runs
        /// before the type is first used.
        /// </summary>
        public static OptApiDLL_IF GetInstance
        {
            get { return _instance; }
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 OptApi_Open(Int32 nPort, Int32 nBaudrate, OptApi_DataBit dataBits,
            OptApi_Parity parity, OptApi_StopBit stopBits, OptApi_FlowCtrl flowCtrl, Int32 VCPFlag);

        /// <summary>
        /// An open port is closed first, so calling Open again replaces the connection rather than
        /// stacking a second one. The native result is returned unchanged. SendCommand's logging
        /// treats 0 as success.
        /// </summary>
        public UInt32 Open(Int32 port, Int32 baudrate, Int32 dataBits, Int32 parity, Int32 stopBits, Int32 flowCtrl,
            bool vcpFlag)
        {
            if (OptApi_IsOpen() != 0)
            {
                OptApi_Close();
            }
            _port = port;
            _baudrate = baudrate;
            _dataBits = dataBits;
            _parity = parity;
            _stopBits = stopBits;
            _flowCtrl = flowCtrl;
            // Convert.ToInt32 turns the flag into 1 for true and 0 for false, the Int32 form the
            // native signature expects.
            _vcpFlag = vcpFlag;
            // Each int setting is cast into the driver's enum type. The caller must pass values the
            // enum defines.
            return OptApi_Open(_port, _baudrate, (OptApi_DataBit) _dataBits, (OptApi_Parity) _parity,
                (OptApi_StopBit) _stopBits, (OptApi_FlowCtrl) _flowCtrl, Convert.ToInt32(_vcpFlag));
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void OptApi_Close();

        public void Close()
        {
            OptApi_Close();
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 OptApi_IsOpen();

        public Int32 IsOpen()
        {
            return OptApi_IsOpen();
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 OptApi_GetImageProperty(ref ImgProperty imgProperty);

        public UInt32 GetImageProperty(ref ImgProperty imgProperty)
        {
            return OptApi_GetImageProperty(ref imgProperty);
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 OptApi_SetImageProperty(ref ImgProperty imgProperty);

        public UInt32 SetImageProperty(ref ImgProperty imgProperty)
        {
            return OptApi_SetImageProperty(ref imgProperty);
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe UInt32 OptApi_ManualShootImage(void* hWnd, UInt32 messageId,
            OptApi_ShootTriggerType type, UInt32 timeout);

        /// <summary>
        /// IntPtr.ToPointer hands the raw window handle to the void* parameter without changing its
        /// value.
        /// </summary>
        public unsafe UInt32 ManualShootImage(IntPtr handle, UInt32 messageId, OptApi_ShootTriggerType type,
            UInt32 timeout)
        {
            return OptApi_ManualShootImage(handle.ToPointer(), messageId, type, timeout);
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe UInt32 OptApi_GetTargetImage(void* hWnd, UInt32 messageId,
            OptApi_TargetImageForR_30 imageType);

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe UInt32 OptApi_GetTargetImageEx(void* hWnd, UInt32 messageId,
            OptApi_TargetImageForR_30 imageType, int nTargetNumber);

        public unsafe UInt32 GetTargetImage(IntPtr handle, UInt32 messageId, OptApi_TargetImageForR_30 imageType)
        {
            return OptApi_GetTargetImage(handle.ToPointer(), messageId, imageType);
        }

        /// <summary>
        /// Unlike GetTargetImage, this also passes nTargetNumber to the native call.
        /// </summary>
        public unsafe UInt32 GetTargetImageEx(IntPtr handle, UInt32 messageId, OptApi_TargetImageForR_30 imageType,
            int nTargetNumber)
        {
            return OptApi_GetTargetImageEx(handle.ToPointer(), messageId, imageType, nTargetNumber);
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe UInt32 OptApi_ReadImageData(string filePath, byte* rasterData,
            UInt32 dataLength);

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 OptApi_SendCommand(string command, UInt32 length);

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe UInt32 OptApi_Read(byte* recvData, UInt32 length, UInt32 timeout);

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe UInt32 OptApi_ReadBuff(byte* recvData, UInt32 maxLength,
            UInt32* recvSize, string terminate, UInt32 timeout);

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe UInt32 OptApi_Write(byte* szMessage, UInt32 length);

        /// <summary>
        /// This is a substring test, so "COM1" also matches an entry that holds "COM12". A null
        /// list from GetComPortList gives false.
        /// </summary>
        private bool SearchDevice(string comName, OptApi_SearchOption option = OptApi_SearchOption.None)
        {
            var strs = GetComPortList(option);
            if (strs != null)
            {
                foreach (var str in strs)
                {
                    if (str.IndexOf(comName) >= 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        

        /// <summary>
        /// command.Length is the count of UTF-16 chars, and it is sent as the length. The result is
        /// logged in Japanese: 0 as a send success, anything else as a failure with the code.
        /// </summary>
        public UInt32 SendCommand(string command)
        {
            var r = OptApi_SendCommand(command, (UInt32) command.Length);

            if (r == 0)
            {
                Console.WriteLine("コマンド送信成功：" + command);
            }
            else
            {
                Console.WriteLine("コマンド送信失敗：" + command + ",result=" + r);
            }
            return r;
        }

        /// <summary>
        /// The caller supplies the length here, and nothing is logged.
        /// </summary>
        public UInt32 SendCommand(string command, UInt32 length)
        {
            return OptApi_SendCommand(command, length);
        }

        /// <summary>
        /// fixed pins recvData so the GC cannot move it while native code writes into it. maxLength
        /// goes through as given and is not checked against recvData.Length. If an exception is
        /// caught, the method returns 0.
        /// </summary>
        public unsafe UInt32 Read(byte[] recvData, UInt32 maxLength, UInt32 timeout)
        {
            UInt32 rslt = 0;
            try
            {
                fixed (byte* buffer = recvData)
                {
                    rslt = OptApi_Read(buffer, maxLength, timeout);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return rslt;
        }

        /// <summary>
        /// The native side writes the received count into the stack local recv through its address.
        /// The out parameter must be set on every path, so the catch sets it to 0.
        /// </summary>
        public unsafe UInt32 ReadBuff(byte[] recvData, UInt32 maxLength, out UInt32 recvSize, string terminate,
            UInt32 timeout)
        {
            UInt32 rslt = 0;
            try
            {
                UInt32 recv;
                fixed (byte* buffer = recvData)
                {
                    rslt = OptApi_ReadBuff(buffer, maxLength, &recv, terminate, timeout);
                }
                recvSize = recv;
            }
            catch (Exception ex)
            {
                ex.ToString();
                recvSize = 0;
            }
            return rslt;
        }

        public unsafe UInt32 Write(byte[] reqData, UInt32 maxLength)
        {
            UInt32 rslt = 0;
            try
            {
                fixed (byte* buffer = reqData)
                {
                    // The native result is returned from inside fixed. rslt is reached only when
                    // an exception is caught.
                    return OptApi_Write(buffer, maxLength);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return rslt;
        }


        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe UInt32 OptApi_GetCapturedData(byte* imageData, UInt32 imageSize,
            UInt32 imgType = 0);

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void OptApi_FreeCapturedData();

        /// <summary>
        /// OptApi_FreeCapturedData runs after the copy whether or not an exception was caught. The
        /// native capture buffer is therefore released once per call.
        /// </summary>
        public unsafe UInt32 GetCapturedData(byte[] image, UInt32 imageSize, UInt32 imgType = 0)
        {
            UInt32 rslt = 0;
            try
            {
                fixed (byte* buffer = image)
                {
                    rslt = OptApi_GetCapturedData(buffer, imageSize, imgType);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            OptApi_FreeCapturedData();
            return rslt;
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 OptApi_GetImageSize();

        /// <summary>
        /// The cast is unchecked, so a native size above Int32.MaxValue turns negative. For
        /// example, 0x80000000 becomes -2147483648.
        /// </summary>
        public Int32 GetImageSize()
        {
            return (Int32) OptApi_GetImageSize();
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Ansi)]
        private static extern UInt32 OptApi_GetSoftVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder szMessage,
            UInt32 maxLength);

        /// <summary>
        /// The capacity of 256 with a limit of 255 leaves room for the terminating null. A nonzero
        /// native result gives an empty string.
        /// </summary>
        public string GetSoftVersion()
        {
            var sb = new StringBuilder(256);
            if (OptApi_GetSoftVersion(sb, 255) == 0)
            {
                return sb.ToString();
            }
            return "";
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Unicode)]
        private static extern UInt32 OptApi_GetComPortList([MarshalAs(UnmanagedType.LPTStr)] StringBuilder szMessage,
            UInt32 maxLength, OptApi_SearchOption option);

        /// <summary>
        /// The buffer holds 10240 chars and is marshalled as Unicode. A nonzero result or an empty
        /// string gives null. Otherwise the comma-separated text is split into entries: "A,B" gives
        /// two.
        /// </summary>
        public string[] GetComPortList(OptApi_SearchOption option)
        {
            const int len = 1024*10;
            var sb = new StringBuilder(len);

            if (OptApi_GetComPortList(sb, len, option) == 0)
            {
                return sb.Length < 1 ? null : sb.ToString().Split(',');
            }
            return null;
        }

        public string GetComPortName(string name)
        {
            // The pattern matches "COM" followed by one to three digits, the first of them 1 to 9.
            // "COM10" matches whole, "COM1234" yields "COM123", and "COM0" does not match.
            var reg = new Regex(@"(COM[1-9][0-9]?[0-9]?)");

            var rsObj = reg.Match(name);

            return rsObj.Success ? rsObj.Value : "";
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 OptApi_IsVendorIdOpticon(Int32 port);

        public Boolean IsVendorIdOpticon(string name)
        {
            // GetComPortName yields a name such as "COM12"; Substring(3) drops the "COM" prefix,
            // leaving the port number, 12. A name that holds no COM port gives false. Any nonzero
            // native result counts as true.
            string comName = GetComPortName(name);
            // The regex guarantees one to three digits after "COM", so Int32.Parse always has a
            // number to read.
            return comName != "" && !(OptApi_IsVendorIdOpticon(Int32.Parse(comName.Substring(3))) == 0);
        }

        /// <summary>
        /// DllImport binds by the method's name here, so this extern name must match the DLL's
        /// exported symbol exactly as it is spelled.
        /// </summary>
        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void OptApi_ClaerLastState();

        public void ClaerLastState()
        {
            OptApi_ClaerLastState();
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void OptApi_StopEvent();

        public void StopEvent()
        {
            OptApi_StopEvent();
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void OptApi_ResetEvent();

        public void ResetEvent()
        {
            OptApi_ResetEvent();
        }

        [DllImport("OptApiDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 OptApi_GetLastError();

        public UInt32 GetLastError()
        {
            return OptApi_GetLastError();
        }

        /// <summary>
        /// This initializer runs when the type is first used. If the DLL cannot be loaded, the
        /// constructor's exception reaches callers wrapped in a TypeInitializationException.
        /// </summary>
        private static OptApiDLL_IF _instance = new OptApiDLL_IF();
    }
}
