using System;
using System.IO;
using System.Threading;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Tcp;
using Xunit;

namespace Fenvevo.Tests.Adaptors
{
    public class USERTOKEN_ENTRY
    {
        public string token { get; set; }
    }

    public enum RESULT_CODE_TYPE { SUCCESS, INVALID_PASSWORD_OR_USERID_ERROR }

    public class login_systemResponse
    {
        public USERTOKEN_ENTRY usertoken { get; set; }
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class NETWORK_SETTING_ENTRY
    {
        public string host_name;
        public int[] port;
    }

    public class get_network_settingResponse
    {
        public NETWORK_SETTING_ENTRY setting;
        public RESULT_CODE_TYPE result;
    }

    [Collection("device")]
    public class SoapTcpTests
    {
        private const string NS = "http://www.example.com/ws/km-wsdl/setting/device_setting";

        private static SoapClientService Service(string path, bool ssl = false)
        {
            SoapParams p = new SoapParams("127.0.0.1", true, ssl, ssl ? SoapParams.HTTPS_PORT : SoapParams.HTTP_PORT, 30000, null, null, null, null);
            SoapClientService s = new SoapClientService("http://127.0.0.1:9090/ws/km-wsdl/" + path);
            s.Url = s.Url.Replace("http://127.0.0.1:9090", p.Uri);
            s.Timeout = p.SoapTimeout;
            return s;
        }

        private static string Login(bool ssl)
        {
            SoapRequest login = new SoapRequest("ns1", "login_system", NS + "/auth", null);
            login.addParam("ns1", NS + "/auth", "userid", "Admin");
            login.addParam("ns1", NS + "/auth", "password", "Admin");
            login_systemResponse r = (login_systemResponse)Service("security/authentication_authorization", ssl).Invoke(login, typeof(login_systemResponse));
            Assert.Equal(RESULT_CODE_TYPE.SUCCESS, r.result);
            return r.usertoken.token;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SoapCallsReturnTheRespondersAnswer(bool ssl)
        {
            string token = Login(ssl);
            SoapClientService settings = Service("setting/device_setting", ssl);
            SoapRequest set = new SoapRequest("ns1", "set_network_setting", NS, token);
            set.addParam("ns1", NS, "setting", new NETWORK_SETTING_ENTRY { host_name = "mfp-" + token.Substring(0, 6), port = new[] { 9100, 515 } });
            settings.Invoke(set, typeof(get_network_settingResponse));

            get_network_settingResponse got = (get_network_settingResponse)settings.Invoke(new SoapRequest("ns1", "get_network_setting", NS, token), typeof(get_network_settingResponse));
            Assert.Equal(RESULT_CODE_TYPE.SUCCESS, got.result);
            Assert.Equal("mfp-" + token.Substring(0, 6), got.setting.host_name);
            Assert.Equal(new[] { 9100, 515 }, got.setting.port);
        }

        [Fact]
        public void SoapFaultBecomesSoapClientException()
        {
            SoapRequest req = new SoapRequest("ns1", "get_network_setting", NS, "never-handed-out");
            SoapClientException e = Assert.Throws<SoapClientException>(() => Service("setting/device_setting").Invoke(req, typeof(get_network_settingResponse)));
            Assert.Contains("invalid token", e.Message);
        }

        [Fact]
        public void TcpAdaptorDataReachesTheSink()
        {
            string marker = "!R! MRKR " + Guid.NewGuid().ToString("N") + ";EXIT;";
            ITcpAdaptor tcp = AdaptorFactory.Instance.GetTcpAdaptor();
            Assert.Equal(TcpData.NO_ERROR, tcp.Connect(new TcpParams("127.0.0.1")));
            Assert.Equal(TcpData.NO_ERROR, tcp.Write(marker).ErrorStatus);
            tcp.Disconnect();

            string log = Path.Combine(DeviceStandIn.StateDir, "tcp9100.log");
            for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains(marker)); i++)
                Thread.Sleep(100);
            Assert.Contains(marker, File.ReadAllText(log));
        }
    }
}
