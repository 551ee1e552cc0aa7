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
    }
}
