/*
 * Low-level readers for the binary .kv3 layout: little-endian 16- and 32-bit integers,
 * length-prefixed strings, and arrays preceded by a 16-bit element count. Each reads from the
 * stream's current position and advances it, so callers must call them in the exact order in which
 * the fields are stored.
 */
using System;
using System.IO;
using System.Text;

namespace Fenvevo.Device.Applications.Kv3Import
{
	/// <summary>
	/// Simple MFC Doc class which mostly duplicates the functionality of MFC CFile class.
	/// </summary>
	internal class MFCDocDecoder
	{
		/// <summary>
		/// Reads in a word.
		/// </summary>
		/// <param name="fs"></param>
		/// <returns></returns>
		public static int readWord( FileStream fs)
		{
			// Low byte first, so bytes 34 12 give 0x1234; at end of stream ReadByte returns -1, so
			// the result is negative, and the array readers treat that as zero.
			return (fs.ReadByte() + (fs.ReadByte() * 256));
		}

		/// <summary>
		/// Reads in a DWord.
		/// </summary>
		/// <param name="fs"></param>
		/// <returns></returns>
		public static uint readDWord(FileStream fs)
		{
			// Four bytes, low first. The int sum wraps when the high byte is 128 or more, and the
			// cast to uint restores the intended value, so 00 00 00 80 gives 2147483648.
			return (uint)(fs.ReadByte() + (fs.ReadByte() * 256) + (fs.ReadByte() * 65536) + (fs.ReadByte() * 16777216));
		}

		/// <summary>
		/// Reads in a Integer
		/// </summary>
		/// <param name="fs"></param>
		/// <returns></returns>
		public static int readInt(FileStream fs)
		{
			return (int)MFCDocDecoder.readDWord(fs);
		}

		/// <summary>
		/// Reads a string from .KV3 files.
		/// </summary>
		/// <param name="fs">File to be read from.</param>
		/// <returns>Decoded String from the file.</returns>
		public static string readString(FileStream fs)
		{
			int nLen = fs.ReadByte();
			// A length byte of 255 means the real length follows as a word, so FF 2C 01 gives 300;
			// an exhausted stream gives length 0 and an empty string.
			if (nLen == 255)
				nLen = MFCDocDecoder.readWord(fs);			
			if (nLen < 0)
				nLen = 0;
			byte[] bytes = new byte[nLen];
			fs.Read(bytes,0,nLen);
			return Encoding.GetEncoding(0).GetString(bytes);
		}

		/// <summary>
		/// Reads a string array.
		/// </summary>
		/// <param name="fs">File to be read from.</param>
		/// <returns>String Array read from the Source.</returns>
		public static string[] readStringArray(FileStream fs)
		{
			int nStrings = readWord(fs);
			if (nStrings < 0)
				nStrings = 0;
			string[] strArray = new string[nStrings];
			for(int i = 0; i < nStrings; i++)
				strArray[i] = readString(fs);			
			return strArray;
		}

		/// <summary>
		/// Reads an integer array.
		/// </summary>
		/// <param name="fs">File to be read from.</param>
		/// <returns>Integer Array read from the Source.</returns>
		public static int[] readIntArray(FileStream fs)
		{
			int nInts = readWord(fs);
			if (nInts < 0)
				nInts = 0;
			int[] ints = new int[nInts];
			for(int i = 0; i < nInts; i++) 
				ints[i] = readInt(fs);			
			return ints;
		}

	}
}
