/*
 * Carries the choices gathered across the wizard: the source device, the destination devices, the
 * kit chosen from the kits read from the device, the completion time and the activation mode. The
 * two mode flags are views onto one private field, so setting either flag also flips the other.
 * Helper methods clear, check and fill destination license keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FunctionManagement.Controller.Data;
using FunctionManagement.Presentation.Utility.Converter;

namespace FunctionManagement.Presentation.UI.Wizard.Model
{
	public sealed class WizardParams
	{
		public IInnerDevice SourceDevice { get; set; }
		public List<IInnerDevice> DestinationDevices
		{
			get { return _destinationDevices; }
		}

		public IOptionalKit SelectedOptionalKit { get; set; }
		public List<IOptionalKit> OptionalKits
		{
			get { return _optionalKits; }
		}

		public DateTime CompletionTime { get; set; }

		/// <summary>
		/// IsOfficialMode and IsTrialMode always disagree; for example, setting IsTrialMode to
		/// false selects Official.
		/// </summary>
		public bool IsOfficialMode
		{
			get { return _activationMode == ActivationMode.Official; }
			set { _activationMode = value ? ActivationMode.Official : ActivationMode.Trial; }
		}
		public bool IsTrialMode
		{
			get { return _activationMode == ActivationMode.Trial; }
			set { _activationMode = value ? ActivationMode.Trial : ActivationMode.Official; }
		}

		private readonly List<IInnerDevice> _destinationDevices = new List<IInnerDevice>();
		private readonly List<IOptionalKit> _optionalKits = new List<IOptionalKit>();
		private ActivationMode _activationMode = ActivationMode.Official;

		public WizardParams()
		{
			IsOfficialMode = true;
		}

		public void ResetLicenseKeys()
		{
			DestinationDevices.ForEach(x => { x.LicenseKey = null; });
		}

		public bool AreAllLicensesSpecified()
		{
			// Returns true for an empty destination list.
			return DestinationDevices.All(device => !string.IsNullOrEmpty(device.LicenseKey));
		}

		public void NoNeedLicense()
		{
			// SelectedOptionalKit must be set. Its type is converted to a string and matched
			// against each device's IsStandardOptional entries.
			var kitType = ConverterHelper.OptionKitTypeToStringConverter.GetString(SelectedOptionalKit.Type);
			foreach (var innerDev in DestinationDevices)
			{
				if (innerDev.IsStandardOptional.Contains(kitType))
				{
					// A single space is not empty, so AreAllLicensesSpecified counts these devices
					// as licensed.
					innerDev.LicenseKey = " ";
				}
			}
		}
	}
}
