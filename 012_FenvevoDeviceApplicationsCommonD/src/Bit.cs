/*
 * Helpers that test, set, clear and count bits of an int; Bit is a zero-based position from the
 * least significant bit.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Class containing helper methods to operate bits in int value
    /// </summary>
    internal static class Bit
    {
        public static bool IsOn(int Value, byte Bit)
        {
            // C# masks an int shift count to its low five bits, so Bit 32 acts as Bit 0.
            return (((Value >> Bit) & 1) == 1);
        }

        public static int Set(int Value, byte Bit)
        {
            return Set(Value, Bit, true);
        }

        public static int Set(int Value, byte Bit, bool On)
        {
            return ((On == true) ? (Value | (1 << Bit)) : Clear(Value, Bit));
        }

        public static int Clear(int Value, byte Bit)
        {
            return (Value & ~(1 << Bit));
        }

        public static int OnCount(int Value)
        {
            byte i = 0;
             while (Value != 0)
	         {
                if ((Value & 1) == 1)
                    i++;                  
                // The unsigned shift keeps a negative Value from refilling with sign bits, so -1
                // ends after 32 steps with a count of 32.
                Value = (int)((uint)Value >> 1);
	         }
            
             return i;
        }

    }
}
