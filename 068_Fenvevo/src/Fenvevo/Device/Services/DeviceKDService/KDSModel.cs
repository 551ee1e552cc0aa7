/*
 * Holds a KD service model name; only code inside this assembly can create instances, as
 * ModelHandler does.
 */
namespace Fenvevo.Device.Services.DeviceKDService
{
    public class KDSModel
    {
        public string ModelName { get; set; }

        internal KDSModel(string modelName)
        {
            ModelName = modelName;
        }

        public override string ToString()
        {
            return string.Format("ModelName={0}", ModelName);
        }
    }
}
