using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests.Desktop
{
	public class TestEvaluator : IConditionEvaluator
	{
		public static bool Valid;

		public bool IsValid(object caller, Condition condition)
		{
			if (!Valid) condition.Action = (ConditionFailedAction)Enum.Parse(typeof(ConditionFailedAction), condition["fail"]);
			return Valid;
		}
	}

	public class Thing
	{
	}

	[Collection("AddInTree")]
	public class AddInTreeTests
	{
		internal static string WriteAddIn(string name, string xml)
		{
			string dir = Path.Combine(Path.GetTempPath(), "fenvevo-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, name);
			File.WriteAllText(file, xml);
			return file;
		}

		[Fact]
		public void PathsBuildTheirCodonsThroughDoozersAndConditions()
		{
			AddInTree.LoadFile(WriteAddIn("900_Test.addin", @"<AddIn name='Test'>
  <Runtime><Import assembly='Fenvevo.Tests'><ConditionEvaluator name='TestCond' class='Fenvevo.Tests.Desktop.TestEvaluator' /></Import></Runtime>
  <Path name='/Test/Items'>
    <Class id='a' class='Fenvevo.Tests.Desktop.Thing' />
    <Condition name='TestCond' fail='Exclude'><String id='b' text='hidden unless valid' /></Condition>
    <MenuItem id='menu' type='Menu' label='M'><MenuItem id='sub' label='S' /></MenuItem>
  </Path>
  <Path name='/Test/Items/Default'><String id='d' text='first' /></Path>
</AddIn>"));
			TestEvaluator.Valid = false;
			ArrayList items = AddInTree.BuildItems("/Test/Items", null, false);
			Assert.Equal(2, items.Count);
			Assert.IsType<Thing>(items[0]);
			var menu = (MenuItemDescriptor)items[1];
			Assert.Equal("sub", ((MenuItemDescriptor)menu.SubItems[0]).Codon.Id);

			TestEvaluator.Valid = true;
			Assert.Equal("hidden unless valid", AddInTree.BuildItems("/Test/Items", null, false)[1]);
			Assert.Equal("first", AddInTree.GetTreeNode("/Test/Items/Default", false).Codons[0].BuildItem(null, null));

			Assert.Empty(AddInTree.BuildItems("/Test/Missing", null, false));
			Assert.Throws<TreePathNotFoundException>(() => AddInTree.BuildItems<object>("/Test/Missing", null));
		}

		[Fact]
		public void FailedActionTakesWhatTheEvaluatorSet()
		{
			AddInTree.ConditionEvaluators["TestCond"] = new TestEvaluator();
			TestEvaluator.Valid = false;
			var disable = new Condition("TestCond", Props("fail", "Disable"));
			var exclude = new Condition("TestCond", Props("fail", "Exclude"));
			Assert.Equal(ConditionFailedAction.Disable, Condition.GetFailedAction(new[] { disable }, null));
			Assert.Equal(ConditionFailedAction.Exclude, Condition.GetFailedAction(new[] { disable, exclude }, null));
			TestEvaluator.Valid = true;
			Assert.Equal(ConditionFailedAction.Nothing, Condition.GetFailedAction(new[] { disable, exclude }, null));
			Assert.Throws<InvalidOperationException>(() => new Condition("NoSuchEvaluator", new Properties()).IsValid(null));
		}

		static Properties Props(string key, string value)
		{
			var p = new Properties();
			p[key] = value;
			return p;
		}
	}
}
