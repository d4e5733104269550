using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace easyLC
{
    /// <summary>
    /// Id of this computer, to which a licence is bound: a SHA-256 hash over the machine name, the
    /// processor count and the hardware addresses of the network adapters.
    /// </summary>
    public static class HwIdUtil
    {
        public static string GetHwId()
        {
            string macs = string.Join(";", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => !string.IsNullOrEmpty(a))
                .OrderBy(a => a, StringComparer.Ordinal));

            string source = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + macs;
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
                return BitConverter.ToString(hash, 0, 16).Replace("-", "");
            }
        }
    }
}
