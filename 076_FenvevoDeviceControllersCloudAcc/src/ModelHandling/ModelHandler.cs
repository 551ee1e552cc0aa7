/*
 * Lazily creates one shared ModelHandler, which builds and initializes the cloud-access model
 * group handler and then hands that handler out.
 */
namespace Fenvevo.Device.Controllers.CloudAccessController.ModelHandling
{
	internal class ModelHandler
	{
		private static ModelHandler theOnlyOneInstance = null;
		
		CloudAccessModelGroupHandler cloudaAccessModelGroupHandler;


		private ModelHandler ()
		{
			// Init runs in the constructor. If it throws, the shared instance stays unset and the
			// next GetModelHandler call tries again.
			LoadModelsData ();
		}
		
		
		public static ModelHandler GetModelHandler ()
		{
			if (theOnlyOneInstance == null)
			{
				theOnlyOneInstance = new ModelHandler ();
			}
			return theOnlyOneInstance;
		}
		
		private void LoadModelsData ()
		{
			cloudaAccessModelGroupHandler = new CloudAccessModelGroupHandler ();
			cloudaAccessModelGroupHandler.Init ();
		}
		
		
		public CloudAccessModelGroupHandler GetCloudAccessModelGroupHandler ()
		{
			return cloudaAccessModelGroupHandler;
		}

	}
}
