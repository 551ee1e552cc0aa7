/*
 * Plain data holder pairing a model's name and type with a flag for whether it supports choosing a
 * connection mode; each setter stores its value unchanged.
 */
namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
    public class RemoteServicesModel
    {


        #region Private Fields

        private string modelName;
        private string modelType;
        /// <summary>
        /// Defaults to false, so a new model reports no support until it is set.
        /// </summary>
        private bool connectionModeSupport;

        #endregion




        #region Remote Management Property

        public bool ConnectionModeSupport
        {
            get { return connectionModeSupport; }
            set { connectionModeSupport = value; }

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

        #endregion
    }
}
