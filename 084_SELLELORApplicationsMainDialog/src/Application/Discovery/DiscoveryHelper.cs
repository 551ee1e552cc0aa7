using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    /// <summary>
    /// Address checks for the discovery pages, and the history of the addresses and host names
    /// the user has entered (Data\ip.history and Data\host.history, one entry a line).
    /// </summary>
    public static class DiscoveryHelper
    {
        private static readonly string ipHistoryFile = AppDomain.CurrentDomain.BaseDirectory + @"Data\ip.history";
        private static readonly string hostHistoryFile = AppDomain.CurrentDomain.BaseDirectory + @"Data\host.history";

        // labels of letters, digits and inner hyphens, 1 to 63 characters each, dot separated
        private static readonly Regex hostName = new Regex(@"^(?=.{1,253}$)([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?)(\.[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?)*\.?$");
        private static readonly Regex ipv4 = new Regex(@"\b(25[0-5]|2[0-4]\d|1?\d?\d)(\.(25[0-5]|2[0-4]\d|1?\d?\d)){3}\b");

        /// <summary>True while a network interface that is up has an IPv4 address.</summary>
        public static bool isIPv4Available
        {
            get { return HasAddress(AddressFamily.InterNetwork); }
        }

        /// <summary>True while a network interface that is up has an IPv6 address.</summary>
        public static bool isIPv6Available
        {
            get { return HasAddress(AddressFamily.InterNetworkV6); }
        }

        /// <summary>A unicast IPv4 or IPv6 address of a family this machine has.</summary>
        public static bool IsIPSupported(IPAddress address)
        {
            if (address == null)
                return false;
            if (address.AddressFamily == AddressFamily.InterNetwork)
            {
                byte[] b = address.GetAddressBytes();
                return isIPv4Available && b[0] != 0 && b[0] < 224 && !address.Equals(IPAddress.Broadcast);
            }
            if (address.AddressFamily == AddressFamily.InterNetworkV6)
                return isIPv6Available && !address.IsIPv6Multicast && !address.Equals(IPAddress.IPv6Any);
            return false;
        }

        /// <summary>A host name of letters, digits, hyphens and dots (RFC 1123).</summary>
        public static bool IsHostNameValid(string name)
        {
            return name != null && hostName.IsMatch(name);
        }

        /// <summary>Every IPv4 address written in text, and every whitespace or comma separated IPv6 one.</summary>
        public static ArrayList GetIPAddressFromText(string text)
        {
            ArrayList found = new ArrayList();
            if (text == null)
                return found;
            foreach (Match m in ipv4.Matches(text))
                if (!found.Contains(m.Value))
                    found.Add(m.Value);
            foreach (string word in text.Split(new[] { ' ', '\t', '\r', '\n', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                IPAddress address;
                if (word.Contains(":") && IPAddress.TryParse(word, out address) && !found.Contains(address.ToString()))
                    found.Add(address.ToString());
            }
            return found;
        }

        public static ArrayList GetPreviousIPs()
        {
            return Read(ipHistoryFile);
        }

        public static ArrayList GetPreviousHosts()
        {
            return Read(hostHistoryFile);
        }

        public static void SavePreviousIPs(ArrayList list)
        {
            Write(ipHistoryFile, list);
        }

        public static void SavePreviousHosts(ArrayList list)
        {
            Write(hostHistoryFile, list);
        }

        private static bool HasAddress(AddressFamily family)
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    continue;
                foreach (UnicastIPAddressInformation a in nic.GetIPProperties().UnicastAddresses)
                    if (a.Address.AddressFamily == family)
                        return true;
            }
            return false;
        }

        private static ArrayList Read(string file)
        {
            ArrayList list = new ArrayList();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                    if (line.Trim().Length > 0)
                        list.Add(line.Trim());
            return list;
        }

        private static void Write(string file, ArrayList list)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (StreamWriter w = new StreamWriter(file))
                foreach (object item in list)
                    w.WriteLine(item);
        }
    }
}
