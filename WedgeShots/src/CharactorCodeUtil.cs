using System;
using System.Text;

namespace WedgeShots
{
    class CharactorCodeUtil
    {
        /// <summary>
        /// スキャナから受信したバイト列を文字列にする。UTF-8として正しければUTF-8、そうでなければShift_JIS
        /// </summary>
        public static string ByteToString(byte[] data)
        {
            try
            {
                return new UTF8Encoding(false, true).GetString(data);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding("shift_jis").GetString(data);
            }
        }
    }
}
