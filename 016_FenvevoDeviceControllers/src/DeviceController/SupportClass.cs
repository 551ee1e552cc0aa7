using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Helpers of the model tables' readers.
    /// </summary>
    public class SupportClass
    {
        /// <summary>
        /// Splits a text at any of the delimiter characters, skipping empty tokens.
        /// </summary>
        public class Tokenizer
        {
            private readonly Queue<string> tokens;

            public Tokenizer(string source, string delimiters)
            {
                tokens = new Queue<string>((source ?? string.Empty).Split(delimiters.ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            }

            /// <summary>The tokens not yet taken.</summary>
            public int Count
            {
                get { return tokens.Count; }
            }

            public bool HasMoreTokens()
            {
                return tokens.Count > 0;
            }

            public string NextToken()
            {
                return tokens.Dequeue();
            }
        }

        /// <summary>Writes an exception's stack trace to the stream.</summary>
        public static void WriteStackTrace(Exception throwable, System.IO.TextWriter stream)
        {
            stream.Write(throwable.StackTrace);
            stream.Flush();
        }

        /// <summary>The bytes of a signed byte array, unchanged.</summary>
        public static byte[] ToByteArray(sbyte[] sbyteArray)
        {
            if (sbyteArray == null)
            {
                return null;
            }
            byte[] bytes = new byte[sbyteArray.Length];
            Buffer.BlockCopy(sbyteArray, 0, bytes, 0, sbyteArray.Length);
            return bytes;
        }

        /// <summary>Each byte as one character (0-255).</summary>
        public static char[] ToCharArray(byte[] byteArray)
        {
            char[] chars = new char[byteArray.Length];
            for (int i = 0; i < byteArray.Length; i++)
            {
                chars[i] = (char)byteArray[i];
            }
            return chars;
        }

        /// <summary>A collection as text for the logs: its items in order, "[a, b]"; null gives "null".</summary>
        public static string CollectionToString(System.Collections.IEnumerable collection)
        {
            if (collection == null)
            {
                return "null";
            }
            List<string> items = new List<string>();
            foreach (object item in collection)
            {
                items.Add(item == null ? "null" : item.ToString());
            }
            return "[" + string.Join(", ", items.ToArray()) + "]";
        }
    }
}
