using System.Linq;
using System.Net.NetworkInformation;

namespace Core.Security
{
    public static class Info
    {
        /// <summary>
        /// Endereços físicos (MAC) das placas de rede da máquina, no formato 00-11-22-33-44-55
        /// </summary>
        public static string[] GetEnderecosFisicos()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(x => string.Join("-", x.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))))
                .Where(x => x.Length > 0)
                .ToArray();
        }
    }
}
