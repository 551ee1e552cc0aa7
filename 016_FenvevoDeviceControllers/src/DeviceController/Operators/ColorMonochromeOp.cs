using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Reports "Color" or "Black &amp; White" from the device's colourant count, or a fixed answer
    /// depending on the logic type.
    /// </summary>
    public class ColorMonochromeOp: OperatorImpl
    {
        #region Constantes

        //Valores do contexto
        private const String COLOR = "Color";
        private const String MONO = "Black & White";

        private const int NUM_MONO = 1;

        #endregion

        #region Atributos

        private String key = null;

        private ContextData cxData = null;

        #endregion

        public ColorMonochromeOp()
        {
            propID = 5006;
            key = "prtMarkerProcessColorants";
        }


        /// <summary>
        /// Método que retorna o tipo de adaptor utilizado pelo operador
        /// </summary>
        /// <returns>Tipo do adaptor utilizado</returns>
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        /// <summary>
        /// Método que retorna se o ContextData representa Color ou Mono de Acordo com os valores.
        /// </summary>
        private RequestResult Color
        {get
        {
            String result = null;

            // With several colourant entries, any entry above 1 means colour; otherwise it is
            // mono.
            if (cxData.Count > 1)
            {
                result = MONO;
                for (int i = 0; i < cxData.Count; i++)
                {
                    if (cxData.getIntegerAt(i).CompareTo(NUM_MONO) > 0)
                    {
                        result = COLOR;
                    }
                }
            }
            else if (cxData.Count == 1)
            {
                // A single entry above 1 also counts as colour; 1 or less is mono. An empty reply
                // gives an unexpected response error.
                if (cxData.getIntegerAt(0).CompareTo(NUM_MONO) > 0)
                {
                    result = COLOR;
                }
                    else
                {
                    result = MONO;
                }
            }

            if (result != null)
            {
                return new RequestResult(result);
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
        }
         }

        /// <summary>
        /// Método que trata do getProperty do Operador com valores Default (Com SNMP).
        /// </summary>
        /// <param name="idparam">Hash com os possíveis parametros para o GetProperty</param>
        /// <returns>Resultado da operação(RequestResult)</returns>
        public override RequestResult GetProperty(Object idparam)
        {
            //Operador inválido
            if (!IsValid())
                return null;

            RequestResult result = null;
            switch (logicType)
            {
                case 1: //OperatorLogicType.DEVICE
                    //Mensagem para o adaptor
                    AdaptorMessage ac = AdaptorMessage.create(adaptor);
                    ac.Key = key;
                    ac.setType(AdaptorMessage.GET);
                    ac.setParameter((Hashtable)idparam);

                    //Chamada para o adaptor
                    cxData = context.sendMessage(adaptor, target, ac);

                    //Testanto o sendMessage
                    ErrorObject errObj = context.getError();
                    if (errObj.Error)
                    {
                        return new ErrorResult(errObj);
                    }
                    // Color reads the cxData that was just filled, so it must only be used after a
                    // successful sendMessage.
                    result = Color;
                    break;
                case 2: //OperatorLogicType.MONO
                    result = new RequestResult(MONO);
                    break;
                case 3: //OperatorLogicType.COLOR
                    result = new RequestResult(COLOR);
                    break;
                default:
                    result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    break;
            }
            return result;
        }

    }
}
