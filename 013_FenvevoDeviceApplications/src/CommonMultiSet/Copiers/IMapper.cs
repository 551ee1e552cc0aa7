/*
 * Declares a mapper contract: a value Type, two custom titles, a list of field checkers, required
 * and invisible property names, and a method that maps a table of strings.
 */
using System;
using System.Collections.Generic;
using Core.CoreServices.CoreServices.Interfaces.Settings;
using Fenvevo.Device.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData.Classes;
using Fenvevo.Device.Data.DeviceInfoData.DeviceParams;
using NetFileTester;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    public interface IMapper
    {
        Type GetValueType { get; }
        string CustomTitle1 { get; }
        string CustomTitle2 { get; }

        List<MappedFieldChecker> mappedFieldCheckerList { get; }
        List<string> RequiredProperties { get; }
        List<string> InvisibleProperties { get; }
        /// <summary>
        /// Takes and returns rows of string cells; how rows are transformed is left to each
        /// implementation.
        /// </summary>
        List<List<string>> GetMappedContent(List<List<string>> mappedList);
    }
}
