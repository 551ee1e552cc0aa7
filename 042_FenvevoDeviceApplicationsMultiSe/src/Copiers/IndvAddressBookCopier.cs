using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
	/// <summary>
	/// The individual address books in the multi-set wizard: 043's IndvAddressBookService reads the
	/// source (a device, or an XML or CSV file of books) into 082's MultiSetIndvAddressBookController
	/// and copies it to the destination devices or a file with its tasks.
	/// </summary>
	public class IndvAddressBookCopier : AddableMultiSetUIService
	{
		public override string SourceFileFilter {
			get { return "MsXmlCsvFileFilter"; }
		}

		protected override IMultiSetService GetMultiSetService()
		{
			return new IndvAddressBookService();
		}

		public override bool IsServiceInitialized {
			get { return MultiSetService.IsInitialized; }
		}
	}
}
