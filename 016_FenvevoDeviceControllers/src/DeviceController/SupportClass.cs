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
