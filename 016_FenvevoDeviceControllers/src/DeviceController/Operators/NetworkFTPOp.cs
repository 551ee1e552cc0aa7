using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Operador para configuração do cliente FTP.
    /// </summary>
    public class NetworkFTPOp : OperatorImpl
    {
        private const String OFF_FTP = "Off";
        private const String ON_FTP = "On";
        private const int VALUE_OFF = 4;
        private const int VALUE_ON = 3;

        private const int INDEX_FTP = 0;

        private String[] keyArray = null;

        private ContextData[] cxDataArray = null;

        private int kmNetworkIndex = 1;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public NetworkFTPOp() 
        {
            propID = 5073;
            keyArray = new String[] { "kmsvFTPcEenable" };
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
        /// GetProperty com modelagem específica; Também faz o tratamento da comunicação SNMP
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

            // Retorna o resultado do método
            errorResult = SendMessage(INDEX_FTP, (Hashtable)idparam, target, null);
            if (errorResult != null)
                return errorResult;
            else
                return ToRequestResult();
        }


        /// <summary>
        /// Adapta o resultado obtido no contexto para um requestResult
        /// </summary>
        /// <returns>RequestResult com o status do FTP</returns>
        private RequestResult ToRequestResult()
        {
            // Resultado da requisição
            RequestResult result;

            // Pega cada contextData retornado dos sendMessage
            ArrayList ftpList = cxDataArray[INDEX_FTP].SubList;

            // Recupera os valores retornados
            String ftpValue = GetFTP();
      
            // Verifica se os valores retornados é desse contexto
            if (ftpValue != null)
            {
                // Cria o requestResult com os valores
                result = new RequestResult(ftpValue);
                // The result carries the raw index list from the reply, not the converted value.
                result.Index = ftpList;
            }
            else
                // Se não foi possível converter a resposta em String, retorna mensagem de erro
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            return result;
        }

        /// <summary>
        /// Retorna o status do FTP através dos valores retornados do dispositivo
        /// </summary>
        /// <returns>Se o FTP está ligado ou desligado</returns>
        private String GetFTP()
        {
            // Only the first integer in the reply is looked at; any value other than 3 or 4
            // becomes an unexpected response error.
            int ftpValue = cxDataArray[INDEX_FTP].getIntegerAt(0);
            if (VALUE_ON.Equals(ftpValue))
            {
                return ON_FTP;
            }
            else if (VALUE_OFF.Equals(ftpValue))
            {
                return OFF_FTP;
            }

            return null;
        }


        /// <summary>
        /// SetProperty com modelagem específica
        /// </summary>
        /// <param name="idparam">Chave para a tabela de propriedades</param>
        /// <param name="value">Valor a ser adicionado</param>
        /// <returns>RequestResult com o sentido de ERROR/OK, com erro ou valor caso GET</returns>
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            // Verifica se a propriedade é válida
            if (!IsValid())
                return null;
             
            // Verifica se a propriedade permite escrita
            if (!isWritable)
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
          
            // Operadores são tratados como somente string por enquanto
            if (!(value is String))
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            // Converte o valor da Variavel ou se não conseguir retorna erro
            value = SetFTP((String)value);
            // Anything except exactly "On" or "Off" (case-sensitive) is refused before a message
            // is sent.
            if (value == null)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }
            
            // Inicializa o número de contextos
            cxDataArray = new ContextData[keyArray.Length];

            // Resultado da requisição
            RequestResult errorResult = null;

            // Retorna o resultado do método
            errorResult = SendMessage(INDEX_FTP, (Hashtable)idparam, target, value);
            if (errorResult != null)
                return errorResult;
            else
                return ToRequestResult();
           }

        /// <summary>
        /// Converte o status do FTP para o valor do dispositivo
        /// </summary>
        /// <param name="value">String da interface</param>
        /// <returns>Valor para o dispositivo</returns>
        private int? SetFTP(String value)
        {
            if (ON_FTP.Equals(value))
                return VALUE_ON;
            else if (OFF_FTP.Equals(value))
                return VALUE_OFF;
            else 
                return null;
        }

        /// <summary>
        /// Prepara a mensagem a ser enviada com base em variáveis do contexto
        /// </summary>
        /// <param name="index">Índice do array de mensagens</param>
        /// <param name="idparam">Hashtable com parametros do dispositivo</param>
        /// <param name="dt">Target</param>
        /// <param name="value">Valor para setar</param>
        /// <returns>Resultado da operação</returns>
        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, object value)
        {
            AdaptorMessage ac = AdaptorMessage.create(adaptor);
            ac.Key = keyArray[index];

            // A null value means a read (type 1); otherwise it is a write (type 2) to row 1 with
            // that value.
            if (value == null)
            {
                ac.setType(AdaptorMessage.GET);
                ac.setParameter(idparam);
            }
            else
            {
                ac.setType(AdaptorMessage.SET);
                // Writes always target row 1, while reads take whatever rows the parameters
                // select.
                ac.addIndex(kmNetworkIndex);
                ac.setParameter(idparam);
                ac.Value = value;
            }

            // Executa a mensagem no Adaptador
            cxDataArray[index] = context.sendMessage(adaptor, dt, ac);

            //Teste se a mensagem foi executada com sucesso
            ErrorObject errObj = context.getError();
            if (errObj.Error)
            {
                return new ErrorResult(errObj);
            }

            return null;
        }
    }
}
