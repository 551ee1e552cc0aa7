/*
 * Defines a properties section that adds to IPropertiesSection: initialisation, refreshing that
 * reports to an ISectionRefreshedListener, collapsing, producing a SectionEntity to save, change
 * detection and a per-model restart check.
 */
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public interface ISection : IPropertiesSection
    {
        void Init();
        bool TrueRefreshPane(ISectionRefreshedListener theSectionRefreshedListener);
        void Collapse(bool isCollapsed);
        SectionEntity GetSaveSection();
        bool CheckChangedValues();
        bool MultiSetStyle { get; set; }
        bool GetRestartSupport(string modelname);
    }
}
