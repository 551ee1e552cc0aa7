namespace Fenvevo.Device.Controllers.DocumentBoxController {
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/job/stored_data_operation")]
	public class prepare_downloading_dataRequest {
		
		private DOWNLOAD_BOX_IDENTIFICATION_INFORMATION_ENTRY identification_informationField;
		
		private string file_nameField;
		
		private FILE_TYPE typeField;
		
		private COLOR_SELECTION_TYPE color_selectionField;
		
		private FILE_SEPARATION_TYPE file_separationField;
		
		/// <remarks/>
		public DOWNLOAD_BOX_IDENTIFICATION_INFORMATION_ENTRY identification_information {
			get {
				return this.identification_informationField;
			}
			set {
				this.identification_informationField = value;
			}
		}
		
		/// <remarks/>
		public string file_name{
			get {
				return this.file_nameField;
			}
			set {
				this.file_nameField = value;
			}
		}
		
		/// <remarks/>
		public FILE_TYPE type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		/// <remarks/>
		public COLOR_SELECTION_TYPE color_selection {
			get {
				return this.color_selectionField;
			}
			set {
				this.color_selectionField = value;
			}
		}
		
		/// <remarks/>
		public FILE_SEPARATION_TYPE file_separation {
			get {
				return this.file_separationField;
			}
			set {
				this.file_separationField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/job/stored_data_operation")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class prepare_downloading_dataResponse {
		
		private RESULT_CODE_TYPE resultField;
		
		private int operation_idField;
		
		/// <remarks/>
		public RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		/// <remarks/>
		public int operation_id {
			get {
				return this.operation_idField;
			}
			set {
				this.operation_idField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/job/stored_data_operation")]
	public class start_downloading_dataRequest {
		
		private int operation_idField;
		
		/// <remarks/>
		public int operation_id {
			get {
				return this.operation_idField;
			}
			set {
				this.operation_idField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/job/stored_data_operation")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class start_downloading_dataResponse {
		
		private RESULT_CODE_TYPE resultField;
		
		private BINARY_FILE_ENTRY dataField;
		
		/// <remarks/>
		public RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		/// <remarks/>
		public BINARY_FILE_ENTRY data {
			get {
				return this.dataField;
			}
			set {
				this.dataField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/job/stored_data_operation")]
	public class cancel_downloading_dataRequest {
		
		private int operation_idField;
		
		/// <remarks/>
		public int operation_id {
			get {
				return this.operation_idField;
			}
			set {
				this.operation_idField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/job/stored_data_operation")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class cancel_downloading_dataResponse {
		
		private RESULT_CODE_TYPE resultField;
		
		/// <remarks/>
		public RESULT_CODE_TYPE result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
	}
    class SimpleHttpFileReader
    {
        static string CONTENT_LENGTH = "Content-Length:";

        public System.IO.Stream downloadFile(string host, string path)
        {
            System.IO.MemoryStream socketStream = new System.IO.MemoryStream();
            System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                System.Net.Sockets.SocketType.Stream,
                System.Net.Sockets.ProtocolType.Tcp);

            // BEGIN CHECK TIMEOUT CODE
            socket.Connect(host, 80);
            socket.ReceiveTimeout = 30000; /* 30000 milliseconds = 30 seconds */
            // END CHECK TIMEOUT CODE

            if (socket.Connected)
            {
                string request = "";
                request = request + "GET " + path + " HTTP/1.1\r\n";
                request = request + "Accept: */*\r\n";
                request = request + "Host: " + host + "\r\n";
                request = request + "Connection: Keep-Alive\r\n\r\n";
                byte[] httpReqBytes = System.Text.Encoding.UTF8.GetBytes(request);

                socket.Send(httpReqBytes);
                int readLength;
                int total = -1;
                int dataSoFar = 0;
                bool ranHeaderCode = false;
                byte[] readBytes = new byte[100000];
                System.IO.MemoryStream headerStream = new System.IO.MemoryStream();
                while ((readLength = socket.Receive(readBytes)) != 0)
                {
                    int startOfPayload = 0;
                    byte[] data = readBytes;
                    if (!ranHeaderCode)
                    {
                        headerStream.Write(readBytes, 0, readLength);
                        byte[] headerBytes = headerStream.ToArray();
                        string result = System.Text.Encoding.UTF8.GetString(headerBytes, 0, headerBytes.Length);

                        if (result.IndexOf("\r\n\r\n") != -1)
                        {
                            data = headerBytes;
                            startOfPayload = result.IndexOf("\r\n\r\n") + 4;
                            readLength = headerBytes.Length - startOfPayload;


                            /* Parse Content-Length header */
                            int contentLengthIndexStart = result.IndexOf(CONTENT_LENGTH, System.StringComparison.OrdinalIgnoreCase);
                            if (contentLengthIndexStart != -1)
                            {
                                int contentLengthIndexEnd = result.IndexOf("\r\n", contentLengthIndexStart);
                                string contentLengthString = result.Substring(contentLengthIndexStart + CONTENT_LENGTH.Length, contentLengthIndexEnd - contentLengthIndexStart - CONTENT_LENGTH.Length);
                                total = int.Parse(contentLengthString);
                            }


                            ranHeaderCode = true;
                        }
                        else
                            continue;
                    }


                    socketStream.Write(data, startOfPayload, readLength);
                    dataSoFar += readLength;
                    if (total == dataSoFar)
                        break;
                }

                socket.Close();
            }

            socketStream.Position = 0;

            return socketStream;

        }
    }

}
