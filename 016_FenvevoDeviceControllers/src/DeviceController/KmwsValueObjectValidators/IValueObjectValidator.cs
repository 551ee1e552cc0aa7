using System.Collections.Generic;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators
{
    /// <summary>
    /// Checks a web-service value object before it is set and names the property ids that must be
    /// left out of the write; Init runs once with the controller's web-service version and model.
    /// </summary>
    public interface IValueObjectValidator
    {
        List<int> Validate(object valueObject);
        void Init(string kmwsdlVersion, string modelName, AdaptorParams adaptorParams);
    }
}
