/*
 * Builds an IPP request in binary form and posts it over HTTPS. Each IppTagMsg writes one
 * name/value attribute, and IppMessage collects these through addTag. WriteIppMessage lays out the
 * header, the attributes and then the raw document bytes. SendData opens the request, streams the
 * message into its body and closes the response without reading it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Fenvevo.Device.Applications.TcpSendData
{
	public class IppTagMsg
	{
		IppTag tag;
		string name = "";
		string value = "";

		public IppTagMsg(IppTag tag, string name, string value)
		{
			this.tag = tag;
			this.name = name;
			this.value = value;
		}

		/// <summary>
		/// Writes the value tag, then a two-byte big-endian length and the UTF-8 name, then a
		/// length and the UTF-8 value. The high byte of each length is always zero.
		/// </summary>
		public void WriteBytes(Stream ms)
		{
			ms.WriteByte((byte)tag);
			byte[] work = Encoding.UTF8.GetBytes(name);
			ms.WriteByte(0);
			ms.WriteByte((byte)work.Length);
			ms.Write(work, 0, work.Length);
			work = Encoding.UTF8.GetBytes(value);
			ms.WriteByte(0);
			ms.WriteByte((byte)work.Length);
			ms.Write(work, 0, work.Length);
		}

	}

	public enum IppOperation { GetPrinterAttributes = 0x0b, PrintJob = 0x02 }
	public enum IppTag { CharacterSet = 0x47, uri = 0x45, NameWithoutLanguage = 0x42, 
		Keyword = 0x44, NaturalLanguage = 0x48 }

	public class IppMessage
	{
		private byte majorVer = 0x01;
		private byte minorVer = 0x00;
		private IppOperation operation = IppOperation.GetPrinterAttributes;
		private byte[] data = null;

		System.Collections.Generic.List<IppTagMsg> tags = new System.Collections.Generic.List<IppTagMsg>();

		public IppMessage(IppOperation operation, byte[] data)
		{
			this.operation = operation;
			this.data = data;
		}

		public void addTag(IppTagMsg tag)
		{
			tags.Add(tag);
		}
		/// <summary>
		/// Writes version 1.0, a two-byte operation id and request id 1. Next comes 0x01, which
		/// opens the operation attributes, followed by the tags. Then 0x02 and 0x03 open the job
		/// attributes and end the attribute list, and the document data follows directly.
		/// </summary>
		public void WriteIppMessage(Stream str)
		{
			str.WriteByte(majorVer);
			str.WriteByte(minorVer);
			str.WriteByte(0x00);
			str.WriteByte((byte)operation);
			str.WriteByte(0x00);
			str.WriteByte(0x00);
			str.WriteByte(0x00);
			str.WriteByte(0x01);
			str.WriteByte(0x01);
			foreach (IppTagMsg tag in tags)
				tag.WriteBytes(str);
			str.WriteByte(0x02);
			str.WriteByte(0x03);
			str.Write(data, 0, data.Length);
		}

		public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			return true; // Always accept
		}

		public void SendData(string host, string url)
		{
			HttpWebRequest request;
			IPAddress address;
			if (IPAddress.TryParse(host, out address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
				request = (HttpWebRequest)WebRequest.Create(new System.Uri("https://[" + host.Replace("%" + address.ScopeId, "") + "]" + url));
			else
				request = (HttpWebRequest)WebRequest.Create(new System.Uri("https://" + host + url));
			request.ContentType = "application/ipp";
			request.Method = "POST";
			// The callback returns true for every certificate and any policy error.
			request.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);

			Stream dataStream = request.GetRequestStream();
			WriteIppMessage(dataStream);
			dataStream.Close();
			HttpWebResponse response = (HttpWebResponse)request.GetResponse();
			response.Close();
		}
	}
}
