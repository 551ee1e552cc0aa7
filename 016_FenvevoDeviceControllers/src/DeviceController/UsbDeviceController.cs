using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using Fenvevo.Device.Controllers.DeviceController.UsbResultParsers;
using Fenvevo.Device.Controllers.DeviceController.LocalDeviceAgent;

using log4net;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Net;

#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.DeviceController
{
   	internal class UsbDeviceController : IDeviceController
	{
        /// <summary>
        /// Appended directly to the assembly directory, so the leading separator is required.
        /// </summary>
        private const string USB_PROPERTY_MAP_FILE_PATH = "\\Conf\\usbproperty-map.xml";
        /// <summary>
        /// The trailing dot lets a parser name from the map file be appended to form a full type
        /// name, e.g. "X" becomes "...UsbResultParsers.X".
        /// </summary>
        private const string USB_PARSER_NAMESPACE = "Fenvevo.Device.Controllers.DeviceController.UsbResultParsers.";

        /// <summary>
        /// URL(環境依存の数値を除く)
        /// </summary>
        private const string SERVICE_URL = "http://ipAddress:9000/Jalrovik/LDA";

        /// <summary>
        /// ロガー
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// モデル名
        /// </summary>
        private string modelName;

        /// <summary>
        /// プロパティIDとパーサーの対
        /// </summary>
        private Dictionary<int, IUsbResultParser> properties;

        /// <summary>
        /// アダプタパラメータ
        /// </summary>
        private AdaptorParams adaptorParams;

        /// <summary>
        /// デバイスID
        /// </summary>
        private string diveceID;


		/// <summary>
		/// With null adaptorParams, diveceID stays null. LoadUsbPropertyMap throws
		/// DeviceControllerException when the map file is missing or malformed, so construction
		/// fails.
		/// </summary>
		internal UsbDeviceController(string modelName, AdaptorParams adaptorParams)
		{
			this.modelName = modelName;
            this.adaptorParams = adaptorParams;
            this.properties = new Dictionary<int, IUsbResultParser>();
            if (adaptorParams != null)
            {
                this.diveceID = adaptorParams.AdaptorSoapParams.SerialNumber;
            }
			LoadUsbPropertyMap();
		}


        /// <summary>
        /// Properties 5041 and 5012 are answered without contacting the device; 5012 reads
        /// adaptorParams, so it needs non-null parameters. additionalParams is not used.
        /// </summary>
        public object GetProperty(int propId, System.Collections.Hashtable additionalParams)
		{
            if (propId == 5041)
            {
                return new RequestResult("Jalrovik");
            }
            else if (propId == 5012)
            {
                return new RequestResult(adaptorParams.AdaptorSoapParams.SerialNumber);
            }

            if (!properties.ContainsKey(propId))
            {
                return this.createErrorResult(Operator_Fields.OP_NOT_SUPPORTED, "Not supported");
            }

            string model = this.modelName;
            // Only the text after the first colon is used for the model lookup, e.g.
            // "LOCALUSBDEVICE:ABC" becomes "ABC".
            if (model.StartsWith("LOCALUSBDEVICE:"))
            {
                model = model.Substring(model.IndexOf(':') + 1);
            }

            ModelHandler modelHandler = ModelHandler.getModelHandler();
            if (modelHandler != null)
            {
                string mod = modelHandler.getLogicAttribute(propId, model);
                if (mod != null)
                {
                    // Only the exact value "na" stops the request; a null or any other attribute
                    // value lets it go ahead.
                    if (mod == "na") return this.createErrorResult(Operator_Fields.OP_NOT_SUPPORTED, "Not supported");
                }
            }

			try
			{

                LDAService service = new LDAService();
                service.Url = this.GetServiceUrl(service.Url);
                service.Timeout = adaptorParams.AdaptorSoapParams.SoapTimeout;
                string result = service.GetProperty(this.diveceID, propId, true, null);

                int error = 0;
                bool isError = false;
                // Success is judged by the error code alone: 0 means the reply is parsed, and
                // isError is not consulted.
                service.GetLastError(this.diveceID, out error, out isError);
                if (error == 0)
                {
                    RequestResult ret = properties[propId].Parse(result);

                    // エラー検出
                    if (isResultContainsError(ret.StringValue))
                    {
                        // Thrown inside the try, so the catch below turns an "ERROR: " reply into
                        // OP_UNEXPECTED_RESPONSE.
                        throw new ArgumentException("Error in response detected: " + ret.StringValue);
                    }

                    if (propId == 5004)
                    {
                        // The prefix is put back on the model name reply, e.g. "ABC" becomes
                        // "LOCALUSBDEVICE:ABC", matching the prefix stripped from modelName above.
                        return new RequestResult("LOCALUSBDEVICE:" + ret.StringValue);
                    }
                    else
                    {
                        return ret;
                    }
                }
                else
                {
                    // These two codes raise a timeout exception, while any other non-zero code
                    // gives the parser's not-supported result. Because this throw is inside the
                    // try, the catch below also turns the timeout into OP_UNEXPECTED_RESPONSE.
                    if (error == 3145732 || error == 2097174)
                    {
                        throw new DeviceControllerTimeoutException();
                    }
                    return properties[propId].GenerateNotSupportedResult();
                }
			}
            catch (Exception ex)
			{
                log.Debug("UsbDeviceController.GetProperty() CAUGHT EXCEPTION: ", ex);
                // Every failure ends here, including a null parser left in the map by CreateParser
                // and exceptions thrown by a parser.
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
		}

		/// <summary>
		/// 結果にエラーが含まれているかどうか調べる。
		/// </summary>
		/// <param name="message">取得結果情報</param>
		/// <returns>含まれている（true）／含まれていない（false）</returns>
		private bool isResultContainsError(string message)
		{
			// A null message counts as no error; only a reply that starts exactly with "ERROR: "
			// (with its space) is an error.
			return (message != null && message.StartsWith("ERROR: "));
		}


        /// <summary>
        /// HttpのRfUではない場合用
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>エラー内容</returns>
        protected virtual RequestResult createErrorResult(int errorCode, string message)
        {
            // Wraps the code in a new ErrorObject and a fresh ErrorResult, then lets the
            // three-argument overload choose the final code.
            ErrorResult res = new ErrorResult();
            ErrorObject obj = new ErrorObject(errorCode);
            return this.createErrorResult(res, obj, message);
        }


        /// <summary>
        /// HttpのRfUではない場合用
        /// </summary>
        /// <param name="res">エラー結果</param>
        /// <param name="errObj">エラーオブジェクト</param>
        /// <returns>エラー内容</returns>
        protected virtual RequestResult createErrorResult(RequestResult res, ErrorObject errObj)
        {
            // The empty message keeps the ErrorString chosen by the type mapping.
            return this.createErrorResult(res, errObj, string.Empty);
        }


        /// <summary>
        /// HttpのRfUではない場合用
		/// 内部で作成されたエラーオブジェクトが存在した場合を考慮して、
        /// アダプタから返却されたエラーの場合のみエラーコードを更新する。
        /// </summary>
        /// <param name="res">エラー結果</param>
        /// <param name="errObj">エラーオブジェクト</param>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>エラー内容</returns>
        protected virtual RequestResult createErrorResult(RequestResult res, ErrorObject errObj, string message)
        {
            // Type 2 becomes 8002, type 4 becomes 8003 and type 8 becomes 8004. For any other
            // type, a positive code already on res is kept and errObj is attached as the value;
            // otherwise the code becomes 8001.
            int retrievedError = 0;

            retrievedError = res.getError();

            int type = errObj.getType();
            switch(type)
            {
                case 2:
                    {
                        res.setError(8002);
                        res.ErrorString = "Not supported";
                    }
                    break;
                case 4:
                    {
                        res.setError(8003);
                        res.ErrorString = "Invalid parameter";
                    }
                    break;
                case 8:
                    {
                        res.setError(8004);
                        res.ErrorString = "Authentication failed";
                    }
                    break;
                default:
                    {
                        if (retrievedError > 0)
                        {
                            res.setError(retrievedError);
                            res.setValue(errObj);
                        }
                        else
                        {
                            res.setError(8001);
                            res.ErrorString = "UNEXPECTED_RESPONSE";
                        }
                    }
                    break;
            }

            // A non-empty message replaces the ErrorString chosen above.
            if (!string.Empty.Equals(message))
            {
                res.ErrorString = message;
            }

            return res;
        }


        /// <summary>
        /// Writes are never supported by this controller, whatever the property or value.
        /// </summary>
        public object SetProperty(int propID, object val, System.Collections.Hashtable additionalParams)
		{
			return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
		}


        ////////////////////////////////////////////////////////////


        public object GetProperty(int propID)
        {
            return GetProperty(propID, null);
        }

        public object SetProperty(int propID, object val)
        {
            return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
        }

        public void ClearCache()
        {
        }

        public List<Object> SetProperties(Dictionary<int, object> props)
        {
            return SetProperties(props, null);
        }

        /// <summary>
        /// Always returns an empty list: no write is attempted and no per-property result is given.
        /// </summary>
        public List<Object> SetProperties(Dictionary<int, object> props, Dictionary<int, Hashtable> additionalParams)
        {
            return new List<Object>() ;
        }

        public void WakeUp()
        {
        }


        /// <summary>
        /// Controller factory
        /// </summary>
        /// <param name="modelName">Model name of the target device</param>
        /// <param name="adaptorParams">Adaptor parameters</param>
        /// <returns>UsbDeviceController instance</returns>
        internal static UsbDeviceController GetController(string modelName, AdaptorParams adaptorParams)
        {
            // A null parameter set gives no controller, so callers of the factory must handle
            // null.
            if (adaptorParams != null)
            {
                return new UsbDeviceController(modelName, adaptorParams);
            }
            return null;
        }

        /// <summary>
        /// Runs only when a TCP address is set. The address replaces the fixed host literal in
        /// basicUrl; a URL without that literal comes back unchanged. An address that parses as
        /// IPv6 loses any "%scope" suffix and is wrapped in brackets so it can stand in front of
        /// ":port". IPv4 addresses and strings that do not parse are inserted as they are.
        /// </summary>
        private string GetServiceUrl(string basicUrl)
        {
            if (adaptorParams != null
                && !string.IsNullOrEmpty(adaptorParams.AdaptorTcpParams.Address))
            {
                string ip = adaptorParams.AdaptorTcpParams.Address;

                // IpAddress.TryParse function dose not accept IP+Scope pairs so Scope is removed
                IPAddress testAddress;
                if (IPAddress.TryParse(ip, out testAddress))
                {
                    // [IPv6address]:port
                    if (System.Net.Sockets.AddressFamily.InterNetworkV6 == testAddress.AddressFamily)
                    {
                        int scopeIndex = ip.IndexOf("%");
                        if (scopeIndex >= 0)
                        {
                            ip = ip.Substring(0, scopeIndex);
                        }
                        ip = "[" + ip + "]";
                    }
                }
                basicUrl = basicUrl.Replace("10.10.50.25", ip);
            }

            return basicUrl;
        }


        /// <summary>
        /// プロパティIDとパーサーのマップを読み込む。
        /// </summary>
        private void LoadUsbPropertyMap()
        {
            log.Debug("UsbDeviceController.LoadUsbPropertyMap() started");

            // The map is read from the directory of the executing assembly, not from the working
            // directory.
            string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + USB_PROPERTY_MAP_FILE_PATH;
            FileInfo file = new FileInfo(filePath);
            if (!file.Exists)
            {
                string msg = "UsbDeviceController:LoadUsbPropertyMap(): Can't load usbproperty-map.xml from " + file.FullName;
                log.Debug(msg);
                throw new DeviceControllerException(msg);
            }

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(file.FullName);
                // A file without a usbproperty-map root leaves the map empty, so every property
                // except 5041 and 5012 becomes unsupported.
                XmlNode rootNode = doc.SelectSingleNode("usbproperty-map");
                if (rootNode == null)
                {
                    return;
                }

                XmlNodeList itemList = rootNode.ChildNodes;
                if (itemList == null)
                {
                    return;
                }

                for (int i = 0; i < itemList.Count; i++)
                {
                    // Every child node needs id and parser attributes. A missing attribute, a
                    // non-numeric id, or a child without attributes such as an XML comment throws,
                    // and the catch rethrows it as DeviceControllerException. A repeated id
                    // overwrites the earlier entry.
                    int propId = int.Parse(itemList[i].Attributes.GetNamedItem("id").Value);
                    String parser = itemList[i].Attributes.GetNamedItem("parser").Value;
                    // A null parser is stored as well; requests for that id then fail in
                    // GetProperty and return OP_UNEXPECTED_RESPONSE.
                    properties[propId] = CreateParser(parser);
                }
            }
            catch (Exception ex)
            {
                string msg = "UsbDeviceController:LoadUsbPropertyMap(): Can't load usbproperty-map.xml from " + file.FullName;
                log.Debug(msg, ex);
                throw new DeviceControllerException(msg, ex);
            }
        }

        /// <summary>
        /// Looks the type up only in the executing assembly. An unknown name is logged and gives
        /// null, and so does a type that does not implement IUsbResultParser, through the "as"
        /// cast. A type without a public parameterless constructor throws, and LoadUsbPropertyMap
        /// catches that.
        /// </summary>
        private IUsbResultParser CreateParser(string parserName)
        {
            string fullTypeName = USB_PARSER_NAMESPACE + parserName;
            Type type = Assembly.GetExecutingAssembly().GetType(fullTypeName);
            if (type == null)
            {
                log.ErrorFormat("GetParser(): Can't find parser type {0}.", fullTypeName);
                return null;
            }
            return Activator.CreateInstance(type) as IUsbResultParser;
        }
	}

}

#pragma warning restore 1591
