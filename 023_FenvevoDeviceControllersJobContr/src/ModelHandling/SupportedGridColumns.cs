/*
 * Holds four on/off flags for grid columns: Type, DestinationAddress, JobResult and Port. Each
 * property reads and writes its own private field.
 */
using System;

namespace Fenvevo.Device.Controllers.JobController.ModelHandling
{
	public class SupportedGridColumns
	{

		private bool type;

		public bool Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}


		bool destinationAddress;

		public bool DestinationAddress
		{
			get
			{
				return destinationAddress;
			}
			set
			{
				destinationAddress = value;
			}
		}

		bool jobResult;

		public bool JobResult
		{
			get
			{
				return jobResult;
			}
			set
			{
				jobResult = value;
			}
		}

		bool port;

		public bool Port
		{
			get
			{
				return port;
			}
			set
			{
				port = value;
			}
		}

	}
}
