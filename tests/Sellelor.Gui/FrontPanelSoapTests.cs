/*
 * Exercises HPSoapController and FrontPanelTemplateDlg against a StandInDevice responder on
 * loopback. Connect and Device build a controller that logs in as Admin with Local authentication,
 * and Workflow builds a published workflow with two comment index items and fixed share settings.
 * Each test starts its own StandInDevice and disposes it at the end, so whatever the responder
 * stores lasts only for that test. InitProc is the login and must succeed before any workflow
 * call. The front panel test drives the dialog's private fields and handlers through
 * WindowProgramTests, then checks over SOAP what the device kept.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SELLELOR.Applications.FrontPanelTemplate.GUI;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using Xunit;

namespace Fenvevo.Tests.Sellelor.Gui
{
    public class FrontPanelSoapTests
    {
        private static HPSoapController Connect(StandInDevice device, string password)
        {
            return new HPSoapController(Device(password), device.Port);
        }

        /// <summary>
        /// Only the password varies, which lets a test log in with a wrong one.
        /// </summary>
        private static DeviceSettingsValue Device(string password)
        {
            DeviceSettingsValue value = new DeviceSettingsValue();
            value.IPAddress = "127.0.0.1";
            DeviceSettingsValue.CommunicationSettings c = new DeviceSettingsValue.CommunicationSettings();
            c.strUserName = "Admin";
            c.strPassword = password;
            c.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Local;
            value.CommunicationData = c;
            return value;
        }

        /// <summary>
        /// Only the name and SharePassword vary. The two EnterComment items start in the order
        /// Dept, Note with empty item data lists, and the update test reverses that order.
        /// </summary>
        private static WorkflowSettingsValue Workflow(string name, string password)
        {
            WorkflowSettingsValue w = new WorkflowSettingsValue();
            w.WorkflowName = name;
            w.SharePassword = password;
            w.PublicityData = WorkflowSettingsValue.Publicity.Published;
            w.WorkFlowList = new List<WorkflowSettingsValue.WorkflowData>();
            foreach (string item in new[] { "Dept", "Note" })
                w.WorkFlowList.Add(new WorkflowSettingsValue.WorkflowData { sItemName = item, indexCategory = WorkflowSettingsValue.IndexCategory.EnterComment, itemDataList = new List<string>() });
            w.ShareFolder = "scans";
            w.LoginUserName = "scan";
            w.LoginPassword = "pw";
            return w;
        }

        [Fact]
        public void WorkflowsAreAddedListedUpdatedReorderedAndDeletedOnTheDevice()
        {
            using (StandInDevice device = new StandInDevice())
            {
                HPSoapController soap = Connect(device, "Admin");
                Assert.True(soap.InitProc());
                // SetWorkflowData returns the number the device assigned; a and b serve as the
                // workflow ids from here on.
                int a = soap.SetWorkflowData(Workflow("Invoices", ""));
                int b = soap.SetWorkflowData(Workflow("Letters", "1234"));
                // The list is expected in insertion order, each entry formatted as "number name".
                Assert.Equal(new[] { a + " Invoices", b + " Letters" }, soap.GetWorkflowList().ConvertAll(w => w.WorkflowNumber + " " + w.WorkflowName));

                // The detail is read with the share password that b was saved with.
                WorkflowSettingsValue detail = soap.GetWorkflowDetailData(b, "1234");
                Assert.Equal("scans", detail.ShareFolder);
                // refused on the device's answer to the wrong workflow password, not on a communication failure
                System.Exception wrong = Assert.ThrowsAny<System.Exception>(() => soap.DeleteWorkflowData(b, "wrong"));
                // The type is checked by its name rather than by the type itself.
                Assert.Equal("SoapControllerException", wrong.GetType().Name);

                // renamed, its index items in the other order
                WorkflowSettingsValue renamed = Workflow("Post", "1234");
                // The update is aimed at b through its WorkflowNumber.
                renamed.WorkflowNumber = b;
                // Reverse turns Dept, Note into Note, Dept, so the check on the read-back order
                // shows that the new order was stored.
                renamed.WorkFlowList.Reverse();
                soap.UpdateWorkflowData(renamed, "1234");
                Assert.Equal("Post", soap.SearchWorkflowById(b).WorkflowName);
                Assert.Equal(new[] { "Note", "Dept" }, soap.GetWorkflowDetailData(b, "1234").WorkFlowList.ConvertAll(i => i.sItemName));

                // Workflow a was saved with an empty share password, so it is deleted with "".
                soap.DeleteWorkflowData(a, "");
                // With a deleted, only b remains.
                Assert.Equal(1, soap.GetWorkflowCount());
            }
        }

        [Fact]
        public void AWrongDevicePasswordFailsTheLogin()
        {
            using (StandInDevice device = new StandInDevice())
            {
                // Connect only builds the controller; the refusal comes from InitProc.
                System.Exception refused = Assert.ThrowsAny<System.Exception>(() => Connect(device, "nope").InitProc());
                // 089's login refused on the result code of login_system (its catch-all passes that exception's message on),
                // not on a communication failure
                Assert.Equal("SoapControllerException", refused.GetType().Name);
                // The message also names the exception type, as passed on by the catch-all.
                Assert.Contains("SoapControllerException", refused.Message);
            }
        }

        /// <summary>
        /// The front panel dialog (device port 8080) adds a workflow with B/W original quality Text; the
        /// device keeps Text, and the workflow selected in a new dialog shows Text again.
        /// </summary>
        [Fact]
        public void TheBlackAndWhiteQualitySavedFromTheFrontPanelReadsBack()
        {
            // The dialog connects to a fixed port, so the responder is started on it.
            using (StandInDevice device = new StandInDevice(8080))
            {
                using (FrontPanelTemplateDlg dialog = new FrontPanelTemplateDlg(Device("Admin")))
                {
                    // Show creates the window before its handlers are called.
                    dialog.Show();
                    WindowProgramTests.Call(dialog, "button_AddWorkflow_Click");
                    // Each pair names the text box as "textBox_" plus the first entry and gives
                    // the text to enter.
                    foreach (string[] box in new[] { new[] { "WorkflowName", "Scans" }, new[] { "OwnerName", "Admin" }, new[] { "IPaddress", "127.0.0.1" },
                        new[] { "ShareFolder", "scans" }, new[] { "LoginUserName", "scan" }, new[] { "LoginPassword", "pw" }, new[] { "FileName", "doc" } })
                        WindowProgramTests.Field<TextBox>(dialog, "textBox_" + box[0]).Text = box[1];
                    // The index is the enum value TEXT cast to int, which holds only while the
                    // combo's items follow OriginalQuality's order.
                    WindowProgramTests.Field<ComboBox>(dialog, "comboBox_OriQuality_BW").SelectedIndex = (int)SELLELOR.Applications.FrontPanelTemplate.OriginalQuality.TEXT;
                    // Applying to the list is what reaches the device; the SOAP read below finds
                    // the workflow there.
                    WindowProgramTests.Call(dialog, "button_ApplyToList_Click");
                }
                HPSoapController soap = Connect(device, "Admin");
                Assert.True(soap.InitProc());
                // The first listed workflow is taken as the one just applied.
                WorkflowSettingsValue saved = soap.GetWorkflowList()[0];
                // The detail is read with an empty share password, since the dialog was given
                // none.
                Assert.Equal(WorkflowSettingsValue.OriginalImage.TEXT, soap.GetWorkflowDetailData(saved.WorkflowNumber, "").BlackAndWhiteData.originalImage);
                using (FrontPanelTemplateDlg dialog = new FrontPanelTemplateDlg(Device("Admin")))
                {
                    dialog.Show();
                    // Selecting the first row loads that workflow into the dialog's controls, so
                    // the combo shows the quality that was stored.
                    WindowProgramTests.Field<DataGridView>(dialog, "dataGridView_WorkflowSettings").Rows[0].Selected = true;
                    Assert.Equal("Text", WindowProgramTests.Field<ComboBox>(dialog, "comboBox_OriQuality_BW").Text);
                }
            }
        }
    }
}
