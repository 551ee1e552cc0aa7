/*
 * Lazily creates one shared ModelHandler, which builds the BackupRestoreModelGroupHandler and
 * calls Init on it. If Init throws, the file error surfaces from the first GetModelHandler call
 * and no instance is kept. The next call then tries again.
 */
namespace Fenvevo.Device.Controllers.BackupRestoreController.ModelHandling
{
    public class ModelHandler
    {
        private static ModelHandler theOnlyOneInstance;

        private BackupRestoreModelGroupHandler BackupRestoreModelGroupHandler;

        private ModelHandler()
        {
            this.LoadModelsData();
        }

        public static ModelHandler GetModelHandler()
        {
            if (theOnlyOneInstance == null)
            {
                // The constructor runs LoadModelsData, so the group handler's XML is loaded before
                // the instance is stored.
                theOnlyOneInstance = new ModelHandler();
            }
            return theOnlyOneInstance;
        }

        private void LoadModelsData()
        {


            this.BackupRestoreModelGroupHandler = new BackupRestoreModelGroupHandler();
            this.BackupRestoreModelGroupHandler.Init();


        }


        public BackupRestoreModelGroupHandler GetBackupRestoreModelGroupHandler()
        {
            return this.BackupRestoreModelGroupHandler;
        }


    }
}
