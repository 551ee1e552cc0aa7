namespace SELLELOR.Applications.FrontPanelTemplate
{
    // The positions of the choices in FrontPanelTemplateDlg's combo boxes, as its older revision
    // names them (the items are filled in that order by InitializeComponent).

    /// <summary>comboBox_Resolution.</summary>
    public enum Resolution
    {
        _300dpi = 1,
        _400dpi = 2,
        _600dpi = 3,
        _100dpi = 4,
    }

    /// <summary>comboBox_byFile and comboBox_MultiScan.</summary>
    public enum OnOff
    {
        ON = 0,
        OFF = 1,
    }

    /// <summary>comboBox_FileType_BW and comboBox_filetype_Color.</summary>
    public enum FileType
    {
        TIFF = 0,
        PDF = 1,
        Compact_PDF = 2,
        JPEG = 3,
    }

    /// <summary>comboBox_OriQuality_BW.</summary>
    public enum OriginalQuality
    {
        TEXT = 0,
        TEXT_PHOTO = 1,
        PHOTO = 2,
        LINEART = 3,
    }

    /// <summary>comboBox_IndexItemCategory.</summary>
    public enum ItemListIndex
    {
        CategoryItemName = 0,
        CategoryAlphabet = 1,
        CategoryNumbers = 2,
        CategoryDate = 3,
    }

    /// <summary>comboBox_Publicity.</summary>
    public enum IndexData
    {
        INDEX_PUBLIC = 1,
        INDEX_GROUP = 2,
    }
}
