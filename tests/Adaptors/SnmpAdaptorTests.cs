using System;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Xunit;

namespace Fenvevo.Tests.Adaptors
{
    [Collection("device")]
    public class SnmpAdaptorTests : IDisposable
    {
        private const string MODEL = ".1.3.6.1.4.1.1347.43.5.1.1.1.1";
        private readonly ISnmpAdaptor snmp = AdaptorFactory.Instance.GetSnmpAdaptor();

        // the stand-in's model, which the other tests read: put back after a test's set
        public void Dispose()
        {
            snmp.SendSet(Target(SnmpParams.ProtocolVersion.SNMP_V2C), MODEL, Text("Stand-in MFP 1000"));
        }

        private static SnmpTarget Target(SnmpParams.ProtocolVersion version, Action<SnmpParams> more = null)
        {
            SnmpParams p = new SnmpParams("127.0.0.1") { Protocol = version, Timeout = 2000, Retry = 1 };
            if (more != null) more(p);
            return (SnmpTarget)AdaptorFactory.Instance.GetTarget("Snmp", p.ToHashtable());
        }

        private static SnmpValue Text(string s)
        {
            SnmpValue v = new SnmpValue();
            v.SetValue(s);
            return v;
        }

        [Fact]
        public void V1SetThenGetReadsTheNewValueAndMibII()
        {
            SnmpTarget target = Target(SnmpParams.ProtocolVersion.SNMP_V1);
            string name = "v1 " + Guid.NewGuid().ToString("N");
            SnmpData set = snmp.SendSet(target, MODEL, Text(name));
            Assert.Equal(SnmpWrapper.OperationStatus.Success, set.OpStatus);
            Assert.Equal(SnmpData.NoError, set.ErrorStatus);

            SnmpData got = snmp.SendGet(target, new[] { MODEL, "1.3.6.1.2.1.1.2.0" });
            Assert.Equal(SnmpData.NoError, got.ErrorStatus);
            Assert.Equal(name, got.ToValue(0).ToString());
            Assert.Equal("1.3.6.1.4.1.1347.41", got.ToValue(1).ToString());
        }

        [Fact]
        public void V2cSetsAnIntegerAndGetNextFindsIt()
        {
            SnmpTarget target = Target(SnmpParams.ProtocolVersion.SNMP_V2C);
            long value = -70000 - DateTime.Now.Second;
            SnmpData set = snmp.SendSet(target, ".1.3.6.1.4.1.1347.42.24.1.6.0", new SnmpValue(SnmpValue.INTEGER, value));
            Assert.Equal(SnmpData.NoError, set.ErrorStatus);

            SnmpData next = snmp.SendGetNext(target, ".1.3.6.1.4.1.1347.42.24.1.6");
            Assert.Equal(SnmpWrapper.OperationStatus.Success, next.OpStatus);
            Assert.Equal("1.3.6.1.4.1.1347.42.24.1.6.0", next.GetOid(0));
            Assert.Equal(value, next.ToValue(0).Num);
        }

        [Theory]
        [InlineData("shaaes", SnmpParams.AuthProtocol.SHA, SnmpParams.PrivProtocol.AES)]
        [InlineData("md5des", SnmpParams.AuthProtocol.MD5, SnmpParams.PrivProtocol.DES)]
        public void V3AuthPrivSetThenGet(string user, SnmpParams.AuthProtocol hash, SnmpParams.PrivProtocol priv)
        {
            SnmpTarget target = Target(SnmpParams.ProtocolVersion.SNMP_V3, p =>
            {
                p.User = user; p.Password = "devicepass"; p.Level = SnmpParams.SecLevel.AuthPriv; p.Hash = hash; p.Encryption = priv;
            });
            string name = user + " " + Guid.NewGuid().ToString("N");
            SnmpData set = snmp.SendSet(target, MODEL, Text(name));
            Assert.True(set.OpStatus == SnmpWrapper.OperationStatus.Success, set.ErrorText);
            Assert.Equal(SnmpData.NoError, set.ErrorStatus);

            SnmpData got = snmp.SendGet(target, MODEL);
            Assert.Equal(name, got.ToValue(0).ToString());
        }

        [Fact]
        public void WrongCommunityOrV3PasswordGivesTheErrorStatus()
        {
            SnmpData community = snmp.SendGet(Target(SnmpParams.ProtocolVersion.SNMP_V2C, p => { p.ReadCommunity = "wrong"; p.Timeout = 500; p.Retry = 0; }), MODEL);
            Assert.Equal(SnmpWrapper.OperationStatus.Timeout, community.OpStatus);

            SnmpData password = snmp.SendGet(Target(SnmpParams.ProtocolVersion.SNMP_V3, p =>
            {
                p.User = "md5auth"; p.Password = "not-the-password"; p.Level = SnmpParams.SecLevel.AuthNoPriv; p.Hash = SnmpParams.AuthProtocol.MD5;
            }), MODEL);
            Assert.Equal(SnmpWrapper.OperationStatus.Generrerr, password.OpStatus);
            Assert.Equal("usmStatsWrongDigests", password.ErrorText);
        }

        private class Listener : ISnmpListener
        {
            public readonly List<string> Found = new List<string>();
            public readonly System.Threading.CountdownEvent Closed;

            public Listener(int sessions) { Closed = new System.Threading.CountdownEvent(sessions); }

            public void onSNMPResponse(SnmpData data)
            {
                lock (Found) Found.Add(data.Target.InetAddress.ToString());
            }

            public void onClose(int reqid) { Closed.Signal(); }
        }

        [Fact]
        public void RangeGetThroughTheListenerFindsTheLoopbackDevice()
        {
            string[] range = { "127.0.0.1", "127.0.0.2", "127.0.0.3" };
            Listener listener = new Listener(range.Length);
            foreach (string ip in range)
            {
                SnmpTarget target = Target(SnmpParams.ProtocolVersion.SNMP_V1, p => { p.Address = ip; p.Timeout = 1500; });
                Assert.NotEqual(0, snmp.SendGet(target, ".1.3.6.1.2.1.43.5.1.1.3.1", listener));
            }
            Assert.True(listener.Closed.Wait(10000));
            Assert.Equal(new[] { "127.0.0.1" }, listener.Found.ToArray());
        }
    }
}
