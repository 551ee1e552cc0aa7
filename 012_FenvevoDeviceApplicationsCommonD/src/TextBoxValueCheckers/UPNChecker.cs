/*
 * Validates a text box value as a user principal name, accepting empty input and otherwise
 * matching the lowercased text against a fixed pattern.
 */
using System;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
	/// <summary>
	/// Checks upn address.
	/// </summary>
	public class UPNChecker : TextBoxValueChecker
	{
		/// <summary>
		/// See base.
		/// </summary>
		public override string ValueDescription
		{
			get
			{
				return LocalizeManager.GetLocalized("message_incorrect_upn_format");
			}
		}

		/// <summary>
		/// See base.
		/// </summary>
		public override bool CheckValue(string s)
		{
			if (s.Length > 0)
			{
				return patternUPNRegEx.Match(s.ToLower()).Success;
			}
			else
				return true;
		}

		/// <summary>
		/// Both character classes skip '@', so at most one '@' can appear, and the local part also
		/// excludes line feed.
		/// </summary>
		private static readonly string patternUPN =
			"^[\\u0001-\\u0009\\u000B-\\u003F\\u0041-\\u07FF]{1,64}(@[\\x20-\\x3F\\x41-\\x7E]{0,256}){0,1}$";
		private static Regex patternUPNRegEx = new Regex(patternUPN);
	}
}
