/*
 * Ways to join additional conditions: Or is zero, the default, then And.
 */
namespace Fenvevo.Device.Applications.AddressBookIndividual
{
	public enum AdditionalConditionOperator
	{
		Or = 0,
		And
	}
}
