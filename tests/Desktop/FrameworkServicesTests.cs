using System.Collections;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench;
using Quartz;
using Xunit;

namespace Fenvevo.Tests.Desktop
{
	public class SignalJob : IJob
	{
		public static readonly ManualResetEvent Ran = new ManualResetEvent(false);
		public static string Value;

		public Task Execute(IJobExecutionContext context)
		{
			Value = (string)context.MergedJobDataMap["key"];
			Ran.Set();
			return Task.CompletedTask;
		}
	}

	public class TestSection : IPropertiesSection
	{
		public Hashtable Values = new Hashtable();
		public object Owner { get; set; }
		public string SectionId { get { return "test"; } }
		public Panel SectionPanel { get; } = new Panel();
		public void SetProperties(IDictionary prop) { }
		public IDictionary GetProperties() { return new Hashtable(Values); }
		public bool Save() { return true; }
		public string GetErrorMessage() { return null; }
		public void Enable() { }
		public void Disable() { }
		public bool RefreshPane() { return true; }
	}

	public class TestOptionNode : IOptionNode
	{
		public static int Saves;
		public TreeNode GetTreeNode() { return new TreeNode("Test") { Tag = new Panel() }; }
		public bool Save() { Saves++; return true; }
	}

	[Collection("AddInTree")]
	public class FrameworkServicesTests
	{
		[Fact]
		public void ScheduledJobRunsWithItsDataAndCanBeDeleted()
		{
			SchedulerManager manager = SchedulerManagerFactory.GetSchedulerManager();
			manager.ScheduleImmediateJob("test-job", typeof(SignalJob), new Hashtable { { "key", "value" } });
			Assert.True(SignalJob.Ran.WaitOne(10000));
			Assert.Equal("value", SignalJob.Value);
			var cron = new CronSchedule();
			cron.SetSelectedMinute("5");
			cron.SetSelectedHour("3");
			cron.SetSelectedDayOfWeek("2");
			Assert.Equal("0 5 3 ? * 2", cron.CronExpression);
			manager.ScheduleCronJob("test-cron", typeof(SignalJob), null, cron);
			Assert.True(manager.DeleteJob("test-cron"));
			Assert.False(manager.DeleteJob("test-cron"));
		}

		[Fact]
		public void PanelsTrackCollapseAndChangedSections()
		{
			var panel = new CollapsiblePanel { Height = 120 };
			int expanding = 0;
			panel.PanelExpanding += (s, e) => expanding++;
			panel.Collapsed = true;
			Assert.Equal(CollapsiblePanel.TitleHeight, panel.Height);
			panel.Collapsed = false;
			Assert.Equal(120, panel.Height);
			Assert.Equal(1, expanding);

			var section = new TestSection();
			section.Values["a"] = "1";
			var properties = new PropertiesPanel();
			properties.AddPropertiesSections(this, new ArrayList { section, "not a section" });
			Assert.Same(this, section.Owner);
			Assert.Single(properties.Sections);
			Assert.False(properties.IsChanged());
			section.Values["a"] = "2";
			Assert.True(properties.IsChanged());
		}

		[Fact]
		public void OptionsDialogSavesItsRegisteredPages()
		{
			AddInTree.LoadFile(AddInTreeTests.WriteAddIn("903_Options.addin", @"<AddIn name='Options'>
  <Runtime><Import assembly='Fenvevo.Tests' /></Runtime>
  <Path name='/Fenvevo/Workbench/Options'><Class id='t' class='Fenvevo.Tests.Desktop.TestOptionNode' /></Path>
</AddIn>"));
			TestOptionNode.Saves = 0;
			using (var dialog = new OptionsDialog()) {
				dialog.Show();
				((Button)dialog.AcceptButton).PerformClick();
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
			}
			Assert.Equal(1, TestOptionNode.Saves);
		}
	}
}
