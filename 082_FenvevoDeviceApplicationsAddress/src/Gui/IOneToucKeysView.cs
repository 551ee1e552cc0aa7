/*
 * Contract for a view of one-touch keys: callers reload one key from its value, delete one by id,
 * clear all or set the count, and reach the view's toolbar switch and progress object.
 */
using System;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	public interface IOneToucKeysView
	{
		void  ReloadOneTouchKey(IndvOneTouchKeyValue oneTouchKey);
		void  DeleteOneTouchKey(int oneTouchKeyId);
		void  ClearOneTouchKeys();
		void  SetOneTouchKeysCount(int count);
		
		EnableToolBarDelegate   EnableToolBar { get; }
		SimpleProgress          Progress      { get; }
	}
}
