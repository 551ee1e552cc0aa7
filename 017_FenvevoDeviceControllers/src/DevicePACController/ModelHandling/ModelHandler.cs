/*
 * Lazily creates one shared ModelHandler, whose constructor builds and initializes a PAC model
 * group handler and then a security model group handler. Callers get the instance through
 * GetModelHandler and read either handler from it.
 */
namespace Fenvevo.Device.Controllers.DevicePACController.ModelHandling
{
    class ModelHandler
    {
        static ModelHandler theOnlyOneInstance = null;

        PACModelGroupHandler pacGroupModelHandler = null;
        SecurityModelGroupHandler securityModelGroupHandler = null;

        #region		Contructor

        private ModelHandler()
        {
            this.LoadModelsData();
        }

        public static ModelHandler GetModelHandler()
        {
            if (ModelHandler.theOnlyOneInstance == null)
                ModelHandler.theOnlyOneInstance = new ModelHandler();

            return ModelHandler.theOnlyOneInstance;
        }

        #endregion	Contructor

        #region		Model loading

        /// <summary>
        /// Each handler is created and has Init called before the next is built, so both are ready
        /// by the time the constructor returns and GetModelHandler hands out the instance.
        /// </summary>
        private void LoadModelsData()
        {
            this.pacGroupModelHandler = new PACModelGroupHandler();
            this.pacGroupModelHandler.Init();

            this.securityModelGroupHandler = new SecurityModelGroupHandler();
            this.securityModelGroupHandler.Init();
        }

        public PACModelGroupHandler GetPACModelGroupHandler()
        {
            return this.pacGroupModelHandler;
        }

        public SecurityModelGroupHandler GetSecurityModelGroupHandler()
        {
            return this.securityModelGroupHandler;
        }

        #endregion	Model loading
    }
}
