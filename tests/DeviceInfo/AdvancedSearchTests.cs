using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AdvancedSearch;
using Xunit;

namespace Fenvevo.Tests.DeviceInfo
{
	/// <summary>The device list's Advanced Search (011, its properties in conf\filter.xml), from the workbench's toolbar, on the discovered stand-in.</summary>
	public class AdvancedSearchTests
	{
		[Fact]
		public void TheListKeepsTheDevicesOfTheModelSearchedFor()
		{
			string workspace = DiscoveredDevice.Workspace;
			string model = DiscoveredDevice.Columns("MODEL_NAME");
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var inside = (Search)domain.CreateInstanceAndUnwrap(typeof(Search).Assembly.FullName, typeof(Search).FullName);
				// a value with an apostrophe searches as any other; the shared workspace is left
				// searched for the device's model
				Assert.Equal(new[] { 0, 1, 0, 1 }, inside.ListedAfterSearches(workspace, "No such model", model, "It's no model", model));
			} finally {
				Domains.Unload(domain);
			}
		}

		/// <summary>In the program's domain: the workbench on the device list, searched for each model in turn.</summary>
		public class Search : MarshalByRefObject
		{
			public int[] ListedAfterSearches(string workspace, params string[] models)
			{
				var program = new DeviceListProgram();
				program.Open(workspace);
				program.StartWorkbench(workspace);
				// the search window is answered on the workbench's thread, where the toolbar opens it
				int[] listed = program.OnWorkbench(() => Searched(program, models));
				program.CloseWorkbench();
				return listed;
			}

			int[] Searched(DeviceListProgram program, string[] models)
			{
				program.SelectAll("Device|DeviceInfo_MV_General");
				var listed = new List<int>();
				foreach (string model in models) {
					// the search window: its first row on the model, "equals", the model typed, OK
					var answer = new Timer { Interval = 300 };
					answer.Tick += delegate {
						// an error box (no search window) is closed, so the search changes nothing
						foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
							box.Close();
						foreach (ViewFilter.FilterForm form in Application.OpenForms.OfType<ViewFilter.FilterForm>().ToList()) {
							answer.Stop();
							CriteriaControl row = form.Controls.OfType<CriteriaControl>().First();
							row.FieldName = "MODEL_NAME";
							row.Value = model;
							((Button)form.AcceptButton).PerformClick();
						}
					};
					answer.Start();
					Assert.True(program.ClickToolbar("AdvancedSearch"));
					answer.Stop();
					listed.Add(program.SelectAll(null));
				}
				return listed.ToArray();
			}

			public override object InitializeLifetimeService()
			{
				return null;
			}
		}
	}
}
