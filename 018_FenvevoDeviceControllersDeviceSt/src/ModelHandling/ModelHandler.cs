/*
 * Lazily creates one shared ModelHandler on the first GetModelHandler call. Its constructor builds
 * a StoredJobsModelGroupHandler and runs Init on it, so every later caller gets that same
 * initialized group handler.
 */
namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.ModelHandling
{
    class ModelHandler
    {
        static ModelHandler theOnlyOneInstance = null;
        private StoredJobsModelGroupHandler storedjobsGroupModelHandler;

        private ModelHandler()
        {
            LoadModelsData();
        }

        public static ModelHandler GetModelHandler()
        {
            if (theOnlyOneInstance == null)
            {
                theOnlyOneInstance = new ModelHandler();
            }

            return theOnlyOneInstance;
        }


        private void LoadModelsData()
        {
            storedjobsGroupModelHandler = new StoredJobsModelGroupHandler();
            // If Init throws, the constructor fails before theOnlyOneInstance is assigned, so the
            // next GetModelHandler call tries again.
            storedjobsGroupModelHandler.Init();
        }

        public StoredJobsModelGroupHandler GetStoredJobsModelGroupHandler()
        {
            return storedjobsGroupModelHandler;
        }
    }
}
