using System;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
	/// <summary>
	/// This is raised every time an invalid file is selected by the user.
	/// The message is set to the localisation key
	/// </summary>
	internal class FileInvalidException : Exception
	{
		/// <summary>
		/// The base message is a localisation key, not display text, so it must be passed through
		/// LocalizeManager before showing it.
		/// </summary>
		public FileInvalidException() : base("msFileInvalid")
		{
		}
	}
}
