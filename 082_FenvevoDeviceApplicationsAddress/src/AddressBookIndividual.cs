/*
 * Declares a class holding two identical fixed strings and an empty test method.
 */
namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    class AddressBookIndividual
    {
        string sID = "IndividualAddressBook";
        string sName = "IndividualAddressBook";

        public void test()
        {
        }

    }
}
