/*
 * Builds the advanced fax settings section: a SectionEntity tagged for six device generations,
 * holding five track-bar settings and two list settings. InitSectionEntity creates a new section
 * on every call, so separate builds never share entity objects. Unlike the basic section, it adds
 * no SectionCondition. Each entity gets its setting id, its access id and the id of the property
 * that supplies its limits or choices, and all seven are added in one batch at the end.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
	public class AdvancedSectionSectEntBuilder : ISectionEntityBuilder
	{
		#region Implementation of ISectionEntityBuilder

		public SectionEntity InitSectionEntity(bool MultiSetStyle)
		{
			SectionEntity result = new SectionEntity();
			
			// The generation flags are OR-ed into one value, so the section carries all six
			// generations at once.
			result.DeviceGeneration = DeviceGeneration.WC1
				| DeviceGeneration.WC2Falcon3
				| DeviceGeneration.WC2Stratos
				| DeviceGeneration.WC3Cassiopeia
				| DeviceGeneration.WC3Saturn
				| DeviceGeneration.GDI3;


			// Each track bar reads its range from LimitPropertyId and has StepPropertyId set to
			// -1. The basic section's DuplexReductionRate bar leaves StepPropertyId unassigned
			// instead.
			TrackBarPropertyEntity autoResetTime = new TrackBarPropertyEntity((int)FaxPropertyIDs.AutoResetTime);
			// The access id must be set because the PropertyEntity constructor leaves it at -1,
			// and while it is -1 the Access getter reports Unknown.
			autoResetTime.PropertyAccessID = (int)FaxPropertyAccessIDs.AutoResetTime;
			autoResetTime.LimitPropertyId = (int)FaxPropertyValueIDs.AutoResetTime;
			autoResetTime.StepPropertyId = -1;


			TrackBarPropertyEntity autoLogoutTime = new TrackBarPropertyEntity((int)FaxPropertyIDs.AutoLogoutTime);
			autoLogoutTime.PropertyAccessID = (int)FaxPropertyAccessIDs.AutoLogoutTime;
			autoLogoutTime.LimitPropertyId = (int)FaxPropertyValueIDs.AutoLogoutTime;
			autoLogoutTime.StepPropertyId = -1;

			
			TrackBarPropertyEntity jamMaximumCount =  new TrackBarPropertyEntity((int)FaxPropertyIDs.JamMaximumCount);
			jamMaximumCount.PropertyAccessID =(int)FaxPropertyAccessIDs.JamMaximumCount;
			jamMaximumCount.LimitPropertyId =(int)FaxPropertyValueIDs.JamMaximumCount;
			jamMaximumCount.StepPropertyId = -1;
			

			TrackBarPropertyEntity jamReceivePageMaximum = new TrackBarPropertyEntity((int)FaxPropertyIDs.JamReceivePageMaximum);
			jamReceivePageMaximum.PropertyAccessID = (int)FaxPropertyAccessIDs.JamReceivePageMaximum;
			jamReceivePageMaximum.LimitPropertyId = (int)FaxPropertyValueIDs.JamReceivePageMaximum;
			jamReceivePageMaximum.StepPropertyId = -1;


			TrackBarPropertyEntity protocolMonitorErrorCount = new TrackBarPropertyEntity((int)FaxPropertyIDs.ProtocolMonitorErrorCount);
			protocolMonitorErrorCount.PropertyAccessID = (int)FaxPropertyAccessIDs.ProtocolMonitorErrorCount;
			protocolMonitorErrorCount.LimitPropertyId = (int)FaxPropertyValueIDs.ProtocolMonitorErrorCount;
			protocolMonitorErrorCount.StepPropertyId = -1;
			
			
			// The two list settings carry a ValuesPropertyId in place of the track bars' limit and
			// step ids.
			ListPropertyEntity ssLmemoryAreaReception = new ListPropertyEntity((int)FaxPropertyIDs.MemoryAreaReception);
			ssLmemoryAreaReception.PropertyAccessID = (int)FaxPropertyAccessIDs.MemoryAreaReception;
			ssLmemoryAreaReception.ValuesPropertyId = (int)FaxPropertyValueIDs.MemoryAreaReception;

			ListPropertyEntity wc2WeekStartDay = new ListPropertyEntity((int)FaxPropertyIDs.WeekStartDay);
			wc2WeekStartDay.PropertyAccessID = (int)FaxPropertyAccessIDs.WeekStartDay;
			wc2WeekStartDay.ValuesPropertyId = (int)FaxPropertyValueIDs.WeekStartDay;
			
			// The seven entities are passed in the order they were created.
			result.AddProperties( new PropertyEntity[]  {  autoResetTime, autoLogoutTime, jamMaximumCount, jamReceivePageMaximum
				, protocolMonitorErrorCount, 
				ssLmemoryAreaReception, wc2WeekStartDay}  );
			return result;

		}

		#endregion
	}
}
