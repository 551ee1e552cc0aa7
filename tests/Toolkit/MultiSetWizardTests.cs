using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Applications.MultiSet.Gui;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Tests.DeviceJobs;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests.Toolkit
{
    /// <summary>The multi-set wizard (042's host and copiers, 013's steps) against the stand-in device.</summary>
    [Collection("controllers")]
    public class MultiSetWizardTests : MarshalByRefObject
    {
        /// <summary>
        /// The wizard's choices as its steps leave them (the stand-in as destination, the user list,
        /// a CSV file as source); the copier the command runs on Finish puts the file's user on the
        /// stand-in.
        /// </summary>
        [Fact]
        public void UserListCopierPutsTheUsersOfACsvFileOnTheDestination()
        {
            // the device's Command Center login, which the copier's login check posts to
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/device/users/start")))
                dir = Path.GetDirectoryName(dir);
            using (var start = Process.Start("bash", "\"" + Path.Combine(dir, "stubs/device/users/start") + "\""))
                start.WaitForExit(60000);
            string login = "ms" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string csv = Path.Combine(Path.GetTempPath(), login + ".csv");
            File.WriteAllText(csv, "User name,Login user name,Password,Subname,E-mail address,Account ID,Access level,ID card information\n"
                + "Copied,"+ login + ",secret1,,copied@example.com,,User,\n");
            string workspace = DeviceJobsProgram.Workspace();

            AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try {
                var program = (MultiSetWizardTests)domain.CreateInstanceAndUnwrap(typeof(MultiSetWizardTests).Assembly.FullName, typeof(MultiSetWizardTests).FullName);
                Assert.Contains(login, program.CopyUsers(workspace, csv));
            } finally {
                Fenvevo.Tests.Domains.Unload(domain);
                File.Delete(csv);
            }
        }

        /// <summary>In the program's domain: the copy, then the stand-in's users' logins.</summary>
        public List<string> CopyUsers(string workspace, string csv)
        {
            WorkspaceManager.Instance.Open(workspace);
            WizardParams parameters = new WizardParams();
            parameters.CopiersPath = "/Fenvevo/DeviceMultiSet/Copiers";
            parameters.TargetDeviceIDs = new List<string> { DeviceConnection.Instance.GetDeviceIDByIP("127.0.0.1") };
            parameters.Copier = new UserListCopier();
            // as the settings step gives the copier its destinations and the source file step its file
            parameters.Copier.SetDestinationDevices(parameters.TargetDeviceIDs);
            parameters.Copier.SetDestinationType(DeviceJobsProgram.Model);
            Assert.True(parameters.Copier.IsSupportedByDestination);
            parameters.SourceType = SourceType.File;
            parameters.SourceFilePath = csv;
            WithProgressClosedWhenFinished(() => parameters.Copier.SetSourceFile(csv));
            WithProgressClosedWhenFinished(parameters.Copier.Copy);

            IUserController users = UserController.GetController(new UserValue("Admin", "Admin"), new AdaptorParams("127.0.0.1"), DeviceJobsProgram.Model);
            return users.GetUserList().Users.Select(u => u.UserLogin).ToList();
        }

        /// <summary>
        /// The destination step moves on only once a group of devices could be built; Next takes the
        /// checked group's devices as the destinations (a single group: the default destination).
        /// </summary>
        [Fact]
        public void DestinationStepTakesTheCheckedGroupAndBlocksWithoutOne()
        {
            using (DestinationDeviceStep none = new DestinationDeviceStep())
            {
                none.Parameters = new WizardParams { SelectedMogelGroups = new Dictionary<string, List<string>>(), SelectedMogelDeviceIDs = new Dictionary<string, List<string>>() };
                Assert.Null(none.NextStep);
            }

            List<string> second = new List<string> { "dev-2", "dev-3" };
            WizardParams parameters = new WizardParams {
                SelectedMogelGroups = new Dictionary<string, List<string>> { { "a.dev", new List<string> { "Model A" } }, { "b.dev", new List<string> { "Model B" } } },
                SelectedMogelDeviceIDs = new Dictionary<string, List<string>> { { "a.dev", new List<string> { "dev-1" } }, { "b.dev", second } } };
            using (DestinationDeviceStep step = new DestinationDeviceStep())
            {
                step.Parameters = parameters;
                CheckBox[] groups = Controls(step).OfType<CheckBox>().ToArray();
                Assert.Equal(new[] { "Model A", "Model B" }, groups.Select(g => g.Text));
                groups[1].Checked = true;
                Assert.True(step.ParentFormNextClick());
                Assert.Same(second, parameters.TargetDeviceIDs);
                Assert.Equal(typeof(SettingsStep), step.NextStep);
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in Controls(c))
                    yield return inner;
            }
        }

        /// <summary>
        /// Runs a copier's step, which shows its progress window, and closes the window once the work
        /// has finished (or after a guard time, so the run reports instead of hanging).
        /// </summary>
        private static void WithProgressClosedWhenFinished(Action step)
        {
            DateTime started = DateTime.Now;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += delegate {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Control[] stop = form.Controls.Find("btnStop", true);
                    if (form is LoadingWindow && stop.Length > 0 && stop[0].Enabled && stop[0].Text == ResourceService.GetString("close")
                        || DateTime.Now - started > TimeSpan.FromSeconds(60))
                        form.Close();
                }
            };
            closer.Start();
            try {
                step();
            } finally {
                closer.Stop();
                closer.Dispose();
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
