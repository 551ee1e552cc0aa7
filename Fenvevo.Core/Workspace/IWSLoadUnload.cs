namespace Fenvevo.Core.Workspace
{
	/// <summary>Told when a workspace has been loaded and before it is unloaded.</summary>
	public interface IWSLoadUnload
	{
		void OnLoaded();
		void OnUnload();
	}
}
