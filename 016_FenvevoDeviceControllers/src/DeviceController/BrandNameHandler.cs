using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// The OEM brand of a model name: the brand under which def\common\OemToJalrovikMap.xml lists
    /// the name as an OEM model.
    /// </summary>
    public sealed class BrandNameHandler
    {
        private static readonly BrandNameHandler instance = new BrandNameHandler();

        private BrandNameHandler()
        {
        }

        public static BrandNameHandler Instance
        {
            get { return instance; }
        }

        /// <summary>The brand that lists the model as its OEM model; null when no brand does.</summary>
        public string GetOemBrandName(string modelName)
        {
            if (modelName == null)
            {
                return null;
            }
            foreach (KeyValuePair<string, Dictionary<string, string>> brand in ModelHandler.OemModelHandler.Instance.OemToJalrovikModelNameMapping)
            {
                if (brand.Value.ContainsKey(modelName))
                {
                    return brand.Key;
                }
            }
            return null;
        }
    }
}
