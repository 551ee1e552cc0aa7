using System;

namespace Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling
{
	/// <summary>
	/// Single point of access to the loaded model data.
	/// </summary>
	class ModelHandler
	{
		private VMBModelGroupHandler vmbGroupModelHandler;
		private static ModelHandler theOnlyOneInstance = null;

		private ModelHandler() 
		{
			LoadModelsData();
		}
		
		/// <summary>
		/// Created on first call, and the model file is read then. A missing file surfaces as
		/// FileNotFoundException from that first caller.
		/// </summary>
		public static ModelHandler GetModelHandler()
		{
            if (theOnlyOneInstance == null)
            {
               // create single instance
               theOnlyOneInstance = new ModelHandler();
			}
            //	return the single instance
            return theOnlyOneInstance;
		}
		
		private void LoadModelsData()
		{
			vmbGroupModelHandler = new VMBModelGroupHandler();
			vmbGroupModelHandler.Init();			
		}

		public VMBModelGroupHandler GetVMBModelGroupHandler()
		{
			return vmbGroupModelHandler;
		}
	}
}
