/*
 * Accepts a value only if it is in the list given to the constructor; empty input, or an empty
 * list, always passes.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	public class ComboxValueCSVChecker : TextBoxValueChecker
	{
		private readonly List<string> _values = new List<string>();

		public ComboxValueCSVChecker()
		{
		}

		public ComboxValueCSVChecker(List<string> values)
		{
			_values = values;
		}

		public override bool CheckValue(String s)
		{
			if (!String.IsNullOrEmpty(s) && _values.Count > 0)
			{
				// Contains uses default string equality, so the match is exact and case-sensitive.
				if (_values.Contains(s))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return true;
			}
		}
	}
}
