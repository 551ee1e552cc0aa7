using System;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Checks hostname
	/// </summary>
	public class HostNameValchecker:TextBoxValueChecker
	{
		/**
		 * Alternative message to display instead of the default one.
		 */
		private string alternativeMessage=null;
		/// <summary>
		/// Constructor
		/// </summary>
		public HostNameValchecker()
			:base()
		{}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="alternativeMessage">alternative message to display</param>
		public HostNameValchecker(string alternativeMessage):base()
		{
			this.alternativeMessage = alternativeMessage;
		}
		/// <summary>
		/// Alternative message to display instead of the default one.
		/// </summary>
		public string AlternativeMessage
		{
			get
			{
				return alternativeMessage;
			}
			set
			{
				alternativeMessage = value;
			}
		}

		/// <summary>
		/// Each label starts with a letter and ends with a letter or digit, with hyphens only
		/// inside; there are no length limits. "my-host.lan" passes; "1host", "host-" and "a..b"
		/// fail.
		/// </summary>
		private static readonly Regex patternA19 =
			new Regex("^(([a-zA-Z]|[a-zA-Z][a-zA-Z0-9\\-]*[a-zA-Z0-9])\\.)*"
				+ "([A-Za-z]|[A-Za-z][A-Za-z0-9\\-]*[A-Za-z0-9])$");

		/// <summary>
		/// Gets value description.
		/// </summary>
		public override string ValueDescription
		{
			get
			{
				if (AlternativeMessage != null)
					return AlternativeMessage;
				else
					return LocalizeManager.GetLocalized("hostnameerror");
			}
		}

		/// <summary>
		/// Checks end result.
		/// </summary>
		/// <param name="s">value</param>
		/// <returns>correctness of value</returns>
		public override bool CheckValue(string s)
		{
			if (s != null && s.Length > 0)
			{
				// Surrounding spaces are dropped, so a blank-only value reaches the regex empty
				// and fails.
				s = s.Trim();
				return patternA19.Match(s).Success;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Checks intermediate result, when writing in the control
		/// </summary>
		/// <param name="s">intermediate value</param>
		/// <returns>correctness of intermediate value</returns>
		public override bool CheckIntermediateValue(string s)
		{
			// Any partial text is accepted while typing; only CheckValue rejects.
			return true;
		}
	}
}
