using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.AddDeviceWizard
{
    /// <summary>Which addresses a discovery searches.</summary>
    public enum DiscoveryMode
    {
        LocalNetwork,
        ByAddress,
        ByRange,
        Auto
    }

    /// <summary>Which part of the local network a local discovery searches.</summary>
    public enum LocalNetworkMode
    {
        LocalSegment,
        LinkLocal,
        Both
    }

    /// <summary>The SNMP version asked with; the value goes to the SNMP adaptor as it is.</summary>
    public enum SnmpProtocolVersion
    {
        SnmpV1V2 = 0,
        SnmpV3 = 3,
    }

    /// <summary>SNMPv3 privacy; the values are the SNMP adaptor's.</summary>
    public enum EncryptionType
    {
        DES = 2,
        AES = 4
    }

    /// <summary>SNMPv3 authentication; the values are the SNMP adaptor's.</summary>
    public enum AuthenticationType
    {
        MD5 = 2,
        SHA1 = 3
    }

    /// <summary>A range of IPv4 or IPv6 addresses, both ends included.</summary>
    [Serializable]
    public class IPRange
    {
        public string FirstIP { get; set; }
        public string LastIP { get; set; }

        public IPRange()
        {
        }

        public IPRange(string firstIP, string lastIP)
        {
            FirstIP = firstIP;
            LastIP = lastIP;
        }

        public override string ToString()
        {
            return FirstIP + " - " + LastIP;
        }
    }

    /// <summary>A day of the month (1-31) of a monthly schedule.</summary>
    [Serializable]
    public class MonthDay
    {
        public MonthDay()
            : this(1)
        {
        }

        public MonthDay(int day)
        {
            Day = day;
        }

        public int Day { get; set; }

        /// <summary>The day-of-month field of a cron expression.</summary>
        public string CronValue
        {
            get { return Day.ToString(); }
        }

        public override bool Equals(object obj)
        {
            MonthDay other = obj as MonthDay;
            return other != null && other.Day == Day;
        }

        public override int GetHashCode()
        {
            return Day;
        }

        public override string ToString()
        {
            return Day.ToString();
        }
    }

    /// <summary>When a scheduled discovery runs: daily, weekly on a weekday or monthly on a day, at a time.</summary>
    [Serializable]
    public class RecurrencePattern
    {
        public enum RecurrenceMode
        {
            Daily,
            Weekly,
            Monthly
        }

        /// <summary>In the order of the wizard's weekday list, Sunday first.</summary>
        public enum Weekdays
        {
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday
        }

        public RecurrenceMode Mode { get; set; }
        public Weekdays Weekday { get; set; }
        public MonthDay MonthDay { get; set; }
        public DateTime Time { get; set; }

        public RecurrencePattern()
        {
            MonthDay = new MonthDay(1);
            Time = DateTime.Today;
        }

        public override string ToString()
        {
            string time = Time.ToShortTimeString();
            switch (Mode)
            {
                case RecurrenceMode.Weekly:
                    return Weekday + " " + time;
                case RecurrenceMode.Monthly:
                    return MonthDay + ". " + time;
                default:
                    return time;
            }
        }
    }

    /// <summary>
    /// The settings of one discovery, collected by the wizard's steps: what to search, how to ask
    /// (SNMP), what to set on the devices found and when to run.
    /// </summary>
    [Serializable]
    public class DiscoveryParameters : ICloneable
    {
        private List<string> addresses = new List<string>();
        private List<IPRange> ranges = new List<IPRange>();

        public DiscoveryParameters()
        {
            Mode = DiscoveryMode.LocalNetwork;
            DomainName = string.Empty;
            ReadCommunity = WriteCommunity = UserName = Password = string.Empty;
            CommandCenterPassword = UserListLogin = UserListPassword = string.Empty;
        }

        /// <summary>A new instance with the program's default communication settings on each read.</summary>
        public static DiscoveryParameters Default
        {
            get
            {
                DiscoveryParameters p = new DiscoveryParameters();
                p.LocalMode = IsIPv4Supported ? LocalNetworkMode.LocalSegment : LocalNetworkMode.LinkLocal;
                p.SnmpVersion = SnmpProtocolVersion.SnmpV1V2;
                p.SnmpTimeout = 5000;
                p.SnmpRetries = 3;
                p.ReadCommunity = "public";
                p.WriteCommunity = "public";
                p.AuthenticationMethod = AuthenticationType.MD5;
                p.EncryptionMode = EncryptionType.DES;
                p.TcpPort = 9100;
                p.UserListLogin = "Admin";
                p.UserListPassword = "Admin";
                p.AuthMode = ConnectionLoginInfo.AuthenticateModeValues.DeviceSetting;
                p.Recurrence = new RecurrencePattern();
                return p;
            }
        }

        /// <summary>True when a working interface other than loopback has an IPv4 address.</summary>
        public static bool IsIPv4Supported
        {
            get { return HasAddress(AddressFamily.InterNetwork); }
        }

        public static bool IsIPv6Supported
        {
            get { return HasAddress(AddressFamily.InterNetworkV6); }
        }

        private static bool HasAddress(AddressFamily family)
        {
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.OperationalStatus != OperationalStatus.Up)
                        continue;
                    foreach (UnicastIPAddressInformation a in nic.GetIPProperties().UnicastAddresses)
                        if (a.Address.AddressFamily == family)
                            return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public DiscoveryMode Mode { get; set; }
        public LocalNetworkMode LocalMode { get; set; }
        public List<string> Addresses { get { return addresses; } }
        public List<IPRange> Ranges { get { return ranges; } }
        public string DomainName { get; set; }

        public SnmpProtocolVersion SnmpVersion { get; set; }
        /// <summary>Milliseconds.</summary>
        public int SnmpTimeout { get; set; }
        public int SnmpRetries { get; set; }
        public string ReadCommunity { get; set; }
        public string WriteCommunity { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool AuthenticationEnabled { get; set; }
        public AuthenticationType AuthenticationMethod { get; set; }
        public bool EncryptionEnabled { get; set; }
        public EncryptionType EncryptionMode { get; set; }

        public int TcpPort { get; set; }
        public string CommandCenterPassword { get; set; }
        public bool IsUseSSL { get; set; }
        public string UserListLogin { get; set; }
        public string UserListPassword { get; set; }
        public ConnectionLoginInfo.AuthenticateModeValues AuthMode { get; set; }

        /// <summary>Express: the welcome page's one-click discovery with the defaults.</summary>
        public bool IsExpress { get; set; }
        public bool IsScheduled { get; set; }
        /// <summary>The wizard edits a scheduled discovery of the scheduler's list.</summary>
        public bool IsSchedulerMode { get; set; }
        /// <summary>The wizard only makes a schedule; it does not run now.</summary>
        public bool IsScheduleOnly { get; set; }
        public bool IsConfirmed { get; set; }
        public bool IsBackClicked { get; set; }
        public RecurrencePattern Recurrence { get; set; }

        /// <summary>A copy whose lists and schedule are copies too.</summary>
        public object Clone()
        {
            DiscoveryParameters copy = (DiscoveryParameters)MemberwiseClone();
            copy.addresses = new List<string>(addresses);
            copy.ranges = new List<IPRange>();
            foreach (IPRange r in ranges)
                copy.ranges.Add(new IPRange(r.FirstIP, r.LastIP));
            if (Recurrence != null)
                copy.Recurrence = new RecurrencePattern { Mode = Recurrence.Mode, Weekday = Recurrence.Weekday, MonthDay = new MonthDay(Recurrence.MonthDay.Day), Time = Recurrence.Time };
            return copy;
        }
    }
}
