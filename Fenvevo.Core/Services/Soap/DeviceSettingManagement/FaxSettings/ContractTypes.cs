namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.FaxSettings
{
    // The fax settings web service's types that 016's FaxPaperSourceConvertor names and nothing
    // declares, written from their use.

    /// <summary>The cassettes a received fax may be printed from.</summary>
    public enum CASSETTE_TYPE
    {
        CASSETTE_TYPE_1, CASSETTE_TYPE_2, CASSETTE_TYPE_3, CASSETTE_TYPE_4,
        CASSETTE_TYPE_5, CASSETTE_TYPE_6, CASSETTE_TYPE_7, CASSETTE_TYPE_8,
        CASSETTE_TYPE_UNKNOWN,
    }
}
