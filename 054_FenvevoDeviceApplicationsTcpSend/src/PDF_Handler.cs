/*
 * Wraps PDF bytes in a PJL job envelope. IsPDF checks either the file extension or the first four
 * bytes. GetEnvelopedData builds one array holding the BuildHeader bytes, then the stream's bytes,
 * then the BuildEndTag exit sequence, sized from the byte counts of both.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Fenvevo.Device.Applications.TcpSendData {
	internal class PDF_Handler {

		private const string PDF_SIGNATURE = "%PDF";

		private static byte[] BuildHeader() {

			StringBuilder sb = new StringBuilder();
			// AppendLine ends each command with Environment.NewLine, so the header's byte count
			// depends on the platform.
			sb.AppendLine("\u001B%-12345X@PJL");		//Universal Exit Language
			sb.AppendLine("@PJL ENTER LANGUAGE=PDF");
			ASCIIEncoding encoding = new ASCIIEncoding();
			return encoding.GetBytes(sb.ToString());

		}

		private static byte[] BuildEndTag() {

			StringBuilder sb = new StringBuilder();
			sb.Append("\u001B%-12345X");
			ASCIIEncoding encoding = new ASCIIEncoding();
			return encoding.GetBytes(sb.ToString());

		}

		private static int GetHeaderByteCount() {

			return BuildHeader().Length;

		}

		private static int GetCloseTagByteCount() {

			return BuildEndTag().Length;

		}

		public static bool IsPDF(string fileName) {
			return Path.GetExtension(fileName).ToLower().Equals(".pdf");
		}

		public static bool IsPDF(byte[] data) {

			string signature = string.Empty;

			try {
				// Data shorter than four bytes throws ArgumentOutOfRangeException here, so the
				// method returns false.
				signature = Encoding.ASCII.GetString(data, 0, 4);
			} catch (IndexOutOfRangeException) {
				return false;
			} catch (ArgumentOutOfRangeException) {
				return false;
			} catch (DecoderFallbackException) {
				return false;
			}

			if (PDF_SIGNATURE.Equals(signature)) {
				return true;
			} else {
				return false;
			}
		}

		private static int GetEnvelopeLength() {
			return GetHeaderByteCount() + GetCloseTagByteCount();
		}

		public static byte[] GetEnvelopedData(Stream stream) {

			int headerByteCount = GetHeaderByteCount();
			// Disposing the reader also closes the caller's stream, and BaseStream.Length needs a
			// seekable stream.
			using (StreamReader sr = new StreamReader(stream)) {
				byte[] inputBytes = new byte[sr.BaseStream.Length + GetEnvelopeLength()];

				BuildHeader().CopyTo(inputBytes, 0);
				int readCount = sr.BaseStream.Read(inputBytes, headerByteCount, (int)sr.BaseStream.Length);

				// The end tag is placed right after the bytes actually read, not at the end of the
				// buffer.
				BuildEndTag().CopyTo(inputBytes, headerByteCount + readCount);

				return inputBytes;
			}
		}
	}
}
