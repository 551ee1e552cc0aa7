using System;

namespace Fenvevo.Core.Security.Protection
{
	/// <summary>
	/// Thrown when protected text or data cannot be read back.
	/// </summary>
	public class ProtectionException : Exception
	{
		public ProtectionException(string message) : base(message) { }
		public ProtectionException(string message, Exception inner) : base(message, inner) { }
	}
}
