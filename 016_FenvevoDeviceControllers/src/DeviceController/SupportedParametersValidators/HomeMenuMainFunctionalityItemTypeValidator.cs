/*
 * Decides whether a requested list of home menu functionality items may be applied to the device.
 * IsValid keeps only registered items and rejects fax-related items when the device reports no fax
 * system firmware version. It then fetches the device's current function buttons over SOAP and
 * passes both lists to IsValidPrograms. There, program, wizard and application items must match a
 * device button by name, and every other item must appear in the device list as is. Any exception,
 * or a failed device query, makes the result false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators
{
	class HomeMenuMainFunctionalityItemTypeValidator : SupportedParametersBaseValidator
	{
		private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Items of these three types are matched by Name only in IsValidPrograms; all other types
		/// must be contained in the device list.
		/// </summary>
		private static bool IsItemToValidate(HomeMenuMainFunctionalityAreaItem item)
		{
			return item.Type == HomeMenuMainFunctionalityAreaItemType.PROGRAM ||
				   item.Type == HomeMenuMainFunctionalityAreaItemType.WIZARD ||
				   item.Type == HomeMenuMainFunctionalityAreaItemType.APPLICATION;
		}

		private static bool IsFaxDependentItem(HomeMenuMainFunctionalityAreaItem item)
		{
			return item.Type == HomeMenuMainFunctionalityAreaItemType.FAX ||
				   item.Type == HomeMenuMainFunctionalityAreaItemType.FAX_BOX ||
				   item.Type == HomeMenuMainFunctionalityAreaItemType.FAX_POLLING_BOX;
		}

		private bool IsValidPrograms(IEnumerable<HomeMenuMainFunctionalityAreaItem> userFunctionButtons, List<HomeMenuMainFunctionalityAreaItem> deviceFunctionButtons)
		{
			if ((userFunctionButtons == null) || (deviceFunctionButtons == null))
			{
				return false;
			}

			Logger.DebugFormat(
				"HomeMenuMainFunctionalityItemTypeValidator.IsValidPrograms() buttons for set   {0}",
				SupportClass.CollectionToString(userFunctionButtons));

			Logger.DebugFormat(
                "HomeMenuMainFunctionalityItemTypeValidator.IsValidPrograms() buttons on device {0}",
				SupportClass.CollectionToString(deviceFunctionButtons));

			var buttonsToValidate = new List<HomeMenuMainFunctionalityAreaItem>(userFunctionButtons.Where(IsItemToValidate));

			if (buttonsToValidate.Any())
			{
				bool notFoundButton = false;
				var errorMessage = new StringBuilder();
				errorMessage.Append("HomeMenuMainFunctionalityItemTypeValidator.IsValidPrograms() Following functional names have not been found on the target device: ");

				foreach (var requestedButton in buttonsToValidate)
				{
					var localButton = requestedButton;
					// Ordinal, case-sensitive name comparison; the first device item with the same
					// name counts as a match whatever its type.
					HomeMenuMainFunctionalityAreaItem deviceProgram = deviceFunctionButtons.Find(x => String.CompareOrdinal(x.Name, localButton.Name) == 0);
					if (deviceProgram == null)
					{
						errorMessage.AppendFormat("[{0}]{1}", requestedButton.Name, "; ");
						notFoundButton = true;
					}
				}

				// Every missing name is collected before failing, so the log lists them all; the
				// trailing "; " separator is then trimmed.
				if (notFoundButton)
				{
					if (errorMessage.Length > "; ".Length)
					{
						errorMessage.Remove(errorMessage.Length - "; ".Length, "; ".Length);
					}
					Logger.Error(errorMessage);
					return false;
				}
			}

			// Uses List.Contains, so these items are compared by the item type's equality rather
			// than by name; the query is lazy and is evaluated again by the foreach below.
			var notValidButtons = userFunctionButtons.Where(e => !IsItemToValidate(e)).Where(e => !deviceFunctionButtons.Contains(e));

			if (notValidButtons != null && notValidButtons.Any())
				{
					foreach (var notValidButton in notValidButtons)
					{
						Logger.Error("HomeMenuMainFunctionalityItemTypeValidator.IsValidPrograms(): Invalid Item Found: " + notValidButton);
					}
					return false;
				}
			return true;
		}

		private bool IsValidFaxDependentSettings(List<HomeMenuMainFunctionalityAreaItem> items)
		{
			bool result = true;

			string resultingMessage = string.Empty;
			string faxSystemVersion = DevicePropertyGetter.GetFaxSystemFirmwareVersion();
			// A null or empty version is treated as no fax option; when any version is reported,
			// fax items pass this check.
			if (string.IsNullOrEmpty(faxSystemVersion))
			{
				List<HomeMenuMainFunctionalityAreaItem> faxDependentButtons = items.FindAll(IsFaxDependentItem);
				if (faxDependentButtons.Count > 0)
				{
					StringBuilder errorMessage = new StringBuilder(" Incorrect values dependent on FAX option have been found. Following items are not allowed: ");
					foreach (HomeMenuMainFunctionalityAreaItem faxDependentButton in faxDependentButtons)
					{
						errorMessage.AppendFormat("[{0}]{1}", faxDependentButton, " ,");
					}

					if (errorMessage.Length > " ,".Length)
					{
						errorMessage.Remove(errorMessage.Length - " ,".Length, " ,".Length);
					}

					resultingMessage = errorMessage.ToString();
					result = false;
				}
			}

			Logger.DebugFormat(
				"HomeMenuMainFunctionalityItemTypeValidator.IsValidFaxDepententSettings: returns result {0}. " +
				"Fax system firmware version is '{1}'.{2}", result, faxSystemVersion, resultingMessage);

			return result;
		}


		public override bool IsValid(object value)
		{
			bool result = false;

			try
			{
				var validatingValueAsList = new List<HomeMenuMainFunctionalityAreaItem>();

				IList list = value as IList;
				if (list != null)
				{
						// The cast throws if any element is not a
						// HomeMenuMainFunctionalityAreaItem, which the catch turns into false;
						// unregistered items are left out of every later check. A value that is
						// not an IList leaves the list empty, which passes both checks when the
						// device query succeeds.
						validatingValueAsList.AddRange(list.Cast<HomeMenuMainFunctionalityAreaItem>().Where((HomeMenuMainFunctionalityAreaItem x) => x.Registered));
						Logger.DebugFormat(
							"HomeMenuMainFunctionalityItemTypeValidator.IsValid() buttons for set   {0}",
							SupportClass.CollectionToString(validatingValueAsList));
				}
				if (!IsValidFaxDependentSettings(validatingValueAsList))
				{
					return false;
				}

				//it is necessary to update function buttons on manager, 
                //because administrator settins change them (e.g. OXPd Manager Setting. Functional Item Setting.) 
				const int FunctionButtonsFlags = 30300;
				// A null response, or one that is not a RequestResult, leaves result false.
				var rr = SoapController.GetProperty(FunctionButtonsFlags) as RequestResult;
				if (rr != null)
				{
					// A payload that is not a FunctionalityItemCollection throws
					// InvalidCastException and ends as false.
					var functionButtonsOnDevice = ((FunctionalityItemCollection)rr.getValue()).ToList();


					result = IsValidPrograms(validatingValueAsList, functionButtonsOnDevice);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("HomeMenuMainFunctionalityItemTypeValidator.IsValid: Exception has been thrown. Details: ", ex);
				result = false;
			}

			Logger.DebugFormat(
				"HomeMenuMainFunctionalityItemTypeValidator.IsValid returned {0}", result);

			return result;
		}
	}
}
