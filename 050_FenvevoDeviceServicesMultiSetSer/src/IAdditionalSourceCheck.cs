/*
 * Contract with one method that takes a list of temporary source file paths.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Services.MultiSetService
{
    public interface IAdditionalSourceCheck
    {
        void InitAdditionalSourceCheck(List<string> sourceTempFilePaths);
    }        
}
