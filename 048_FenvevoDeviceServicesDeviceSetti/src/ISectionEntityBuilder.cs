/*
 * Every section builder implements this: it builds one section, given whether multi-set style
 * applies.
 */
namespace Fenvevo.Device.Services.DeviceSettings {
	public interface ISectionEntityBuilder {
		SectionEntity InitSectionEntity(bool multiSetStyle);
	}
}
