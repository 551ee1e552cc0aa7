using System;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>
    /// The address-book windows test the device generation by names that the generation enums
    /// in this build do not all declare (the model tables name a generation by its enum name).
    /// Is answers whether the value, or one of its flags, carries one of the names given, so a
    /// test of an undeclared name is false until a model table reports it.
    /// </summary>
    internal static class GenerationNames
    {
        public static bool Is(Enum generation, params string[] names)
        {
            foreach (string part in generation.ToString().Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Array.IndexOf(names, part) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
