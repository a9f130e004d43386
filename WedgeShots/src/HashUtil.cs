/*
 * Static helpers: one hashes text to an uppercase hex string, the other returns a network
 * adapter's physical address.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace WedgeShots
{
    class HashUtil
    {
        /// <summary>
        /// 文字列を指定したアルゴリズム (SHA1 等) でハッシュ化し、16進文字列で返す
        /// </summary>
        public static string ToEncryptedHashValue(string text, string algorithmName)
        {
            using (HashAlgorithm algorithm = HashAlgorithm.Create(algorithmName))
            {
                byte[] hash = algorithm.ComputeHash(Encoding.UTF8.GetBytes(text));
                // Each byte becomes two uppercase hex digits, so 0x0A gives "0A" and a 20-byte
                // SHA1 hash gives 40 characters.
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// この機械のシリアル番号 (ループバック以外で最初のネットワークアダプタの物理アドレス)
        /// </summary>
        public static string GetSerialNumber()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces().OrderBy(n => n.Name))
            {
                string address = adapter.GetPhysicalAddress().ToString();
                // Sorting by name keeps the pick independent of enumeration order. Loopback
                // adapters and addresses that are empty or all zeros are skipped, and "" is
                // returned when none qualifies.
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && address.Trim('0') != "")
                {
                    return address;
                }
            }
            return "";
        }
    }
}
