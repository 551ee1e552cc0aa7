using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using SELLELOR.Applications.CommunicationSettings.GUI;
using SELLELOR.Applications.DistributionHistory.GUI;
using SELLELOR.Applications.DistributionSettings.GUI;
using SELLELOR.Applications.MonitoringFolder.GUI;
using SELLELOR.Applications.OptionSettings.GUI;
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
        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public WindowProgramTests()
        {
            // the device list's path joins BaseDirectory and "Data\..." without a separator: under
            // the test host (no trailing one) that is a folder beside the test assembly's
            string deviceData = AppDomain.CurrentDomain.BaseDirectory + "Data";
            Directory.CreateDirectory(deviceData);
            File.Delete(Path.Combine(deviceData, "DeviceInfoData.xml"));
            Directory.CreateDirectory(DataDir);
            foreach (string file in Directory.GetFiles(DataDir))
                File.Delete(file);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Clicks a button of the next modal window (a question, a file dialog) once it shows, after fill.</summary>
        private static void Answer(string button, Action<Form> fill = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    Button b = Find<Button>(f, c => c.Text == button);
                    if (b == null || !f.Modal)
                        continue;
                    timer.Dispose();
                    if (fill != null)
                        fill(f);
                    b.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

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
        public void TheDeviceFoundAtAnAddressGivesModelMacAndSerialOverSnmp()
        {
            new Fenvevo.Tests.Adaptors.DeviceStandIn();
            SnmpAdaptor snmp = (SnmpAdaptor)AdaptorFactory.Instance.GetAdaptor("Snmp");
            // the window program's own SNMP reader (internal to it), as MainList uses it on a found device
            Type type = typeof(SELLELOR.NoticeServer).Assembly.GetType("SELLELOR.Applications.MainDialog.Controller.DeviceController");
            object device = Activator.CreateInstance(type, snmp, new SnmpParams("127.0.0.1"));
            Func<string, string> get = name => (string)type.GetMethod(name).Invoke(device, null);
            Assert.Equal("Stand-in MFP", get("SnmpGetBaseModelname"));
            Assert.Matches("^[0-9A-F]{12}$", get("SnmpGetIfPhysAddr"));
            Assert.NotEqual("", get("SnmpGetSerialNumber"));
        }

        [Fact]
        public void CommunicationSettingsAreSavedAndAnInvalidUserNameIsRefused()
        {
            DeviceSettingsValue value = new DeviceSettingsValue { IPAddress = "127.0.0.1", HostName = "standin-device", SerialNumber = "STANDIN0000001", MacAddress = "C67C90591923", ModelName = "Stand-in MFP 1000", SupportType = DeviceSettingsValue.SUPPORT_TYPE.HP };
            value.CommunicationData = new DeviceSettingsValue.CommunicationSettings { strUserName = "Admin", strPassword = "Admin", authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Local };
            Assert.True(new DeviceInfoData().AddDeviceInfo(value));
            using (CommunicationSettingsDlg dialog = new CommunicationSettingsDlg(value))
            {
                TextBox user = Field<TextBox>(dialog, "textBox_UserName");
                user.Text = "a@b@c";
                Call(dialog, "button_OK_Click");
                Assert.NotEqual("", Field<ErrorProvider>(dialog, "errorProvider1").GetError(user));
                Assert.Equal("Admin", new DeviceInfoData().GetDeviceInfoList()[0].CommunicationData.strUserName);

                user.Text = "scan";
                Field<RadioButton>(dialog, "radioButton_UserSettingOnTheDevice").Checked = true;
                Call(dialog, "button_OK_Click");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            DeviceSettingsValue.CommunicationSettings saved = new DeviceInfoData().GetDeviceInfoList()[0].CommunicationData;
            Assert.Equal("scan", saved.strUserName);
            Assert.Equal(DeviceSettingsValue.AUTHENTICATION_TYPE.Network, saved.authtype);
        }

        [Fact]
        public void MonitoringFoldersAndDistributionSettingsAreSavedWhereTheServiceReadsThem()
        {
            using (MonitoringFolderDlg dialog = new MonitoringFolderDlg())
            {
                Field<TextBox>(dialog, "textPath").Text = "/tmp/sellelor/in";
                Field<CheckBox>(dialog, "checkFilter").Checked = true;
                Field<TextBox>(dialog, "textExtensions").Text = "pdf, tif";
                Field<CheckBox>(dialog, "checkPopup").Checked = true;
                Call(dialog, "buttonAdd_Click");
            }
            MonitoringFolderValue folder = new MonitoringFolderSettings().GetMonitoringFolderList()[0];
            Assert.Equal("/tmp/sellelor/in", folder.FolderPath);
            Assert.Equal(MonitoringFolderValue.FilterType.IndividualSetting, folder.FilterInfo.filterType);
            Assert.Equal(new[] { "pdf", "tif" }, folder.FilterInfo.sFilterList);
            Assert.True(folder.DisplayPopup);

            using (DistributionSettingsDlg dialog = new DistributionSettingsDlg())
            {
                Field<TextBox>(dialog, "textName").Text = "Invoices";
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
            DistributionHistoryData history = new DistributionHistoryData();
            Assert.True(history.AddDistributionHistory(new DistributionHistoryDataValue { FileName = "a.pdf", DistributionDate = DateTime.Now, Result = DistributionHistoryDataValue.SendingResult.Success }));
            Assert.True(history.AddDistributionHistory(new DistributionHistoryDataValue { FileName = "b.pdf", DistributionDate = DateTime.Now, Result = DistributionHistoryDataValue.SendingResult.Fail }));
            string backup = Path.Combine(Path.GetTempPath(), "sellelor-history-" + Guid.NewGuid().ToString("N") + ".xml");
            using (DistributionHistoryDlg dialog = new DistributionHistoryDlg())
            {
                Call(dialog, "DistributionHistoryDlg_Load");
                DistributionHistoryDataSet rows = Field<DistributionHistoryDataSet>(dialog, "distributionHistoryDataSet");
                Assert.Equal(2, rows.DataTable1.Count);
                Assert.Equal("b.pdf", ((DistributionHistoryDataSet.DataTable1Row)rows.DataTable1.Rows[1]).FileName);

                Answer("Save", f => Find<ComboBox>(f, c => c.Text == "").Text = backup);
                Call(dialog, "toolStripButton_BackUp_Click");
                Assert.Contains("<filename>b.pdf</filename>", File.ReadAllText(backup));
                File.Delete(backup);

                // Delete asks first, then removes every entry
                Answer("OK");
                Call(dialog, "toolStripButton_Delete_Click");
                Assert.Equal(0, rows.DataTable1.Count);
            }
            Assert.Empty(new DistributionHistoryData().GetDistributionHistoryList());
        }

        [Fact]
        public void PreferencesClearTheHistoryEmptyTheRecycleBinAndSaveTheErrorFolder()
        {
            // the Run key the dialog updates is always there on Windows; Mono's registry starts empty
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
            // the boxes take Windows paths (they drop '/'); MONO_IOMAP maps them to /tmp/...
            string name = "sellelor-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory("/tmp/" + name + "/recycle");
            File.WriteAllText("/tmp/" + name + "/recycle/old.pdf", "%PDF");
            string error = @"\tmp\" + name;
            Assert.True(new RecycleBinSettings().SetRecycleBinSettings(new RecycleBinValue { FolderPath = error + @"\recycle", CapacitySize = 100, KeepDeletedFile = true }));
            Assert.True(new DistributionHistoryData().AddDistributionHistory(new DistributionHistoryDataValue { FileName = "a.pdf", DistributionDate = DateTime.Now }));
            using (OptionSettingsDlg dialog = new OptionSettingsDlg())
            {
                Answer("Yes");
                Call(dialog, "button_ClearHistory_Click");
                Assert.Empty(new DistributionHistoryData().GetDistributionHistoryList());
                Answer("OK");
                Call(dialog, "button_removeFile_Click");
                Assert.Empty(Directory.GetFiles("/tmp/" + name + "/recycle"));

                Field<TextBox>(dialog, "textBox_ErrorFolder").Text = error;
                Call(dialog, "button_OK_Click");
            }
            Assert.Equal(error, new ErrorFolderSettings().GetErrorFolderSettings().ErrorFolderPath);
            Directory.Delete("/tmp/" + name, true);
        }

        [Fact]
        public void AboutShowsTheVersionOverItsPicture()
        {
            // from the program's Main, in a domain of its own (where SELLELOR.exe is the entry
            // assembly, whose copyright About shows); About opens once the main window is idle
            AppDomain program = AppDomain.CreateDomain("SELLELOR", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                program.DoCallBack(OpenAboutWhenIdle);
                program.ExecuteAssembly(typeof(SELLELOR.NoticeServer).Assembly.Location);
                Assert.Equal("Version 0.0.0.0 over a picture", program.GetData("about"));
            }
            finally
            {
                AppDomain.Unload(program);
            }
        }

        private static void OpenAboutWhenIdle()
        {
            EventHandler idle = null;
            idle = delegate
            {
                Application.Idle -= idle;
                using (Form about = new SELLELOR.Applications.MainDialog.AboutSELLELOR())
                    AppDomain.CurrentDomain.SetData("about", Field<Label>(about, "label_Version").Text + (about.BackgroundImage != null ? " over a picture" : ""));
                foreach (System.Runtime.Remoting.Channels.IChannel channel in System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels)
                    System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(channel);
                // without monitoring and error folders closing asks first
                Answer("Yes");
                SELLELOR.Applications.MainDialog.GUI.MainList.Instance.Close();
            };
            Application.Idle += idle;
        }

        [Fact]
        public void TheServicesNoticePopsUpInTheWindowProgram()
        {
            using (Form owner = new Form())
            {
                IntPtr handle = owner.Handle;
                Assert.NotNull(SELLELOR.NoticeServer.Start(owner));
                // the service's call (ClassFileInfo is compiled into both programs: take the window program's)
                Type type = typeof(SELLELOR.NoticeServer).Assembly.GetType("RemoteTranceObject.ClassFileInfo");
                object notice = Activator.GetObject(type, "ipc://processfmu/SellelorObject.rem");
                type.GetMethod("DataTrance").Invoke(notice, new object[] { "/tmp/sellelor/in", "/tmp/sellelor/out", new List<string> { "invoice.pdf" } });
                Form shown = null;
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
