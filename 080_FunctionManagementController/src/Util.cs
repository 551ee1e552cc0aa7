/*
 * Builds one-line log text from kit sequences, numbering items from 1, e.g. " 1. [SecurityKit] 2.
 * [IfaxKit]"; an empty sequence yields an empty string.
 */
using System.Collections.Generic;
using System.Text;
using FunctionManagement.Controller.Data;

namespace FunctionManagement.Controller
{
	internal class Util
	{
		public static string GetCollectionString(IEnumerable<OptionKitType> optionalKitTypes)
		{
			uint i = 1;
			var sb = new StringBuilder();

			foreach (var type in optionalKitTypes)
			{
				sb.AppendFormat(" {0}. [{1}]", i++, type);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Item text comes from each object's ToString.
		/// </summary>
		public static string GetCollectionString(IEnumerable<object> optionalKits)
		{
			uint i = 1;
			var sb = new StringBuilder();

			foreach (var kit in optionalKits)
			{
				sb.AppendFormat(" {0}. [{1}]", i++, kit);
			}

			return sb.ToString();
		}
	}
}
