namespace Fenvevo.Core.Workspace.ExtensionPoints
{
	/// <summary>Clears the stored data of a feature out of the workspace.</summary>
	public interface IWSClearOut
	{
		string FeatureName { get; set; }
		void ClearOutWSData();
	}
}
