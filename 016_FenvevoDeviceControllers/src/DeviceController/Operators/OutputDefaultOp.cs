using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Exposes the default output tray as an int whose display names are read from the device's
    /// output model descriptions before every get or set.
    /// </summary>
    public class OutputDefaultOp : TemplateIntOp
    {
        private const String outputModelKey = "prtOutputModelDescription";
        private const String stringToDelete = "Simple";

        public OutputDefaultOp() : base(5034, "prtOutputDefaultIndex", 1) { }

        /// <summary>
        /// Initializa o grupo de opções do dispositivo
        /// </summary>
        /// <param name="idparam">Propriedade do contexto</param>
        /// <returns>Resultado da operação</returns>
        private RequestResult initOutputNamesTypes(Object idparam)
        {
            
            ContextData cxData = null;

            // Preenche valuesTable
            RequestResult errorResult = sendMessage(ref cxData, outputModelKey, 2, null, (Hashtable)idparam, target, null);
            if (errorResult == null || !errorResult.isError())
            {
                ArrayList strList = cxData.StringList;
                ArrayList subList = cxData.SubList;
                Dictionary<int, string> table = new Dictionary<int, string>();
                for (int i = 0; i < strList.Count; i++)
                {
                    // The name is cleaned the same way as in OutputModelDescriptionOp, so the two
                    // operators show matching tray names.
                    string keyValue = ((string)strList[i]).Replace(stringToDelete, "").Trim();
                    keyValue = keyValue.Replace("[", "(");
                    keyValue = keyValue.Replace("]", ")");
                    
                    // Caso não seja utilizado em idiomas europeus, usar o idioma Inglês.
                    keyValue = keyValue.Replace("Face-down", "Face down");
                    keyValue = keyValue.Replace("Face-up", "Face up");

                    // Problema de tradução do Hanger Finisher para portugeuê (mesmo detectando o idioma inglês como padrão)
                    keyValue = keyValue.Replace("Hanger Finisher", "Finisher Tray");

                    ar.Info("Output #" + i + ": " + keyValue);
                    // Keys come from the index list, not the loop counter, so subList must be at
                    // least as long as strList or this throws.
                    table[(int)subList[i]] = keyValue;
                }
                setValuesTable(table);
            }

            return errorResult;
        }

        /// <summary>
        /// GetProperty com modelagem específica; Também faz o tratamento das opções do dispositivo
        /// </summary>
        /// <param name="idparam">Propriedade do contexto</param>
        /// <returns>Resultado da operação</returns>
        public override RequestResult GetProperty(Object idparam)
        {
            // The values table must be refreshed before the base get, so that the device index
            // maps to the current tray names.
            RequestResult errorResult = initOutputNamesTypes(idparam);
            if (errorResult == null || !errorResult.isError())
                return base.GetProperty(idparam);
            else
                return errorResult;
        }

        /// <summary>
        /// SetProperty com modelagem específica; Também faz o tratamento das opções do dispositivo
        /// </summary>
        /// <param name="idparam">Propriedade do contexto</param>
        /// <param name="value">Valor a ser setado</param>
        /// <returns>Resultado da operação</returns>
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            ar.Info("Value to set:" + value);

            // The set also needs the fresh table, because the base set turns the chosen name back
            // into a device index.
            RequestResult errorResult = initOutputNamesTypes(idparam);
            if (errorResult == null || !errorResult.isError())
                return base.SetProperty(idparam, value);
            else
                return errorResult;
        }
    }
}
