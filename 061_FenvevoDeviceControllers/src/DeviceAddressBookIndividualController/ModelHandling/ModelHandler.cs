/*
 * Lazily creates one shared ModelHandler, whose constructor builds an
 * IndvAddressBookModelGroupHandler and calls Init, so the XML file is loaded once; callers reach
 * the handler through GetModelHandler, then GetAddressBookModelGroupHandler.
 */
using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
	public class ModelHandler
	{
		#region Defs
		private static ModelHandler theOnlyOneInstance;
		private IndvAddressBookModelGroupHandler indvaddressModelHandler;
		private Dictionary<string, string> userMibDictionary;
		#endregion
		#region Constructor
		private ModelHandler()
		{
			LoadIndvModelsData();
		}
		#endregion
		#region Methods
		/// <summary>
		/// If the constructor throws, for example because the file is missing, the field stays null
		/// and the next call tries again.
		/// </summary>
		public static ModelHandler GetModelHandler()
		{
			if (theOnlyOneInstance == null)
			{
				theOnlyOneInstance = new ModelHandler();
			}
			return theOnlyOneInstance;
		}
		private void LoadIndvModelsData()
		{
			indvaddressModelHandler = new IndvAddressBookModelGroupHandler();
			indvaddressModelHandler.Init();
		}
		public IndvAddressBookModelGroupHandler GetAddressBookModelGroupHandler()
		{
			return indvaddressModelHandler;
		}
		#endregion
	}
}
