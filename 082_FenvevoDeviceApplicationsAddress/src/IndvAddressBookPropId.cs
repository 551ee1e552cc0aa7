namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>
    /// The property ids of a personal address's fax settings, as the edit sections name them
    /// (the ids IndvAddressBookPropertyController reads and writes).
    /// </summary>
    public enum IndvAddressBookPropId
    {
        PersonalFaxNumber = IndvAddressBookPropertyController.FAX_NUMBER_ID,
        PersonalTransmitStartSpeed = IndvAddressBookPropertyController.FAX_START_SPEED_ID,
        PersonalECM = IndvAddressBookPropertyController.FAX_ECM_ID,
        PersonalFaxSubaddress = IndvAddressBookPropertyController.FAX_SUBADDRESS_ID,
        PersonalFaxPassword = IndvAddressBookPropertyController.FAX_PASSWORD_ID,
        PersonalFaxEncryptionKeyNumber = IndvAddressBookPropertyController.FAX_ENCRYPTION_KEY_ID,
        PersonalFaxEncryptionBox = IndvAddressBookPropertyController.FAX_ENCRYPTION_BOX_ID,
        PersonalFaxEncryptionBoxNumber = IndvAddressBookPropertyController.FAX_ENCRYPTION_BOX_NUMBER_ID
    }

    /// <summary>
    /// The property ids of a personal address's cover-page settings (recipient, company,
    /// department, honorific title), as IndvAddressBookPropertyController reads and writes them.
    /// </summary>
    public enum ADRBOOK_PROPERTY_TYPE
    {
        PROPERTY_RECIPIENT = IndvAddressBookPropertyController.RECEPIENT_ID,
        PROPERTY_COMPANY = IndvAddressBookPropertyController.COMPANY_ID,
        PROPERTY_DEPARTMENT = IndvAddressBookPropertyController.DEPARTMENT_ID,
        PROPERTY_TITLE = IndvAddressBookPropertyController.KEISYOU_ID
    }
}
