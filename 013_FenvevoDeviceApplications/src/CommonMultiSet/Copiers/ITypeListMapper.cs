/*
 * Extends IMapper with a read-only list of reflected PropertyInfo arrays.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    public interface ITypeListMapper : IMapper
    {
        List<PropertyInfo[]> GetValueTypeList { get; }
    }
}
