namespace Fenvevo.Core.Launcher
{
	/// <summary>How a launcher runs: as a command without a window, or with its own window.</summary>
	public enum OperationType
	{
		Command,
		GUI,
		/// <summary>Not chosen yet (038's launcher starts with it).</summary>
		OTUndef
	}
}
