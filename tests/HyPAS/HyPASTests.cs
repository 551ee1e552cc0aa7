using Xunit;

namespace Fenvevo.Tests.HyPAS
{
	/// <summary>039's HyPAS window and 022's controller on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class HyPASTests
	{
		[Fact]
		public void WindowListsTheStandInsApplications()
		{
			var rows = HyPASProgram.Run(p => p.Rows());
			Assert.Contains(rows, r => r.StartsWith("HS0001|Stand-in Scan|1.00|"));
		}
	}
}
