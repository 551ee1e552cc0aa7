using System.Collections.Generic;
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
            DeviceSettingsValue value = new DeviceSettingsValue();
            value.IPAddress = "127.0.0.1";
            DeviceSettingsValue.CommunicationSettings c = new DeviceSettingsValue.CommunicationSettings();
            c.strUserName = "Admin";
            c.strPassword = password;
            c.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Local;
            value.CommunicationData = c;
            return new HPSoapController(value, device.Port);
        }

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
                int a = soap.SetWorkflowData(Workflow("Invoices", ""));
                int b = soap.SetWorkflowData(Workflow("Letters", "1234"));
                Assert.Equal(new[] { a + " Invoices", b + " Letters" }, soap.GetWorkflowList().ConvertAll(w => w.WorkflowNumber + " " + w.WorkflowName));

                WorkflowSettingsValue detail = soap.GetWorkflowDetailData(b, "1234");
                Assert.Equal("scans", detail.ShareFolder);
                Assert.ThrowsAny<System.Exception>(() => soap.DeleteWorkflowData(b, "wrong"));

                // renamed, its index items in the other order
                WorkflowSettingsValue renamed = Workflow("Post", "1234");
                renamed.WorkflowNumber = b;
                renamed.WorkFlowList.Reverse();
                soap.UpdateWorkflowData(renamed, "1234");
                Assert.Equal("Post", soap.SearchWorkflowById(b).WorkflowName);
                Assert.Equal(new[] { "Note", "Dept" }, soap.GetWorkflowDetailData(b, "1234").WorkFlowList.ConvertAll(i => i.sItemName));

                soap.DeleteWorkflowData(a, "");
                Assert.Equal(1, soap.GetWorkflowCount());
            }
        }

        [Fact]
        public void AWrongDevicePasswordFailsTheLogin()
        {
            using (StandInDevice device = new StandInDevice())
                Assert.ThrowsAny<System.Exception>(() => Connect(device, "nope").InitProc());
        }
    }
}
