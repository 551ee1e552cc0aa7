using System.IO;
using System.Resources;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Localization;
using Xunit;

namespace Fenvevo.Tests.Desktop
{
	public class PropertiesTests
	{
		[Fact]
		public void PropertiesKeepTypedAndNestedValuesInTheirFile()
		{
			string file = Path.GetTempFileName();
			var p = new Properties();
			p.Set("count", 42);
			p.Set("flag", true);
			var child = new Properties();
			child["Name"] = "View 1";
			p.Set("QV0", child);
			p.Save(file);

			Properties back = Properties.Load(file);
			Assert.Equal(42, back.Get("count", 0));
			Assert.True(back.Get("flag", false));
			Assert.Equal("View 1", back.Get<Properties>("QV0", null)["Name"]);
			Assert.Equal(7, back.Get("missing", 7));
			Assert.Equal(5, back.Get("QV0", 5));
			Assert.Null(Properties.Load(file + ".none"));
		}

		[Fact]
		public void ResourceServiceFindsTheKeyInARegisteredManager()
		{
			ResourceService.RegisterNeutralStrings(CommonStringResourceManager.StringResourceManager);
			Assert.Equal("The IP address is not valid.", ResourceService.GetString("param_err_invalid_ip_address"));
			Assert.Equal("no_such_key_here", ResourceService.GetString("no_such_key_here"));
		}
	}
}
