namespace Fenvevo.Device.Applications.AddressBook.Properties
{
    /// <summary>
    /// 010's images are 082's (the same address-book images, one .resx): its windows name them
    /// here.
    /// </summary>
    internal class Resources : Fenvevo.Device.Applications.AddressBookIndividual.Properties.Resources
    {
    }
}
