using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Reads all output tray descriptions over SNMP and returns them cleaned, together with their
    /// device indexes.
    /// </summary>
    class OutputModelDescriptionOp: OperatorImpl
    {
        private const String PARAM_INDEX = "index";
        private const int INDEX_OUTPUTMODEL = 0;

        private const string stringToDelete = "Simple";
        
        private String[] keyArray = null;

        private ContextData[] cxDataArray = null;

        /// <summary>
        /// True when the current request carries "index"; it is reset at the start of every
        /// GetProperty call.
        /// </summary>
        private bool containsIndex = false;

        private int hrDeviceIndex = 1;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OutputModelDescriptionOp() 
        {
            propID = 5457;
			keyArray = new String[] { "prtOutputModelDescription" };
        }


        /// <summary>
        /// Retorna o adaptor utilizado
        /// </summary>
        /// <returns>Array de strings com os tipos de adaptores utilizados</returns>
        public override String[] GetAdaptorType() 
        {
            return new String[]{"Snmp"};
        }

        /// <summary>
        /// GetProperty com modelagem específica; Também faz o tratamento das outputs do dispositivo
        /// </summary>
        /// <param name="idparam">Propriedade do contexto</param>
        /// <returns>Resultado da operação</returns>
        public override RequestResult GetProperty(Object idparam)
        {
            // Operador inválido
            if (!IsValid())
                return null;
            
            // Inicializa o número de contextos
            cxDataArray = new ContextData[keyArray.Length];

            // Resultado da requisição
            RequestResult errorResult = null;

            // Recupera o parametro com o index do dispositivo
            containsIndex = false;
            if (idparam != null)
            {
                Hashtable paramTable = (Hashtable)idparam;
                // Caso o parametro exista, setta a booleana do index para true
                if (paramTable.ContainsKey(PARAM_INDEX))
                {
                    containsIndex = true;
                }
            }
            
            // Retorna o resultado do método
            errorResult = sendMessage(INDEX_OUTPUTMODEL, (Hashtable)idparam, target);
            // A null here means success; the reply is then read from cxDataArray.
            if (errorResult != null)
                return errorResult;
            else
                return toRequestResult();
        }

        /// <summary>
        /// Adapta o resultado obtido no contexto para um requestResult
        /// </summary>
        /// <returns>RequestResult com os valores separados por vírgula</returns>
        private RequestResult toRequestResult()
        {
            // Resultado da requisição
            RequestResult result;

            // Pega cada contextData retornado dos sendMessage
            ArrayList subList = cxDataArray[INDEX_OUTPUTMODEL].SubList;
            ArrayList outputList = cxDataArray[INDEX_OUTPUTMODEL].StringList;    
      
            // Caso a lista seja diferente de nulo
            if (outputList != null)
            {
                // Inicializa a lista
                ArrayList strList = new ArrayList();

                // Retira os espaços vazios de cada item e troca colchetes por parenteses
                foreach(Object item in outputList)
                {
                    if (item != null)
                    {
                        // For example, "Face-down Tray [Simple]" becomes "Face down Tray ()".
                        String itemString = ((String)item).Replace(stringToDelete, "").Trim();
                        itemString = itemString.Replace("[", "(");
                        itemString = itemString.Replace("]", ")");
                        // Caso não seja utilizado em idiomas europeus, usar o idioma Inglês.
                        itemString = itemString.Replace("Face-down", "Face down");
                        itemString = itemString.Replace("Face-up", "Face up");

                        // Problema de tradução do Hanger Finisher para portugeuê (mesmo detectando o idioma inglês como padrão)
                        itemString = itemString.Replace("Hanger Finisher", "Finisher Tray");

                        strList.Add(itemString);
                    }
                }                

                // Cria o requestResult com os valores
                result = new RequestResult(strList);
                // Null items are skipped, so when the string list contains nulls the indexes no
                // longer line up with the strings.
                result.Index = subList;
            }
            else
                // Se não foi possível converter a resposta em String, retorna mensagem de erro
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            return result;
        }

        /// <summary>
        /// Cria e envia a mensagem com o MessageType informado
        /// </summary>
        /// <param name="index">Chave do array de mensagens</param>
        /// <param name="idparam">Propriedade do contexto</param>
        /// <param name="dt">Adress do target</param>
        /// <returns>Resultado da operação</returns>
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            // Monta a mensagem
            AdaptorMessage ac = AdaptorMessage.create(adaptor);
            ac.Key = keyArray[index];
            ac.setType(AdaptorMessage.GET);
            if (containsIndex)
            {
                // The row index is added only when the caller asked for it; otherwise the whole
                // column is read.
                ac.addIndex(hrDeviceIndex);
            }
            ac.setParameter(idparam);

            // Executa a mensagem no Adaptador
            cxDataArray[index] = context.sendMessage(adaptor, dt, ac);

            //Teste se a mensagem foi executada com sucesso
            ErrorObject errObj = context.getError();
            // getError reports the state of the last sendMessage, so it has to be checked right
            // after the call.
            if (errObj.Error)
            {
                return new ErrorResult(errObj);
            }

            return null;
        }
    }
}
