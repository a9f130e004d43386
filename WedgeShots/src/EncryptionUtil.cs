/*
 * Encrypts a file into a small container and reverses it, using AES-128 in CBC mode with PKCS7
 * padding. The key comes from the first 16 UTF-8 bytes of the password, padded out to 16. The
 * container is a 6-byte marker, a 16-byte unused field and the 16-byte IV, followed by the
 * ciphertext. Decrypt reads and skips the first two parts and uses the IV. Both methods report
 * success as a bool and only log exceptions.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WedgeShots
{
    class EncryptionUtil
    {
        public const string PASSWORD = "CHANGE_ME";

        /// <summary>
        /// Output size is 38 header bytes plus the input rounded up to the next 16-byte block,
        /// where a full extra block is added when the length is already a multiple. For example, a
        /// 1000-byte file gives 1008 bytes of ciphertext and 1046 in total.
        /// </summary>
        public static bool Encrypt(string sInPath, string sOutPath, string sPassword)
        {
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();

            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            //IVをランダムに生成し、初期化ベクトルaes.IVを求める
            aes.GenerateIV();

            //生成されたIVをbyt配列にコピー
            Byte[] bteIV = aes.IV;

            //パスワードのバイト配列
            byte[] bteKey = Encoding.UTF8.GetBytes(sPassword);

            //16バイト分(128ビット)のバイト配列
            byte[] bteCryptKey = new byte[16];

            //パスワードのバイト配列の長さ分コピー
            for (int i = 0; i < 16; i++)
            {
                // Password bytes beyond 16 are ignored, so two passwords that share their first 16
                // UTF-8 bytes give the same key.
                if (i < bteKey.Length)
                {
                    bteCryptKey[i] = bteKey[i];
                }
                else
                {
                    bteCryptKey[i] = 0;
                }
            }

            //暗号化キーの設定
            aes.Key = bteCryptKey;

            FileStream fsOut = null;
            FileStream fsIn = null;
            try
            {
                //CryptStream生成
                ICryptoTransform encryptor = aes.CreateEncryptor();
                fsOut = new FileStream(sOutPath, FileMode.Create, FileAccess.Write);

                //サンプル文字列のバイト配列
                string sSample = "SAMPLE";
                byte[] bteSample = Encoding.UTF8.GetBytes(sSample);

                //最初にsample文字列を出力する
                fsOut.Write(bteSample, 0, 6);

                //次にキー情報の欄(128bit)を出力する。キーはファイルに残さず、復号時にパスワードから作る
                fsOut.Write(new byte[16], 0, 16);

                //次にIV情報(128bit)を出力する
                fsOut.Write(bteIV, 0, 16);

                // Header bytes are written straight to fsOut before the CryptoStream wraps it, so
                // they stay unencrypted and Decrypt can read them directly.
                CryptoStream cs = new CryptoStream(fsOut, encryptor, CryptoStreamMode.Write);
                fsIn = new FileStream(sInPath, FileMode.Open, FileAccess.Read);

                byte[] bteBuf = new byte[1024];

                while (true)
                {
                    //ファイルから読み取り
                    int ist_sz_Read = fsIn.Read(bteBuf, 0, bteBuf.Length);
                    if (ist_sz_Read <= 0)
                    {
                        break;
                    }
                    //暗号化して書き込み
                    cs.Write(bteBuf, 0, ist_sz_Read);
                }
                //ファイルストリームをクローズ
                fsIn.Close();

                //cryptStreamをクローズ
                cs.Close();

                encryptor.Dispose();

                fsOut.Close();
                return true;
            }
            catch (System.Exception e)
            {
                // Any failure, such as a missing input file, returns false. A partly written
                // output file may be left behind.
                Console.WriteLine("[Encrypt]" + e.ToString());
                return false;
            }
            finally
            {
                fsIn?.Close();
                fsOut?.Close();
            }
        }

        public static bool Decrypt(string sInPath, string sOutPath, string sPassword)
        {

            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();

            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            //sample文字列
            byte[] bteSample = new byte[6];

            //キーのバイト配列(128bit)。Encrypt と同じくパスワードの先頭16バイト(足りない分は0)
            byte[] bteCryptKey = new byte[16];
            byte[] bteKey = Encoding.UTF8.GetBytes(sPassword);
            // Must derive the key exactly as Encrypt does, truncating to 16 bytes and padding the
            // rest, or the data will not decrypt.
            Array.Copy(bteKey, bteCryptKey, Math.Min(bteKey.Length, 16));
            //IVのバイト配列(128bit)
            byte[] bteIV = new byte[16];

            FileStream fsIn = null;
            FileStream fsOut = null;
            try
            {
                //ファイルから復号化するためのStreamを取得
                fsIn = new FileStream(sInPath, FileMode.Open, FileAccess.Read);
                //サンプルを読み取る
                fsIn.Read(bteSample, 0, 6);
                //キー情報の欄を読み飛ばす
                fsIn.Read(new byte[16], 0, 16);
                aes.Key = bteCryptKey;

                //IV情報を読み取る
                fsIn.Read(bteIV, 0, 16);
                // The IV comes from bytes 22 to 37 of the file, in the same position Encrypt wrote
                // it.
                aes.IV = bteIV;

                //CryptoStream生成
                ICryptoTransform decryptor = aes.CreateDecryptor();
                fsOut = new FileStream(sOutPath, FileMode.Create, FileAccess.Write);
                CryptoStream cs = new CryptoStream(fsOut, decryptor, CryptoStreamMode.Write);

                byte[] bteBuf = new byte[1024];

                while (true)
                {
                    //ファイルから読み取り
                    int ist_sz_Read = fsIn.Read(bteBuf, 0, bteBuf.Length);
                    if (ist_sz_Read <= 0)
                    {
                        break;
                    }
                    //復号化して書き込み
                    cs.Write(bteBuf, 0, ist_sz_Read);
                }

                //ファイルストリームをクローズ
                fsIn.Close();

                //cryptStreamをクローズ
                cs.Close();

                decryptor.Dispose();

                fsOut.Close();
                return true;
            }
            catch (System.Exception e)
            {
                Console.WriteLine("[Decrypt]" + e.ToString());
                return false;
            }
            finally
            {
                fsIn?.Close();
                fsOut?.Close();
            }
        }
    }
}
