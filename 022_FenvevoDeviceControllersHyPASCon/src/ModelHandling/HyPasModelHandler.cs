/*
 * Gives the names of the models in Conf\HyPasModels.xml whose model element has wsdl set to
 * "true". Loading the file is left to the base handler's Init.
 */
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Device.Controllers.HyPASController.ModelHandling;

namespace FenveVo.Schema
{
    /// <summary>The models of Conf\HyPasModels.xml that have the HyPAS web service.</summary>
    internal class HyPasModelHandler : BaseHandler
    {
        public HyPasModelHandler()
        {
            // The base handler reads this path when Init loads the document.
            HANDLER_FILENAME = "Conf\\HyPasModels.xml";
        }

        public ICollection<string> WsdlSupportedModels
        {
            get
            {
                List<string> models = new List<string>();
                // Init runs on every read of the property before document is queried.
                Init();
                // Only the exact value "true" counts. Each read builds a new list, so callers may
                // change the list they receive.
                foreach (XmlElement model in document.SelectNodes("/hypas-models/model[@wsdl='true']"))
                    models.Add(model.GetAttribute("name"));
                return models;
            }
        }
    }
}
