/*
 * Builds the common management section by adding each entity directly to res.Properties rather
 * than through AddProperty or AddProperties. Entries cover a condition holder, two hidden machine
 * codes, models and trays, authentication and guest settings, and weekly timer values.
 * multiSetStyle picks the values source for two lists, trayMat and engineSpeedType. The two
 * track-bar entries take a limit id where list entries take a values id.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class MngmCommonSectEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity res = new SectionEntity();

            // not designed here: used to save value of property for using as condition for other List properties
            PropertyEntity currentBoardEntity = new PropertyEntity(2104340);
            // Like address and printerModel below, this entry is added without a PropertyAccessID.
            res.Properties.Add(currentBoardEntity);

            // 5066 is 0x13CA, so its access id is 0x1013CA. This is the same 0x100000 offset used
            // throughout.
            PropertyEntity machCode = new PropertyEntity(5066);
            machCode.PropertyAccessID = 0x1013CA;
            machCode.IsInvisible = true;
            res.Properties.Add(machCode);

            PropertyEntity machCodeApplied = new PropertyEntity(5160);
            machCodeApplied.PropertyAccessID = 0x101428;
            res.Properties.Add(machCodeApplied);
            // IsInvisible is set after the Add call. It still reaches the stored entry because the
            // list holds a reference to this same object.
            machCodeApplied.IsInvisible = true;

            ListPropertyEntity address;
            address = new ListPropertyEntity(0x1400);
            res.Properties.Add(address);

            // Property id 0x139C is the id that PermitListSectEntBuilder checks with its not-null
            // section condition.
            ListPropertyEntity printerModel;
            printerModel = new ListPropertyEntity(0x139C);
            res.Properties.Add(printerModel);

            ListPropertyEntity trayMat = new ListPropertyEntity(0x13AB);
            // trayMat always keeps 0x201B67 as its secondary id. Its values id is 0x201B67 in
            // multi-set style and 0x1644 otherwise, so in multi-set style the two ids are equal.
            trayMat.ValuesPropertyId = multiSetStyle ? 0x201B67 : 0x1644;
            trayMat.SecondaryPropertyId = 0x201B67;
            trayMat.PropertyAccessID = 0x1013AB;
            res.Properties.Add(trayMat);

            ListPropertyEntity useFeatureInstall = new ListPropertyEntity(0x141F);
            useFeatureInstall.PropertyAccessID = 0x10141F;
            useFeatureInstall.ValuesPropertyId = 0x201C6F;
            res.Properties.Add(useFeatureInstall);

            ListPropertyEntity colorMode = new ListPropertyEntity(0x142A);
            colorMode.PropertyAccessID = 0x10142A;
            colorMode.ValuesPropertyId = 0x201C7A;
            res.Properties.Add(colorMode);

            ListPropertyEntity engineSpeedType = new ListPropertyEntity(0x1401);
            // This is the only entry here made editable and given PriorityOrder 1. Its values come
            // from 0x201C14 in multi-set style, otherwise from 0x1402.
            engineSpeedType.IsEditable = true;
            engineSpeedType.PriorityOrder = 1;
            engineSpeedType.ValuesPropertyId = multiSetStyle ? 0x201C14 : 0x1402;
            engineSpeedType.PropertyAccessID = 0x101401;
            res.Properties.Add(engineSpeedType);

            // 5087 is 0x13DF, which matches its access id 0x1013DF.
            ListPropertyEntity internetFaxEMailPassword = new ListPropertyEntity(5087);
            internetFaxEMailPassword.ValuesPropertyId = 0x201BC6;
            internetFaxEMailPassword.PropertyAccessID = 0x1013DF;
            res.Properties.Add(internetFaxEMailPassword);
            
            
            ListPropertyEntity lcdContrast = new ListPropertyEntity(5059);
            lcdContrast.ValuesPropertyId = 0x201BAE;
            lcdContrast.PropertyAccessID = 0x1013C3;
            res.Properties.Add(lcdContrast);
          
            PropertyEntity language = new PropertyEntity(5013);
            language.PropertyAccessID = 0x101395;
            res.Properties.Add(language);

            PropertyEntity scanIpAddress = new PropertyEntity(6118);
            scanIpAddress.PropertyAccessID = 0x1017E6;
            res.Properties.Add(scanIpAddress);

            ListPropertyEntity scanEmailSubjectList = new ListPropertyEntity(6119);
            scanEmailSubjectList.PropertyAccessID = 0x1017E7;
            scanEmailSubjectList.ValuesPropertyId = 0x201BF1;
            res.Properties.Add(scanEmailSubjectList);
            ListPropertyEntity quickMenuReg = new ListPropertyEntity(5128);
            quickMenuReg.PropertyAccessID = 0x101408;
            quickMenuReg.ValuesPropertyId = 0x201C25;
            res.Properties.Add(quickMenuReg);
            
            ListPropertyEntity enableDevice = new ListPropertyEntity(5140);
            enableDevice.PropertyAccessID = 0x101414;
            enableDevice.ValuesPropertyId = 0x201C47;
            res.Properties.Add(enableDevice);

            ListPropertyEntity enableDeviceAuthentication = new ListPropertyEntity(5142);
            enableDeviceAuthentication.PropertyAccessID = 0x101416;
            enableDeviceAuthentication.ValuesPropertyId = 0x201C50;
            res.Properties.Add(enableDeviceAuthentication);
    
            ListPropertyEntity guestAuthority = new ListPropertyEntity(5149);
            guestAuthority.PropertyAccessID = 0x10141D;
            guestAuthority.ValuesPropertyId = 0x201C6B;
            res.Properties.Add(guestAuthority);

            // A track bar, so the 0x201C6C id is set as LimitPropertyId rather than as a values
            // list.
            TrackBarPropertyEntity guestInactiveTime = new TrackBarPropertyEntity(5150);
            guestInactiveTime.PropertyAccessID = 0x10141E;
            guestInactiveTime.LimitPropertyId = 0x201C6C;
            res.Properties.Add(guestInactiveTime);

            ListPropertyEntity defaultFunctionP = new ListPropertyEntity(5172);
            defaultFunctionP.PropertyAccessID = 0x101434;
            defaultFunctionP.ValuesPropertyId = 0x201C84;
            res.Properties.Add(defaultFunctionP);

            ListPropertyEntity allowAutoClear = new ListPropertyEntity(5181);
            allowAutoClear.PropertyAccessID = 0x10143D;
            allowAutoClear.ValuesPropertyId = 0x201C89;
            res.Properties.Add(allowAutoClear);
            
            // The weekly timer entries use ids 31000 to 31004. 31000 is 0x7918, so the access ids
            // run from 0x107918 to 0x10791C, with matching 0x20xxxx ids for values.
            ListPropertyEntity weeklyTimerDay = new ListPropertyEntity(31000);
            weeklyTimerDay.PropertyAccessID = 0x107918;
            weeklyTimerDay.ValuesPropertyId = 0x207918;
            res.Properties.Add(weeklyTimerDay);

            ListPropertyEntity firstStartTimerHour = new ListPropertyEntity(31001);
            firstStartTimerHour.PropertyAccessID = 0x107919;
            firstStartTimerHour.ValuesPropertyId = 0x207919;
            res.Properties.Add(firstStartTimerHour);

            ListPropertyEntity firstStartTimerMinute = new ListPropertyEntity(31002);
            firstStartTimerMinute.PropertyAccessID = 0x10791A;
            firstStartTimerMinute.ValuesPropertyId = 0x20791A;
            res.Properties.Add(firstStartTimerMinute);

            ListPropertyEntity secondStartTimerHour = new ListPropertyEntity(31003);
            secondStartTimerHour.PropertyAccessID = 0x10791B;
            secondStartTimerHour.ValuesPropertyId = 0x20791B;
            res.Properties.Add(secondStartTimerHour);

            // The last entry is a track bar, so its 0x20791C id is stored as its limit.
            TrackBarPropertyEntity secondStartTimerMinuteRate = new TrackBarPropertyEntity(31004);
            secondStartTimerMinuteRate.PropertyAccessID = 0x10791C;
            secondStartTimerMinuteRate.LimitPropertyId = 0x20791C;
            res.Properties.Add(secondStartTimerMinuteRate);

            return res;
        }
	}
}
