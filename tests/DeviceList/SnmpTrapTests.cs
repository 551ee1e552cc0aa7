using System.Diagnostics;
using Fenvevo.Device.Applications.SnmpTrap;
using Xunit;

namespace Fenvevo.Tests.DeviceList
{
	public class SnmpTrapTests
	{
		/// <summary>The option page's Start: false while another program holds the trap port, then listening once it is free; Stop ends it.</summary>
		[Fact]
		public void ReceiverStartsOnlyOnAFreePortAndStops()
		{
			SnmpTrap trap = SnmpTrap.Instance;
			trap.StopServer();
			// Another program holds the port (Mono's own sockets would share it).
			using (Process other = Process.Start(new ProcessStartInfo("python3", "-c \"import socket,sys;s=socket.socket(socket.AF_INET,socket.SOCK_DGRAM);s.bind(('0.0.0.0'," + SnmpTrap.TRAP_PORT + "));print('ok',flush=True);sys.stdin.read()\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true })) {
				Assert.Equal("ok", other.StandardOutput.ReadLine());
				Assert.False(trap.StartServer());
				Assert.False(trap.Listening);
				other.StandardInput.Close();
				other.WaitForExit();
			}
			Assert.True(trap.StartServer());
			Assert.True(trap.Listening);
			trap.StopServer();
			Assert.False(trap.Listening);
		}
	}
}
