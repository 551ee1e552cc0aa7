/*
 * Builds the basic fax settings section, the largest section built here: thirty-six entities plus
 * four conditions, tagged for the same six generations as the advanced section. Conditions on the
 * core-service Function, Zero, Physicaltray and StartingMaintenanceMode properties are created and
 * added as the method goes. Most entities are ListPropertyEntity objects wired to a FaxPropertyIDs
 * id, its access id and a same-named values id. Two hidden flags, one track bar and two plain
 * PropertyEntity settings make up the rest. Everything is passed to AddProperties in one array
 * whose order differs from the order of creation.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
	public class BasicSectionSectEntBuilder : ISectionEntityBuilder{
		
		#region Implementation of ISectionEntityBuilder
		public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity result = new SectionEntity();
			// These are the same six generation flags as the advanced section, OR-ed into one
			// value.
			result.DeviceGeneration = DeviceGeneration.WC1
				| DeviceGeneration.WC2Falcon3
				| DeviceGeneration.WC2Stratos
				| DeviceGeneration.WC3Cassiopeia
				| DeviceGeneration.WC3Saturn
				| DeviceGeneration.GDI3;

			//ECM does not deal with FAX so we don't return basic settings for ecm to avoid showing a blank
			SectionCondition scNotEcm = new SectionCondition((int)CoreServicesProperty.Function);
			// All four conditions in this builder set GetValueOnly and leave IsNotNull, Value and
			// LogicType at their defaults.
			scNotEcm.GetValueOnly = true;

			SectionCondition scNoZero = new SectionCondition((int)CoreServicesProperty.Zero);
			scNoZero.GetValueOnly = true;

			result.AddCondition(scNotEcm);
			result.AddCondition(scNoZero);
			
			// Function is both a condition operand and a visible setting. Here it is a list entity
			// on the fax ids, while the condition above uses the core-service Function id.
			ListPropertyEntity function = new ListPropertyEntity((int)FaxPropertyIDs.Function);
			function.PropertyAccessID = (int) FaxPropertyAccessIDs.Function;
			function.ValuesPropertyId = (int)FaxPropertyValueIDs.Function;
			
			// Physicaltray is used here as a value-only condition. The reception and default WC3
			// builders test the same property with IsNotNull instead.
			SectionCondition sc5005 = new SectionCondition((int) CoreServicesProperty.Physicaltray);
			sc5005.GetValueOnly = true;

			result.AddCondition(sc5005);

			// StartingMaintenanceMode is the fourth and last condition; like the others, it only
			// sets GetValueOnly.
			SectionCondition sc = new SectionCondition((int)CoreServicesProperty.StartingMaintenanceMode);
			sc.GetValueOnly = true;
			result.AddCondition(sc);
			
			// DeviceName gets only an access id and no values id, because a plain PropertyEntity
			// has no ValuesPropertyId. NameOfService below is built the same way.
			PropertyEntity deviceName = new PropertyEntity((int)FaxPropertyIDs.DeviceName);
			deviceName.PropertyAccessID = (int)FaxPropertyAccessIDs.DeviceName;
			
			ListPropertyEntity recieveMode = new ListPropertyEntity((int)FaxPropertyIDs.ReceiveMode);
			recieveMode.PropertyAccessID = (int)FaxPropertyAccessIDs.ReceiveMode;
			recieveMode.ValuesPropertyId = (int)FaxPropertyValueIDs.ReceiveMode;
			
			// Every list setting in this method points ValuesPropertyId at the FaxPropertyValueIDs
			// entry with the same name as its setting and access ids.
			ListPropertyEntity toneDialPulse = new ListPropertyEntity((int)FaxPropertyIDs.ToneOrPulse);
			toneDialPulse.PropertyAccessID = (int) FaxPropertyAccessIDs.ToneOrPulse;
			toneDialPulse.ValuesPropertyId = (int) FaxPropertyValueIDs.ToneOrPulse;
			
			ListPropertyEntity mode = new ListPropertyEntity((int)FaxPropertyIDs.Mode);
			mode.PropertyAccessID = (int)FaxPropertyAccessIDs.Mode;
			mode.ValuesPropertyId = (int)FaxPropertyValueIDs.Mode;

			ListPropertyEntity printerPriorityReception = new ListPropertyEntity((int)FaxPropertyIDs.PrinterPriorityCopy);
			printerPriorityReception.PropertyAccessID = (int)FaxPropertyAccessIDs.PrinterPriorityCopy;
			printerPriorityReception.ValuesPropertyId = (int)FaxPropertyValueIDs.PrinterPriorityCopy;
			
			
			ListPropertyEntity ringsToAnswer = new ListPropertyEntity((int)FaxPropertyIDs.RingsToAnswer);
			ringsToAnswer.PropertyAccessID = (int)FaxPropertyAccessIDs.RingsToAnswer;
			ringsToAnswer.ValuesPropertyId = (int)FaxPropertyValueIDs.RingsToAnswer;
			
			ListPropertyEntity emitterVolume = new ListPropertyEntity((int)FaxPropertyIDs.EmitterVolume);
			emitterVolume.PropertyAccessID = (int)FaxPropertyAccessIDs.EmitterVolume;
			emitterVolume.ValuesPropertyId = (int)FaxPropertyValueIDs.EmitterVolume;
			
			ListPropertyEntity beepPower = new ListPropertyEntity((int)FaxPropertyIDs.BeepPower);
			beepPower.PropertyAccessID = (int)FaxPropertyAccessIDs.BeepPower;
			beepPower.ValuesPropertyId = (int)FaxPropertyValueIDs.BeepPower;

			ListPropertyEntity paperSource = new ListPropertyEntity((int)FaxPropertyIDs.PaperSource);
			paperSource.PropertyAccessID = (int)FaxPropertyAccessIDs.PaperSource;
			paperSource.ValuesPropertyId = (int)FaxPropertyValueIDs.PaperSource;
	    
		    ListPropertyEntity negotiationStartRate = new ListPropertyEntity((int)FaxPropertyIDs.NegotiationStartRate);
		    negotiationStartRate.PropertyAccessID = (int)FaxPropertyAccessIDs.NegotiationStartRate ;
		    negotiationStartRate.ValuesPropertyId = (int)FaxPropertyValueIDs.NegotiationStartRate;
		    
			ListPropertyEntity contrast = new ListPropertyEntity((int)FaxPropertyIDs.Contrast);
			contrast.PropertyAccessID = (int)FaxPropertyAccessIDs.Contrast;
			contrast.ValuesPropertyId = (int)FaxPropertyValueIDs.Contrast;

			ListPropertyEntity printDensity = new ListPropertyEntity((int)FaxPropertyIDs.PrintDensity);
			printDensity.PropertyAccessID = (int)FaxPropertyAccessIDs.PrintDensity;
			printDensity.ValuesPropertyId = (int)FaxPropertyValueIDs.PrintDensity;
			
			// This is the only track bar in the section. It sets LimitPropertyId but leaves
			// StepPropertyId untouched, whereas every track bar in the advanced section sets it to
			// -1.
			TrackBarPropertyEntity duplexReductonRate = new TrackBarPropertyEntity((int)FaxPropertyIDs.DuplexReductionRate);
			duplexReductonRate.PropertyAccessID = (int)FaxPropertyAccessIDs.DuplexReductionRate;
			duplexReductonRate.LimitPropertyId = (int)FaxPropertyValueIDs.DuplexReductionRate;
			
			ListPropertyEntity sleepMode = new ListPropertyEntity((int)FaxPropertyIDs.SleepModeTime);
			sleepMode.PropertyAccessID = (int)FaxPropertyAccessIDs.SleepModeTime;
			sleepMode.ValuesPropertyId = (int)FaxPropertyValueIDs.SleepModeTime;
			
			ListPropertyEntity dialtoneCheckType = new ListPropertyEntity((int)FaxPropertyIDs.DialtoneCheckType);
			dialtoneCheckType.PropertyAccessID = (int)FaxPropertyAccessIDs.DialtoneCheckType;
			dialtoneCheckType.ValuesPropertyId = (int)FaxPropertyValueIDs.DialtoneCheckType;
			
			ListPropertyEntity ecmMode = new ListPropertyEntity((int)FaxPropertyIDs.EcmSwitch);
			ecmMode.PropertyAccessID = (int)FaxPropertyAccessIDs.EcmSwitch;
			ecmMode.ValuesPropertyId = (int)FaxPropertyValueIDs.EcmSwitch;

			ListPropertyEntity spb = new ListPropertyEntity((int)FaxPropertyIDs.SpbSwitch);
		    spb.PropertyAccessID = (int)FaxPropertyAccessIDs.SpbSwitch;
		    spb.ValuesPropertyId = (int)FaxPropertyValueIDs.SpbSwitch;
		    
			ListPropertyEntity receivedFileSend = new ListPropertyEntity((int)FaxPropertyIDs.ReceivedFileSend);
			receivedFileSend.PropertyAccessID = (int)FaxPropertyAccessIDs.ReceivedFileSend;
			receivedFileSend.ValuesPropertyId = (int)FaxPropertyValueIDs.ReceivedFileSend;
	   
			ListPropertyEntity remoteErrorCheckMode = new ListPropertyEntity((int)FaxPropertyIDs.RemoteErrorCheckMode);
			remoteErrorCheckMode.PropertyAccessID = (int)FaxPropertyAccessIDs.RemoteErrorCheckMode;
			remoteErrorCheckMode.ValuesPropertyId = (int)FaxPropertyValueIDs.RemoteErrorCheckMode;
			
			ListPropertyEntity toNationalUse = new ListPropertyEntity((int)FaxPropertyIDs.ToNationalUse);
			toNationalUse.PropertyAccessID = (int)FaxPropertyAccessIDs.ToNationalUse;
			toNationalUse.ValuesPropertyId = (int)FaxPropertyValueIDs.ToNationalUse;

			ListPropertyEntity disableSleepTime = new ListPropertyEntity((int)FaxPropertyIDs.DisableSleepTime);
			disableSleepTime.PropertyAccessID = (int)FaxPropertyAccessIDs.DisableSleepTime;
			disableSleepTime.ValuesPropertyId = (int)FaxPropertyValueIDs.DisableSleepTime;
		    
		    // StreamID, ApplicationPresentation and MutualITUT35 follow the same three-assignment
		    // pattern as the other list settings, and they keep their creation order within the
		    // array.
		    ListPropertyEntity streamID = new ListPropertyEntity((int)FaxPropertyIDs.StreamID);
		    streamID.PropertyAccessID = (int)FaxPropertyAccessIDs.StreamID;
		    streamID.ValuesPropertyId = (int)FaxPropertyValueIDs.StreamID;
		    
		    ListPropertyEntity applPresentation = new ListPropertyEntity((int)FaxPropertyIDs.ApplicationPresentation);
		    applPresentation.PropertyAccessID =(int)FaxPropertyAccessIDs.ApplicationPresentation;
		    applPresentation.ValuesPropertyId = (int)FaxPropertyValueIDs.ApplicationPresentation;
		    
		    ListPropertyEntity mutualITUT35 = new ListPropertyEntity((int)FaxPropertyIDs.MutualITUT35);
		    mutualITUT35.PropertyAccessID = (int)FaxPropertyAccessIDs.MutualITUT35;
		    mutualITUT35.ValuesPropertyId = (int)FaxPropertyValueIDs.MutualITUT35;
		    
		    ListPropertyEntity T1timer = new ListPropertyEntity((int)FaxPropertyIDs.T1timer);
		    T1timer.PropertyAccessID = (int)FaxPropertyAccessIDs.T1timer;
		    T1timer.ValuesPropertyId = (int)FaxPropertyValueIDs.T1timer;
		    
		    ListPropertyEntity T2timer = new ListPropertyEntity((int)FaxPropertyIDs.T2timer);
		    T2timer.PropertyAccessID = (int)FaxPropertyAccessIDs.T2timer;
		    T2timer.ValuesPropertyId = (int)FaxPropertyValueIDs.T2timer;
		    
		    ListPropertyEntity T4timer = new ListPropertyEntity((int)FaxPropertyIDs.T4timer);
		    T4timer.PropertyAccessID = (int)FaxPropertyAccessIDs.T4timer;
		    T4timer.ValuesPropertyId = (int)FaxPropertyValueIDs.T4timer;
			
			// NowLoading and ResetAccessFlag are marked invisible and given no access id. Their
			// accessId therefore stays at the constructor's -1, and Access reports Unknown for
			// both.
			PropertyEntity nowLoading = new PropertyEntity((int)FaxPropertyIDs.NowLoading);
			nowLoading.IsInvisible = true;
			PropertyEntity resetAccess = new PropertyEntity((int)FaxPropertyIDs.ResetAccessFlag);
			resetAccess.IsInvisible = true;

			PropertyEntity nameOfService = new PropertyEntity((int)FaxPropertyIDs.NameOfService);
			nameOfService.PropertyAccessID = (int)FaxPropertyAccessIDs.NameOfService;

			// The five Ecm entities from here on are wired like the other list settings and are
			// the last five entries in the batch.
			ListPropertyEntity ecmMTU = new ListPropertyEntity((int)FaxPropertyIDs.EcmMtu);
			ecmMTU.PropertyAccessID = (int)FaxPropertyAccessIDs.EcmMtu;
			ecmMTU.ValuesPropertyId = (int)FaxPropertyValueIDs.EcmMtu;

			ListPropertyEntity ecmHTimer = new ListPropertyEntity((int)FaxPropertyIDs.EcmHTimer);
			ecmHTimer.PropertyAccessID = (int)FaxPropertyAccessIDs.EcmHTimer;
			ecmHTimer.ValuesPropertyId = (int)FaxPropertyValueIDs.EcmHTimer;

			ListPropertyEntity ecmNegotiationDisplay = new ListPropertyEntity((int)FaxPropertyIDs.EcmNegotiationDisplay);
			ecmNegotiationDisplay.PropertyAccessID = (int)FaxPropertyAccessIDs.EcmNegotiationDisplay;
			ecmNegotiationDisplay.ValuesPropertyId = (int)FaxPropertyValueIDs.EcmNegotiationDisplay;

			ListPropertyEntity ecmVrcMode = new ListPropertyEntity((int)FaxPropertyIDs.EcmVrcMode);
			ecmVrcMode.PropertyAccessID = (int)FaxPropertyAccessIDs.EcmVrcMode;
			ecmVrcMode.ValuesPropertyId = (int)FaxPropertyValueIDs.EcmVrcMode;

			ListPropertyEntity ecmSizeSettingPriority = new ListPropertyEntity((int)FaxPropertyIDs.EcmSizeSettingPriority);
			ecmSizeSettingPriority.PropertyAccessID = (int)FaxPropertyAccessIDs.EcmSizeSettingPriority;
			ecmSizeSettingPriority.ValuesPropertyId = (int)FaxPropertyValueIDs.EcmSizeSettingPriority;

			// This array order, not the creation order, is what AddProperties receives. Function,
			// the two hidden flags, nameOfService and deviceName come first, and beepPower,
			// created ninth, is passed twenty-sixth of the thirty-six entries. An entity built
			// above but left out of this array never reaches the section.
			result.AddProperties( new PropertyEntity[] {
				function, nowLoading, resetAccess, nameOfService, deviceName,
				recieveMode, toneDialPulse, mode, printerPriorityReception, ringsToAnswer, 
				emitterVolume, negotiationStartRate, contrast, printDensity, spb,
				dialtoneCheckType, duplexReductonRate, sleepMode, ecmMode, receivedFileSend, remoteErrorCheckMode, 
				toNationalUse, disableSleepTime, streamID, applPresentation, beepPower, paperSource,
				mutualITUT35, T1timer, T2timer, T4timer,
				ecmMTU, ecmHTimer, ecmNegotiationDisplay, ecmVrcMode, ecmSizeSettingPriority
				} );
			return result;
		}
		#endregion
	}
}
