using System.Collections.Generic;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// One device property's reader and writer: initialised for a model and property id, given
    /// the adaptor and target of the device, then asked to get or set.
    /// </summary>
    public interface Operator
    {
        int init(string modelName, int propID);
        RequestResult GetProperty(object idparam);
        RequestResult SetProperty(object idparam, object value);
        void SetTarget(Target target);
        Target GetTarget();
        string[] GetAdaptorType();
        void SetAdaptor(Adaptor adaptor);
        void SetPropertyID(int propID);
        int GetPropertyID();
    }

    /// <summary>
    /// An operator or convertor that needs other properties' values: the controller reads the
    /// ids it names and hands the results in before the get or set.
    /// </summary>
    public interface ISubjection
    {
        List<int> RelatedPropIDs { get; }
        Dictionary<int, RequestResult> RelatedProps { set; }
    }
}
