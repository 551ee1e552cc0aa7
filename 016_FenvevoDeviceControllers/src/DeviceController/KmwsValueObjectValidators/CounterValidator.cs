/*
 * Validator for counter value objects that accepts any input by always returning an empty error
 * list.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;

namespace Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators {
	internal class CounterValidator : BaseValidator {
		public override List<int> Validate(Object valueObject) {
			return new List<int>();
		}
	}
}
