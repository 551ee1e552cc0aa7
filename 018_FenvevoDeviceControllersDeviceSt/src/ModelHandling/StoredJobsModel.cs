/*
 * Holds a device model's name and type as plain settable strings; StoredJobsModelGroupHandler
 * creates one for each model it finds and sets only the name.
 */
namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.ModelHandling
{
    public class StoredJobsModel
    {
        private string modelName;
        private string modelType;
        
        public StoredJobsModel()
        {
        }
        
        public string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        public string ModelType
        {
            get { return modelType; }
            set { modelType = value; }
        }
    }
}
