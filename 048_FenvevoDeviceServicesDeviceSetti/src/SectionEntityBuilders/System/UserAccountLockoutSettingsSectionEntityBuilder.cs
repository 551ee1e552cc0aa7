/*
 * Builds the WC3 user-account lockout section, shown only when operator 1059575 reads "On", the
 * same gate as the password-policy section. It holds four properties, 30200 to 30203, in display
 * order, each with its own access ID.
 */
namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
    public sealed class UserAccountLockoutSettingsSectionEntityBuilder:ISectionEntityBuilder
    {

        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
	       SectionEntity section = new SectionEntity();
		section.DeviceGeneration = DeviceGeneration.WC3;
                SectionCondition condition1 = new SectionCondition(1059575);
                condition1.Value = "On";
                section.AddCondition(condition1);
            ListPropertyEntity setUserAccountLockout = new ListPropertyEntity(30200);
            setUserAccountLockout.PropertyAccessID = 1078776;
	    section.AddProperty(setUserAccountLockout);
            // The two track bars each get a LimitPropertyId and the last list property a
            // ValuesPropertyId; 30200 has neither.
            TrackBarPropertyEntity maximumFailedLoginAttempt = new TrackBarPropertyEntity(30201);
            maximumFailedLoginAttempt.PropertyAccessID = 1078777;
            maximumFailedLoginAttempt.LimitPropertyId = 2127353;
            section.AddProperty(maximumFailedLoginAttempt);
            TrackBarPropertyEntity lockoutDuration = new TrackBarPropertyEntity(30202);
            lockoutDuration.PropertyAccessID = 1078778;
            lockoutDuration.LimitPropertyId = 2127354;
            section.AddProperty(lockoutDuration);
            ListPropertyEntity lockoutCounterResetTime = new ListPropertyEntity(30203);
            lockoutCounterResetTime.PropertyAccessID = 1078779;
	    lockoutCounterResetTime.ValuesPropertyId = 2127355;
            section.AddProperty(lockoutCounterResetTime);


            return section;
        }

        #endregion
    }
}
