/*
 * Builds the WC3 password-policy section, gated by one condition and holding eight properties,
 * 30100 through 30107, in display order. Each property carries its own access ID. The list
 * property also gets a ValuesPropertyId, and the two track bars each get a LimitPropertyId.
 */
namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
    public sealed class PasswordPolicyEntityBuilder:ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity section = new SectionEntity();
            section.DeviceGeneration = DeviceGeneration.WC3;
            // CheckSection fetches 1059575 and compares its string value with "On". Any other
            // value or an error result hides the whole section.
            SectionCondition condition1 = new SectionCondition(1059575);
            condition1.Value = "On";
            section.AddCondition(condition1);

            // Adding straight to the Properties list has the same effect as AddProperty and keeps
            // this order.
            ListPropertyEntity usePasswordPolicies = new ListPropertyEntity(30100);
            usePasswordPolicies.PropertyAccessID = 1078676;
            usePasswordPolicies.ValuesPropertyId = 2127252;
            section.Properties.Add(usePasswordPolicies);
            // The two track bars differ only in their property, access and limit IDs.
            TrackBarPropertyEntity thresholdForPasswordRule = new TrackBarPropertyEntity(30101);
            thresholdForPasswordRule.PropertyAccessID = 1078677;
            thresholdForPasswordRule.LimitPropertyId = 2127253;
            section.Properties.Add(thresholdForPasswordRule);
            TrackBarPropertyEntity thresholdForPasswordLength = new TrackBarPropertyEntity(30102);
            thresholdForPasswordLength.PropertyAccessID = 1078678;
            thresholdForPasswordLength.LimitPropertyId = 2127254;
            section.Properties.Add(thresholdForPasswordLength);
            // Checkbox values arrive from the device as "On" or "Off" strings and become booleans
            // on load, then are written back as "On" or "Off" on save.
            CheckBoxPropertyEntity prohibitSimilarityWithLoginName = new CheckBoxPropertyEntity(30103);
            prohibitSimilarityWithLoginName.PropertyAccessID = 1078679;
            section.Properties.Add(prohibitSimilarityWithLoginName);
            CheckBoxPropertyEntity prohibitContinuousCharacters = new CheckBoxPropertyEntity(30104);
            prohibitContinuousCharacters.PropertyAccessID = 1078680;
            section.Properties.Add(prohibitContinuousCharacters);
            CheckBoxPropertyEntity prohibitSequentialCharacters = new CheckBoxPropertyEntity(30105);
            prohibitSequentialCharacters.PropertyAccessID = 1078681;
            section.Properties.Add(prohibitSequentialCharacters);
            CheckBoxPropertyEntity prohibitUsedPasswordHistory = new CheckBoxPropertyEntity(30106);
            prohibitUsedPasswordHistory.PropertyAccessID = 1078682;
            section.Properties.Add(prohibitUsedPasswordHistory);
            CheckBoxPropertyEntity highRestrictive = new CheckBoxPropertyEntity(30107);
            highRestrictive.PropertyAccessID = 1078683;
            section.Properties.Add(highRestrictive);
            return section;
        }

        #endregion
    }
}
