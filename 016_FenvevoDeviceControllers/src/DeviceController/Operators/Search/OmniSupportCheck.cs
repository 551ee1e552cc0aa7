using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators.Search
{
	/// <summary>
	/// Class that provides the services of checking if an omni property is 
	/// supported by an specific model.
	/// </summary>
	public class OmniSupportCheck
	{
		/// <summary>
		/// Class contructor.
		/// </summary>
		public OmniSupportCheck()
		{
			// Do nothing.
		}

		/// <summary>
		/// Determines whether [is supported] [the specified prop ID].
		/// </summary>
		/// <param name="propID">The prop ID.</param>
		/// <param name="modelName">Name of the model.</param>
		/// <returns>
		/// 	<c>true</c> if [is supported] [the specified prop ID]; otherwise, <c>false</c>.
		/// </returns>
		public bool GetPropSupported(int propID, string modelName)
		{
			UiModelHandler uiModelHandler = UiModelHandler.getUiModelHandler();
			String uiWsdlAttribute = uiModelHandler.getUiWsdlAttribute(propID, modelName);
			String uiAttribute = uiModelHandler.getUiAttribute(propID, modelName);

			//Check if property is supported.
			bool isPropSupported = false;
			// A property is supported if either attribute is ReadOnly or ReadWrite; a null or any
			// other value counts as unsupported.
			if ((uiWsdlAttribute != null &&
				uiWsdlAttribute.Equals("ReadOnly")) ||
				(uiAttribute != null &&
				uiAttribute.Equals("ReadOnly")))
			{
				isPropSupported = true;
			}

			if ((uiWsdlAttribute != null &&
				uiWsdlAttribute.Equals("ReadWrite")) ||
				(uiAttribute != null &&
				uiAttribute.Equals("ReadWrite")))
			{
				isPropSupported = true;
			}

			return isPropSupported;
		}

		/// <summary>
		/// Gets the multi prop supported.
		/// </summary>
		/// <param name="propIDs">The prop IDs.</param>
		/// <param name="modelName">Name of the model.</param>
		/// <returns></returns>
		public bool GetMultiPropSupported(List<int> propIDs, string modelName)
		{
			// This stops at the first supported property and returns true; an empty list also
			// gives true, because the loop never runs.
			bool isSomePropSupported = true;
			foreach (int propId in propIDs)
			{
				isSomePropSupported = GetPropSupported(propId, modelName);
				if (isSomePropSupported)
					break;
			}

			return isSomePropSupported;
		}

	}
}
