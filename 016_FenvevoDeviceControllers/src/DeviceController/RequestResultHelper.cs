using System.Collections.Generic;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// \brief RequestResult class helper for easier use.
    /// </summary>
    public sealed class RequestResultHelper
    {
        /// <summary>
        /// Parses integer from RequestResult object
        /// </summary>
        /// <param name="requestResult">Parsed from:</param>
        /// <returns>Value from RequestResult</returns>
        public static int GetInteger(RequestResult requestResult)
        {            
            // Unlike GetString, this does not check IsSuccess, so a failed result still returns
            // its IntegerValue.
            return requestResult.IntegerValue;
        }

        /// <summary>
        /// Parses string from RequestResult object
        /// </summary>
        /// <param name="requestResult">Parsed from:</param>
        /// <returns>Value from RequestResult</returns>
        public static string GetString(RequestResult requestResult)
        {
            string retValue = null;
            // Returns null for a failed result, even if StringValue is set.
            if (requestResult.IsSuccess())
            {
                retValue = requestResult.StringValue;
            }
            return retValue;
        }

        /// <summary>
        /// Parses vector from RequestResult object
        /// </summary>
        /// <param name="requestResult">Parsed from:</param>
        /// <returns>Value from RequestResult</returns>
        public static List<string> GetVector(RequestResult requestResult)
        {
            List<string> retvalue = null;
            if (requestResult.VectorValue != null)
            {
                // Every element must be a string, otherwise Cast throws InvalidCastException when
                // the list is built.
                retvalue = new List<string>(requestResult.VectorValue.Cast<string>());
            }
            
            return retvalue;
        }
    }
}
