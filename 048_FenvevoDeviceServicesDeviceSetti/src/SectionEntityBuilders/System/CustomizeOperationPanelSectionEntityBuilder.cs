/*
 * Builds the operation panel customization section for WC3 devices. It is guarded by a condition
 * that property 0x102AF7 equals "On". Fifteen list entries follow: eleven soft-key buttons and
 * four shortcut buttons, with ids from 30300 upward and access and values ids derived from each
 * id. Soft keys 4 through 11 also accept a null value. Keys 1 to 3 and the four shortcut buttons
 * do not.
 */
using System;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
    public sealed class CustomizeOperationPanelSectionEntityBuilder : ISectionEntityBuilder 
    {
        public SectionEntity InitSectionEntity(Boolean multiSetStyle) 
        {
            SectionEntity res = new SectionEntity();
            // A single WC3 flag, not one of the ORed combinations used by some other builders.
            res.DeviceGeneration = DeviceGeneration.WC3;

            // The condition id carries the 0x100000 offset seen on access ids.
            // SmbClientSectionEntBuilder uses the same id and the same "On" value.
            SectionCondition supportCustomOperationPanelCond = new SectionCondition(0x102AF7);
            supportCustomOperationPanelCond.Value = "On";
            res.AddCondition(supportCustomOperationPanelCond);

            ListPropertyEntity softKey1Button = new ListPropertyEntity(30300);
            // 30300 is 0x765C, so the access id is 0x10765C and the values id is 0x20765C. Every
            // button below steps the same way; for example, 30314 gives 0x10766A and 0x20766A.
            softKey1Button.PropertyAccessID = 0x10765C;
            softKey1Button.ValuesPropertyId = 0x20765C;
            res.AddProperty(softKey1Button);
            
            ListPropertyEntity softKey2Button = new ListPropertyEntity(30301);
            softKey2Button.PropertyAccessID = 0x10765D;
            softKey2Button.ValuesPropertyId = 0x20765D;
            res.AddProperty(softKey2Button);
            
            ListPropertyEntity softKey3Button = new ListPropertyEntity(30302);
            softKey3Button.PropertyAccessID = 0x10765E;
            softKey3Button.ValuesPropertyId = 0x20765E;
            res.AddProperty(softKey3Button);
            
            ListPropertyEntity softKey4Button = new ListPropertyEntity(30303);
            softKey4Button.PropertyAccessID = 0x10765F;
            softKey4Button.ValuesPropertyId = 0x20765F;
            // IsNullAvailable first appears here and is set on keys 4 to 11 only.
            softKey4Button.IsNullAvailable = true;
            res.AddProperty(softKey4Button);
            
            ListPropertyEntity softKey5Button = new ListPropertyEntity(30304);
            softKey5Button.PropertyAccessID = 0x107660;
            softKey5Button.ValuesPropertyId = 0x207660;
            softKey5Button.IsNullAvailable = true;
            res.AddProperty(softKey5Button);
            
            ListPropertyEntity softKey6Button = new ListPropertyEntity(30305);
            softKey6Button.PropertyAccessID = 0x107661;
            softKey6Button.ValuesPropertyId = 0x207661;
            softKey6Button.IsNullAvailable = true;
            res.AddProperty(softKey6Button);
            
            ListPropertyEntity softKey7Button = new ListPropertyEntity(30306);
            softKey7Button.PropertyAccessID = 0x107662;
            softKey7Button.ValuesPropertyId = 0x207662;
            softKey7Button.IsNullAvailable = true;
            res.AddProperty(softKey7Button);
            
            ListPropertyEntity softKey8Button = new ListPropertyEntity(30307);
            softKey8Button.PropertyAccessID = 0x107663;
            softKey8Button.ValuesPropertyId = 0x207663;
            softKey8Button.IsNullAvailable = true;
            res.AddProperty(softKey8Button);
            
            ListPropertyEntity softKey9Button = new ListPropertyEntity(30308);
            softKey9Button.PropertyAccessID = 0x107664;
            softKey9Button.ValuesPropertyId = 0x207664;
            softKey9Button.IsNullAvailable = true;
            res.AddProperty(softKey9Button);
            
            ListPropertyEntity softKey10Button = new ListPropertyEntity(30309);
            softKey10Button.PropertyAccessID = 0x107665;
            softKey10Button.ValuesPropertyId = 0x207665;
            softKey10Button.IsNullAvailable = true;
            res.AddProperty(softKey10Button);
            
            ListPropertyEntity softKey11Button = new ListPropertyEntity(30310);
            softKey11Button.PropertyAccessID = 0x107666;
            softKey11Button.ValuesPropertyId = 0x207666;
            softKey11Button.IsNullAvailable = true;
            res.AddProperty(softKey11Button);
            
            // The shortcut buttons continue the id sequence at 30311 and leave IsNullAvailable
            // unset.
            ListPropertyEntity ssToCopyButton = new ListPropertyEntity(30311);
            ssToCopyButton.PropertyAccessID = 0x107667;
            ssToCopyButton.ValuesPropertyId = 0x207667;
            res.AddProperty(ssToCopyButton);
            
            ListPropertyEntity ssToScanButton = new ListPropertyEntity(30312);
            ssToScanButton.PropertyAccessID = 0x107668;
            ssToScanButton.ValuesPropertyId = 0x207668;
            res.AddProperty(ssToScanButton);
            
            ListPropertyEntity ssToFaxButton = new ListPropertyEntity(30313);
            ssToFaxButton.PropertyAccessID = 0x107669;
            ssToFaxButton.ValuesPropertyId = 0x207669;
            res.AddProperty(ssToFaxButton);
            
            ListPropertyEntity ssToSendFaxButton = new ListPropertyEntity(30314);
            ssToSendFaxButton.PropertyAccessID = 0x10766A;
            ssToSendFaxButton.ValuesPropertyId = 0x20766A;
            res.AddProperty(ssToSendFaxButton);

            // AddProperty was called once per entry, in ascending id order.
            return res;
        }

    }
}
