/*
 * Holds an error-folder path as a plain get/set property with no checks.
 */
namespace SELLELOR.Data.EnvironmentData.ValueObject
{
    public class ErrorFolderSettingValue
    {
        private string sErrorFolderPath;

        public string ErrorFolderPath
        {
            get { return sErrorFolderPath; }
            set { sErrorFolderPath = value; }
        }

    }
}
