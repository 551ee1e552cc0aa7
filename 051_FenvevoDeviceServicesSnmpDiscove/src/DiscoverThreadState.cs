/*
 * Pairs one endpoint for a discovery thread with a settable flag telling whether that thread has
 * finished.
 */
using System.Net;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
	class DiscoverThreadState
	{
		private readonly IPEndPoint endPoint;
		private bool isFinished = false;

		public DiscoverThreadState (IPEndPoint endPoint)
		{
			this.endPoint = endPoint;
		}

		public IPEndPoint EndPoint {
			get { return endPoint; }
		}

		public bool IsFinished {
			get { return isFinished; }
			set { isFinished = value; }
		}
	}
}
