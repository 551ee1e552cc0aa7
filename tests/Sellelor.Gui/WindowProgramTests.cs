/*
 * Drives the window program's dialogs by calling their private event handlers through reflection
 * and reading their private fields, then checks what the data classes read back from the Data
 * folder under the base directory. The constructor empties that folder, so every test starts from
 * no saved data. A handler that opens a modal window needs Answer armed before the call: its
 * WinForms timer ticks inside the modal message loop and clicks the named button. Tests that need
 * the real main window go through RunProgram, which runs the program's Main in its own AppDomain.
 * RunJobWhenIdle then runs a named private static job there once the window is idle and hands its
 * string back through domain data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using SELLELOR.Applications.CommunicationSettings.GUI;
using SELLELOR.Applications.DistributionHistory.GUI;
using SELLELOR.Applications.DistributionSettings.GUI;
using SELLELOR.Applications.MainDialog.Application.Discovery;
using SELLELOR.Applications.MainDialog.GUI;
using SELLELOR.Applications.MonitoringFolder.GUI;
using SELLELOR.Applications.OptionSettings.GUI;
using SELLELOR.Controller.SendFileController;
using Fenvevo.Tests.Sellelor.Service;
using SELLELOR.Data.DeviceInfoData;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Data.DistributionHistoryData;
using SELLELOR.Data.DistributionHistoryData.ValueObject;
using SELLELOR.Data.EnvironmentData;
using SELLELOR.Data.EnvironmentData.ValueObject;
using Xunit;

namespace Fenvevo.Tests.Sellelor.Gui
{
    /// <summary>The window program's jobs, driven through its dialogs' own handlers.</summary>
    [Collection("SELLELOR Data")]
    public class WindowProgramTests
    {
        /// <summary>
        /// The folder the data classes save to and read from; tests delete or hand-write files here
        /// to control what a load or save meets.
        /// </summary>
        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; the shared
        /// collection keeps tests using this folder from running in parallel.
        /// </summary>
        public WindowProgramTests()
        {
            Directory.CreateDirectory(DataDir);
            foreach (string file in Directory.GetFiles(DataDir))
                File.Delete(file);
        }

        /// <summary>
        /// Finds only non-public instance fields declared on the form's own type; an unknown name
        /// makes GetField return null, and the GetValue call then throws.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Fits handlers taking (object, EventArgs), with the form itself as sender; an exception
        /// inside the handler surfaces wrapped in a TargetInvocationException.
        /// </summary>
        internal static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Clicks a button of the next modal window (a question, a file dialog) once it shows, after fill.</summary>
        private static void Answer(string button, Action<Form> fill = null)
        {
            // A WinForms timer ticks on the UI thread, also inside a modal dialog's nested loop,
            // so it must be started before the call that shows the window, which blocks until the
            // window closes.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += delegate
            {
                if (++ticks > 400)
                {
                    // not there after 20 s: the modal windows close, so the test fails rather than hangs
                    timer.Dispose();
                    // The forms are copied into a list first, because closing a form changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                        if (f.Modal)
                            f.Close();
                    return;
                }
                // Takes the first open form that is modal and holds a button whose text equals the
                // wanted text exactly; non-modal forms such as the main window are skipped even
                // when they hold such a button.
                foreach (Form f in Application.OpenForms)
                {
                    Button b = Find<Button>(f, c => c.Text == button);
                    if (b == null || !f.Modal)
                        continue;
                    // Disposed before fill and the click, so this timer cannot click twice, and
                    // Answer calls made inside fill arm their own timers for the windows that
                    // follow.
                    timer.Dispose();
                    if (fill != null)
                        fill(f);
                    b.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Depth-first: a control that fails the match has its children searched before its next
        /// sibling; returns null when nothing under parent matches.
        /// </summary>
        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T;
                if (found == null || !match(found))
                    found = Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void ADeviceAddedByAddressStandsInMainListWithModelSerialAndMac()
        {
            new Fenvevo.Tests.Adaptors.DeviceStandIn();
            // The job joins cells 0, 3, 4 and 5 of the first row with spaces: any text, the serial
            // STANDIN0000001, twelve upper-case hex digits, and HP.
            Assert.Matches("^.+ STANDIN0000001 [0-9A-F]{12} HP$", RunProgram("AddDeviceByAddress"));
            Assert.Equal("127.0.0.1", new DeviceInfoData().GetDeviceInfoList()[0].IPAddress);
        }

        /// <summary>Add Device, the address 127.0.0.1 added on the wizard's first page, then Search.</summary>
        private static string AddDeviceByAddress()
        {
            // Chained answers click in order: Add, once textBoxIP holds the address, then Next >,
            // then Search. Each later timer is armed only by the fill of the one before it.
            Answer("Add", wizard =>
            {
                Find<TextBox>(wizard, c => c.Name == "textBoxIP").Text = "127.0.0.1";
                Answer("Next >", page => Answer("Search"));
            });
            // The handler shows the wizard modally and returns only after it closes, so the first
            // row is read once the device has been added.
            Call(MainList.Instance, "button_Add_Device_Click");
            DataGridViewRow row = Field<DataGridView>(MainList.Instance, "deviceList").Rows[0];
            return string.Join(" ", new[] { 0, 3, 4, 5 }.Select(i => row.Cells[i].Value.ToString()));
        }

        [Fact]
        public void ARightClickBelowTheRowsWithNoRowSelectedOffersDeleteButNoEdit()
        {
            new Fenvevo.Tests.Adaptors.DeviceStandIn();
            Assert.Equal("False False True", RunProgram("RightClickBelowTheRows"));
        }

        /// <summary>The device added and refreshed, no row selected, a right-click below the rows: the menu's edit, edit and delete items.</summary>
        private static string RightClickBelowTheRows()
        {
            AddDeviceByAddress();
            // Waits up to 400 × 50 ms = 20 s for listBusyModels to empty, pumping messages so the
            // refresh work queued on this thread can run.
            for (int i = 0; i < 400 && Field<System.Collections.ArrayList>(MainList.Instance, "listBusyModels").Count > 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Field<DataGridView>(MainList.Instance, "deviceList").ClearSelection();
            // The handler gets a null sender and a right-click at (100, 200), below the single
            // row, with the selection cleared first; the expected "False False True" means items 0
            // and 1 are disabled and item 3 enabled.
            typeof(MainList).GetMethod("dataGridView1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainList.Instance, new object[] { null, new MouseEventArgs(MouseButtons.Right, 1, 100, 200, 0) });
            ContextMenuStrip menu = Field<ContextMenuStrip>(MainList.Instance, "contextMenu");
            string seen = menu.Items[0].Enabled + " " + menu.Items[1].Enabled + " " + menu.Items[3].Enabled;
            // Closed here so no open menu is left behind when the job returns and the program is
            // shut down.
            menu.Close();
            return seen;
        }

        [Fact]
        public void CommunicationSettingsAreSavedAndAnInvalidUserNameIsRefused()
        {
            // the device as the program adds it (Add Device, its address)
            new Fenvevo.Tests.Adaptors.DeviceStandIn();
            RunProgram("AddDeviceByAddress");
            DeviceSettingsValue value = new DeviceInfoData().GetDeviceInfoList()[0];
            string before = value.CommunicationData.strUserName;
            using (CommunicationSettingsDlg dialog = new CommunicationSettingsDlg(value))
            {
                TextBox user = Field<TextBox>(dialog, "textBox_UserName");
                // A name with two '@' signs must set an error on the box and leave the saved user
                // name as it was.
                user.Text = "a@b@c";
                Call(dialog, "button_OK_Click");
                Assert.NotEqual("", Field<ErrorProvider>(dialog, "errorProvider1").GetError(user));
                Assert.Equal(before, new DeviceInfoData().GetDeviceInfoList()[0].CommunicationData.strUserName);

                user.Text = "scan";
                // With the on-device user setting chosen, the saved authentication type reads back
                // as Network, as asserted below.
                Field<RadioButton>(dialog, "radioButton_UserSettingOnTheDevice").Checked = true;
                Call(dialog, "button_OK_Click");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            DeviceSettingsValue.CommunicationSettings saved = new DeviceInfoData().GetDeviceInfoList()[0].CommunicationData;
            Assert.Equal("scan", saved.strUserName);
            Assert.Equal(DeviceSettingsValue.AUTHENTICATION_TYPE.Network, saved.authtype);
            using (CommunicationSettingsDlg dialog = new CommunicationSettingsDlg(value))
            {
                // a save that fails (the data file gone) keeps the dialog open
                File.Delete(Path.Combine(DataDir, "DeviceInfoData.xml"));
                // Armed before the click so the message shown after the failed save is dismissed;
                // DialogResult stays None, meaning the dialog would stay open.
                Answer("OK");
                Call(dialog, "button_OK_Click");
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        }

        /// <summary>A device's password read from a file that holds it as text is saved again not as its text, and reads back.</summary>
        [Fact]
        public void ADevicesPasswordIsNotSavedAsItsTextAndReadsBack()
        {
            string file = Path.Combine(DataDir, "DeviceInfoData.xml");
            // The password is written as plain text under the text element; after
            // UpdateDeviceInfoData the file must no longer contain it, yet a fresh read still
            // returns Scan-pw1.
            File.WriteAllText(file, "<deviceinfo><data><ipaddress>127.0.0.1</ipaddress><macpaddress>00C0EE000001</macpaddress><serialnumber>STANDIN0000001</serialnumber>"
                + "<communication><username>scan</username><text>Scan-pw1</text><authtype>Local</authtype></communication></data></deviceinfo>");
            DeviceSettingsValue value = new DeviceInfoData().GetDeviceInfoList()[0];
            Assert.Equal("Scan-pw1", value.CommunicationData.strPassword);
            Assert.True(new DeviceInfoData().UpdateDeviceInfoData(value));
            Assert.DoesNotContain("Scan-pw1", File.ReadAllText(file));
            Assert.Equal("Scan-pw1", new DeviceInfoData().GetDeviceInfoList()[0].CommunicationData.strPassword);
        }

        [Fact]
        public void MonitoringFoldersAndDistributionSettingsAreSavedWhereTheServiceReadsThem()
        {
            using (MonitoringFolderDlg dialog = new MonitoringFolderDlg())
            {
                Field<TextBox>(dialog, "textPath").Text = "/tmp/sellelor/in";
                // Set through Text rather than Value; the saved IntervalValue still reads back as
                // 7.
                Field<NumericUpDown>(dialog, "numericInterval").Text = "7";
                Field<CheckBox>(dialog, "checkFilter").Checked = true;
                // With checkFilter on, "pdf, tif" is saved as an IndividualSetting filter with the
                // list { "pdf", "tif" }, the space after the comma gone.
                Field<TextBox>(dialog, "textExtensions").Text = "pdf, tif";
                Field<CheckBox>(dialog, "checkPopup").Checked = true;
                Call(dialog, "buttonAdd_Click");
            }
            MonitoringFolderValue folder = new MonitoringFolderSettings().GetMonitoringFolderList()[0];
            Assert.Equal("/tmp/sellelor/in", folder.FolderPath);
            Assert.Equal(7, folder.IntervalValue);
            Assert.Equal(MonitoringFolderValue.FilterType.IndividualSetting, folder.FilterInfo.filterType);
            Assert.Equal(new[] { "pdf", "tif" }, folder.FilterInfo.sFilterList);
            Assert.True(folder.DisplayPopup);

            using (DistributionSettingsDlg dialog = new DistributionSettingsDlg())
            {
                Field<TextBox>(dialog, "textName").Text = "Invoices";
                // Cells in column order: the condition type name FileName, its value invoice, two
                // empty cells and false; the destination row starts with the output folder.
                Field<DataGridView>(dialog, "gridConditions").Rows.Add("FileName", "invoice", "", "", false);
                Field<DataGridView>(dialog, "gridDestinations").Rows.Add("/tmp/sellelor/out", "", "", "");
                Call(dialog, "buttonAdd_Click");
            }
            DistributionSettingsValue rule = new DistributionSettings().GetDistributionSettingsList()[0];
            Assert.Equal("Invoices", rule.DisplayName);
            Assert.Equal(DistributionSettingsValue.ConditionType.FileName, rule.InputConditionList[0].conditionType);
            Assert.Equal("invoice", rule.InputConditionList[0].sValue);
            Assert.Equal("/tmp/sellelor/out", rule.OutputConditionList[0].sDestination);
        }

        [Fact]
        public void TheJobLogListsTheServicesHistoryBacksItUpAndDeletesIt()
        {
            // the service's history of two scans delivered
            using (ServiceFolders folders = new ServiceFolders())
            {
                // Two sends give two history rows, and the second one sent, invoice_b, is row 1
                // once the dialog loads.
                new SendFileController().SendScanFile(folders.DropScan("invoice_a", "alice"));
                new SendFileController().SendScanFile(folders.DropScan("invoice_b", "bob"));
                string backup = Path.Combine(Path.GetTempPath(), "sellelor-history-" + Guid.NewGuid().ToString("N") + ".xml");
                using (DistributionHistoryDlg dialog = new DistributionHistoryDlg())
                {
                    Call(dialog, "DistributionHistoryDlg_Load");
                    DistributionHistoryDataSet rows = Field<DistributionHistoryDataSet>(dialog, "distributionHistoryDataSet");
                    Assert.Equal(2, rows.DataTable1.Count);
                    Assert.Equal("invoice_b.pdf", ((DistributionHistoryDataSet.DataTable1Row)rows.DataTable1.Rows[1]).FileName);

                    // In the save dialog the file name box is taken to be the combo box whose text
                    // is empty, and it gets the temporary backup path.
                    Answer("Save", f => Find<ComboBox>(f, c => c.Text == "").Text = backup);
                    Call(dialog, "toolStripButton_BackUp_Click");
                    Assert.Contains("<filename>invoice_b.pdf</filename>", File.ReadAllText(backup));
                    File.Delete(backup);

                    // Delete asks first, then removes every entry
                    Answer("OK");
                    Call(dialog, "toolStripButton_Delete_Click");
                    Assert.Equal(0, rows.DataTable1.Count);
                }
                // Deleting clears the stored history as well, not only the dialog's data set.
                Assert.Empty(new DistributionHistoryData().GetDistributionHistoryList());
            }
        }

        [Fact]
        public void PreferencesClearTheHistoryEmptyTheRecycleBinAndSaveTheErrorFolder()
        {
            using (ServiceFolders folders = new ServiceFolders())
            {
                // A file already sitting in the recycle folder, which the remove-files button must
                // empty.
                File.WriteAllText(Path.Combine(folders.Recycle, "old.pdf"), "%PDF");
                new SendFileController().SendScanFile(folders.DropScan("invoice_a", "alice"));
                Assert.NotEmpty(new DistributionHistoryData().GetDistributionHistoryList());
                // the boxes take Windows paths (they drop '/'); MONO_IOMAP maps them to /tmp/...
                string error = Path.Combine(folders.Root, "errors").Replace('/', '\\');
                using (OptionSettingsDlg dialog = new OptionSettingsDlg())
                {
                    // Confirms the question the clear-history button asks before the history is
                    // removed.
                    Answer("Yes");
                    Call(dialog, "button_ClearHistory_Click");
                    Assert.Empty(new DistributionHistoryData().GetDistributionHistoryList());
                    // the recycle bin the dialog saved (ServiceFolders)
                    Answer("OK");
                    Call(dialog, "button_removeFile_Click");
                    Assert.Empty(Directory.GetFiles(folders.Recycle));

                    Field<TextBox>(dialog, "textBox_ErrorFolder").Text = error;
                    Call(dialog, "button_OK_Click");
                }
                // The error folder saved by OK reads back exactly as typed, backslashes included.
                Assert.Equal(error, new ErrorFolderSettings().GetErrorFolderSettings().ErrorFolderPath);
            }
        }

        [Fact]
        public void TheRecycleBinIsNotEmptiedWhenItIsAMonitoredFolder()
        {
            using (ServiceFolders folders = new ServiceFolders())
            {
                string scans = Path.Combine(folders.Root, "scans");
                Directory.CreateDirectory(scans);
                File.WriteAllText(Path.Combine(scans, "invoice.pdf"), "%PDF");
                using (MonitoringFolderDlg dialog = new MonitoringFolderDlg())
                {
                    // The same folder is made a monitored folder here and the recycle bin below,
                    // so emptying it must be refused.
                    Field<TextBox>(dialog, "textPath").Text = scans.Replace('/', '\\');
                    Call(dialog, "buttonAdd_Click");
                }
                using (OptionSettingsDlg dialog = new OptionSettingsDlg())
                {
                    Field<TextBox>(dialog, "textBox_BinFolder").Text = scans.Replace('/', '\\');
                    // the question, then "This folder is already used."
                    Answer("OK", question => Answer("OK"));
                    Call(dialog, "button_removeFile_Click");
                }
                // The scan in the monitored folder survives the refused removal.
                Assert.True(File.Exists(Path.Combine(scans, "invoice.pdf")));
            }
        }

        [Fact]
        public void CancelInTheRangeDialogKeepsTheRangesItWasGiven()
        {
            DiscoveryParameters parameters = new DiscoveryParameters();
            parameters.Ranges.Add(new IPRange("127.0.0.1", "127.0.0.2"));
            using (RangeDiscoveryDlg dialog = new RangeDiscoveryDlg { parameters = parameters })
            {
                Field<ListView>(dialog, "listViewRanges").Items.Add(new ListViewItem(new[] { "127.0.0.5", "127.0.0.9" }));
                Call(dialog, "btnCancel_Click");
            }
            Assert.Equal("127.0.0.2", Assert.Single(parameters.Ranges).LastIP);
        }

        [Fact]
        public void TheAddressPageOffersTheSavedHostNames()
        {
            // Hosts saved before the page is built must appear in the host name box's
            // auto-complete list.
            DiscoveryHelper.SavePreviousHosts(new System.Collections.ArrayList { "printer1" });
            using (AddressDiscoveryPage page = new AddressDiscoveryPage())
                Assert.Contains("printer1", Field<TextBox>(page, "textBoxHostname").AutoCompleteCustomSource.Cast<string>());
        }

        [Fact]
        public void TryStopOperationWaitsTillTheHolderLetsGo()
        {
            // compiled into both programs: take the window program's
            Type type = typeof(SELLELOR.NoticeServer).Assembly.GetType("SELLELOR.UILoaderSyncObject");
            object sync = Activator.CreateInstance(type);
            // The test thread holds the object, so TryStopOperation(true) on a pool thread must
            // still be waiting after 300 ms and must finish within 5 s of Exit.
            type.GetMethod("Enter").Invoke(sync, null);
            System.Threading.Tasks.Task stop = System.Threading.Tasks.Task.Run(() => type.GetMethod("TryStopOperation").Invoke(sync, new object[] { true }));
            Assert.False(stop.Wait(300));
            type.GetMethod("Exit").Invoke(sync, null);
            Assert.True(stop.Wait(5000));
        }

        /// <summary>
        /// Runs the window program's Main in a domain of its own (SELLELOR.exe its entry assembly); once
        /// the main window is idle, job (a method here) runs on its thread and tells what it saw, then
        /// the program closes.
        /// </summary>
        private static string RunProgram(string job)
        {
            // The new domain reuses this domain's setup information, so it loads the same
            // assemblies from the same base directory.
            AppDomain program = AppDomain.CreateDomain("SELLELOR", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The job's name goes in before DoCallBack, which runs RunJobWhenIdle inside the
                // new domain to hook Application.Idle there before Main starts its message loop.
                program.SetData("job", job);
                program.DoCallBack(RunJobWhenIdle);
                // Blocks until Main returns, which happens when the job's handler closes the main
                // window; "seen" is then the job's result or an exception's text.
                program.ExecuteAssembly(typeof(SELLELOR.NoticeServer).Assembly.Location);
                return (string)program.GetData("seen");
            }
            finally
            {
                Fenvevo.Tests.Domains.Unload(program);
            }
        }

        private static void RunJobWhenIdle()
        {
            // The handler removes itself first, because Idle fires again every time the loop
            // empties and the job must run once.
            EventHandler idle = null;
            idle = delegate
            {
                Application.Idle -= idle;
                try
                {
                    // The job must be a private static parameterless method of this class; any
                    // failure, including a wrong name, is stored as the exception's text, so the
                    // calling test fails with it.
                    MethodInfo job = typeof(WindowProgramTests).GetMethod((string)AppDomain.CurrentDomain.GetData("job"), BindingFlags.NonPublic | BindingFlags.Static);
                    AppDomain.CurrentDomain.SetData("seen", job.Invoke(null, null));
                }
                catch (Exception ex)
                {
                    AppDomain.CurrentDomain.SetData("seen", ex.ToString());
                }
                // Unregisters every remoting channel registered in the program's domain before the
                // window closes.
                foreach (IChannel channel in ChannelServices.RegisteredChannels)
                    ChannelServices.UnregisterChannel(channel);
                // without monitoring and error folders closing asks first
                Answer("Yes");
                // Closing the main window ends Main's message loop, so ExecuteAssembly returns in
                // the test's domain.
                MainList.Instance.Close();
            };
            Application.Idle += idle;
        }

        [Fact]
        public void TheServicesNoticePopsUpInTheWindowProgram()
        {
            using (Form owner = new Form())
            {
                // Reading Handle creates the owner's window handle without showing the form,
                // before the notice server is started with it.
                IntPtr handle = owner.Handle;
                Assert.NotNull(SELLELOR.NoticeServer.Start(owner));
                // the service's call (ClassFileInfo is compiled into both programs: take the window program's)
                Type type = typeof(SELLELOR.NoticeServer).Assembly.GetType("RemoteTranceObject.ClassFileInfo");
                // A remoting proxy for the IPC URL; the DataTrance call goes through it to the
                // server started above.
                object notice = Activator.GetObject(type, "ipc://processfmu/SellelorObject.rem");
                type.GetMethod("DataTrance").Invoke(notice, new object[] { "/tmp/sellelor/in", "/tmp/sellelor/out", new List<string> { "invoice.pdf" } });
                Form shown = null;
                // Polls for up to 100 × 20 ms = 2 s, pumping messages, for a form other than the
                // owner whose first control's text names the file.
                for (int i = 0; i < 100 && shown == null; i++)
                {
                    Application.DoEvents();
                    foreach (Form f in Application.OpenForms)
                        if (f != owner && f.Controls.Count > 0 && f.Controls[0].Text.Contains("invoice.pdf"))
                            shown = f;
                    Thread.Sleep(20);
                }
                Assert.NotNull(shown);
                shown.Close();
            }
        }
    }
}
