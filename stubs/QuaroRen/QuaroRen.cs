// Stand-in for the QuaroRen 3D device-picture engine (a renderer, not rebuilt): it holds no native
// resources, so there is nothing for CleanUp to release.
namespace Fenvevo.Device.Applications.QuaroRen
{
	public class QuaroRen
	{
		/// <summary>Releases the engine's resources when the plug-in stops.</summary>
		public static void CleanUp()
		{
		}
	}
}
