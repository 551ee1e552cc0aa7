using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier
{
	/// <summary>
	/// Копирует все данные Address Book'а с одного аппарата на другие (в том числе на файл):
	/// 043's AddressBookService reads the source (a device, an XML, CSV or AED file, or nothing)
	/// into its MultiSetAddressBookController and copies it with its tasks.
	/// </summary>
	public class AddressBookCopier : AddableMultiSetUIService
	{
		/// <summary>
		/// задает фильтр в OpenFileDialog'е окна выбора файла с исходными данными
		/// </summary>
		private const string sourceFileFilterForNoFax = "MsXmlCsvFileFilterForNoFAX";

		public override string SourceFileFilter {
			get { return sourceFileFilterForNoFax; }
		}

		protected override IMultiSetService GetMultiSetService()
		{
			return new AddressBookService();
		}

		public override bool IsServiceInitialized {
			get { return MultiSetService.IsInitialized; }
		}
	}
}
