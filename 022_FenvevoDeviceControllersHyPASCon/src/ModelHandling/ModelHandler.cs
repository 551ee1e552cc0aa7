/*
 * Keeps one lazily created instance that, on first request, builds a UserMibHandler, calls Init,
 * then caches the string-to-string OID dictionary returned by GetOids; every later caller receives
 * that same cached dictionary.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers.HyPASController.WSDL;

namespace Fenvevo.Device.Controllers.HyPASController.ModelHandling
{
    class ModelHandler
    {
        private static ModelHandler _theOnlyOneInstance;
        private Dictionary<string, string> _userMibDictionary;

        private ModelHandler()
        {
            LoadUserMibs();
        }

        public static ModelHandler GetModelHandler()
        {
            if (_theOnlyOneInstance == null)
            {
                _theOnlyOneInstance = new ModelHandler();
            }
            
            return _theOnlyOneInstance;
        }

        private void LoadUserMibs()
        {
            UserMibHandler userMibHandler = new UserMibHandler();

            userMibHandler.Init();

            _userMibDictionary = userMibHandler.GetOids();
        }

        public Dictionary<string, string> GetMibDictionary()
        {
            // Returns the cached reference itself, so a change any caller makes to it is seen by
            // all other callers.
            return _userMibDictionary;
        }
    }
}
