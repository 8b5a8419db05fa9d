using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Talnovio.Updater.IPAddressInspector
{
    public static class NetIspector
    {
        /// <summary>
        /// konrola na to ci value je ip adresa
        /// </summary>
        /// <param name="value">IP</param>
        /// <returns>true- value je IP</returns>
        public static bool IsIpAdress(string value)
        {
            // Requires four dot-separated decimal parts, each from 0 to 255. A null
            // value throws here, and an IPv6 address returns false.
            string[] ipValue = value.Split('.');
            if (ipValue.Count() == 4 && ipValue.All(p => p.Length > 0 && p.Length <= 3 && p.All(c => c >= '0' && c <= '9') && int.Parse(p) <= 255)) return true;
            else return false;
        }

        /// <summary>
        /// Lokalne meno hosta
        /// </summary>
        public static string GetLocalHostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// Všetky ip adresy lokálneho hosta
        /// </summary>
        public static List<IPAddress> GetLocalIp()
        {
            // Resolves the machine's own name through DNS on every call, so it may include IPv6
            // and loopback entries and can throw if resolution fails.
            return Dns.GetHostEntry(GetLocalHostName()).AddressList.ToList();
        }

        /// <summary>
        /// Existuje daná IP adresa na zozname IP lokálneho hosta
        /// </summary>
        /// <param name="ipValue">IP adresa</param>     
        /// <returns>True- existuje</returns>
        public static bool ExistLocalIPAndHostIP(string ipValue)
        {
            List<IPAddress> allLocalsIps = GetLocalIp();
            foreach (var item in allLocalsIps)
            {
                // Compares exact text from IPAddress.ToString(), so a leading zero or different
                // IPv6 form of the same address does not match.
                if (item.ToString() == ipValue) return true;
            }
            return false;
        }

        /// <summary>
        /// Je zadaný hostname local hostom?
        /// </summary>
        /// <param name="hostValue">Meno hosta</param>
        /// <returns>True- local host</returns>
        public static bool ExistLocalHostFromHost(string hostValue)
        {
            // Case-insensitive match on the bare name only. A fully qualified name or "localhost"
            // returns false, and a null hostValue throws.
            if (GetLocalHostName().ToUpper() == hostValue.ToUpper()) return true;
            else return false;
        }

    }
}
