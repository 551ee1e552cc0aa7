/*
 * Holds the job model table and the job MIB dictionary in one lazily created process-wide
 * instance, so every controller and operator reads the same loaded data. Both are loaded once in
 * the constructor, models first, and are not reloaded afterwards.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.JobController.ModelHandling
{
    /// <summary>
    ///  Model handler has responsibility of loading models from 
    ///  xml files and providing all settings connected with specific
    ///  model.     
    /// </summary>
    /// 
    internal class ModelHandler
    {
        // MIB handler
        private Dictionary<string, string> jobMibDictionary;
        // model handler
        private JobModelGroupHandler jobGroupModelHandler;

        private static ModelHandler theOnlyOneInstance = null;

        private ModelHandler()
        {
            LoadModels();
            LoadJobMibs();
        }

        public static ModelHandler GetModelHandler()
        {
            // The first caller pays for loading both sources; later callers get the same instance
            // and the same dictionary object.
            if (theOnlyOneInstance == null)
            {
                theOnlyOneInstance = new ModelHandler();
            }

            return theOnlyOneInstance;
        }

        private void LoadJobMibs()
        {
            JobMibHandler mh = new JobMibHandler();
            mh.Init();
            jobMibDictionary = mh.GetOids();
        }

        private void LoadModels()
        {
            jobGroupModelHandler = new JobModelGroupHandler();
            jobGroupModelHandler.Init();
        }

        public Dictionary<string, string> GetJobMibDictionary()
        {
            return jobMibDictionary;
        }

        public JobModelGroupHandler JobGroupModelHandler
        {
            get { return jobGroupModelHandler; }
        }
    }
}
