/*
 * Accepts a value that reads true or false after trimming, in any letter case; null or empty text
 * also passes.
 */
using System;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	public class BoolValueChecker : TextBoxValueChecker
	{
		public override bool CheckValue( String s )
		{
			if ( ! String.IsNullOrEmpty( s ) )
			{
				String s2 = s.Trim().ToLower();
				if ( s2 == "true" || s2 == "false" )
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
