/*
 * Holds one lazily created ModelHandler whose private constructor builds and initialises a
 * RemoteServicesModelGroupHandler, so callers reach that group handler by calling GetModelHandler
 * and then GetRemoteServicesModelGroupHandler.
 */
namespace Fenvevo.Device.Controllers.RemoteSettingsController.ModelHandling
{
    internal class ModelHandler
    {
        private static ModelHandler theOnlyOneInstance = null;
        private RemoteServicesModelGroupHandler remoteServicesModelGroupHandler;

        private ModelHandler()
        {
            LoadModelsData();
        }

        //============================================================================================
        public static ModelHandler GetModelHandler()
        {
            // Only the first call constructs the instance, and with it runs the group handler's
            // Init; later calls return that same object.
            if (theOnlyOneInstance == null)
            {
                theOnlyOneInstance = new ModelHandler();
            }
            return theOnlyOneInstance;
        }
        //============================================================================================
        private void LoadModelsData()
        {
            remoteServicesModelGroupHandler = new RemoteServicesModelGroupHandler();
            remoteServicesModelGroupHandler.Init();
        }

        public RemoteServicesModelGroupHandler GetRemoteServicesModelGroupHandler()
        {
            // Returns the handler set during construction, which no shown code replaces
            // afterwards.
            return this.remoteServicesModelGroupHandler;
        }
        //============================================================================================
    }
}
