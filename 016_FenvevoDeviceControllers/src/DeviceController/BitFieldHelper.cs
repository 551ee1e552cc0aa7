namespace Fenvevo.Device.Controllers.DeviceController
{
	/// <summary>
	/// Helper that provides work with bit fields
	/// </summary>
	public class BitFieldHelper
	{
		/// <summary>
		/// Value corresponding the bit 0 set to 1 (value = 1)
		/// </summary>
		public const uint Bit0 = 1;
		/// <summary>
		/// Value corresponding the bit 1 set to 1 (value = 2)
		/// </summary>
		public const uint Bit1 = 2;
		/// <summary>
		/// Value corresponding the bit 2 set to 1 (value = 4)
		/// </summary>
		public const uint Bit2 = 4;
		/// <summary>
		/// Value corresponding the bit 3 set to 1 (value = 8)
		/// </summary>
		public const uint Bit3 = 8;
		/// <summary>
		/// Value corresponding the bit 4 set to 1 (value = 16)
		/// </summary>
		public const uint Bit4 = 16;
		/// <summary>
		/// Value corresponding the bit 5 set to 1 (value = 32)
		/// </summary>
		public const uint Bit5 = 32;
		/// <summary>
		/// Value corresponding the bit 6 set to 1 (value = 64)
		/// </summary>
		public const uint Bit6 = 64;
		/// <summary>
		/// Value corresponding the bit 7 set to 1 (value = 128)
		/// </summary>
		public const uint Bit7 = 128;

		/// <summary>
		/// Tests whether the bit (using BitField enum) is on
		/// </summary>
		/// <param name="value">Value contains the bits</param>
		/// <param name="bitField">Bitfield (enum)</param>
		/// <returns>true/false</returns>
		public static bool IsBitSet(long value, BitField bitField)
		{
			// The cast to int widens back to long, so this calls the long overload.
			return IsBitSet(value, (int) bitField);
		}

		/// <summary>
		/// Tests whether the bit is on
		/// </summary>
		/// <param name="value">Value contains the bits</param>
		/// <param name="bitField">BitField</param>
		/// <returns>true/false</returns>
		public static bool IsBitSet(long value, long bitField)
		{
			// True only when every bit in bitField is set; with bitField 0 it is always true. For
			// example value 5 with mask 4 gives true, and with mask 6 gives false.
			return (value & bitField) == bitField;
		}

		/// <summary>
		/// Set bit (using BitField enum) to 1
		/// </summary>
		/// <param name="value">Value contains the bits</param>
		/// <param name="bitField">BitField (enum)</param>
		public static void SetBitFlag(ref long value, BitField bitField)
		{
			SetBitFlag(ref value, (int) bitField);
		}

		/// <summary>
		/// Set bit to 1
		/// </summary>
		/// <param name="value">Value contains the bits</param>
		/// <param name="bitField">BitField</param>
		public static void SetBitFlag(ref long value, long bitField)
		{
			// Only sets bits and never clears them; for example 5 | 2 gives 7.
			value = value | bitField;
		}

		/// <summary>
		/// Tests whether the bit (using BitField enum) is on
		/// </summary>
		/// <param name="value">Value contains the bits</param>
		/// <param name="bitField">Bitfield (enum)</param>
		/// <returns>true/false</returns>
		public static bool IsBitSet(uint value, BitField bitField)
		{
			// The cast to long makes the call go to the long overload with value widened; the
			// result matches the uint path.
			return IsBitSet(value, (long) bitField);
		}

		/// <summary>
		/// Tests whether the bit is on
		/// </summary>
		/// <param name="value">Value contains the bits</param>
		/// <param name="bitField">BitField</param>
		/// <returns>true/false</returns>
		public static bool IsBitSet(uint value, uint bitField)
		{
			// With multi-bit masks, all of the bits must be set.
			return ((value & bitField) == bitField);
		}

		/// <summary>
		/// Set bit (using BitField enum) to 1 in the value
		/// </summary>
		/// <param name="value">Value contains the bits</param>
		/// <param name="bitField">BitField (enum)</param>
		public static void SetBitFlag(ref uint value, BitField bitField)
		{
			SetBitFlag(ref value, (uint)bitField);
		}

		/// <summary>
		/// Set bit to 1 in the value
		/// </summary>
		/// <param name="value">Value contains the bits</param>
		/// <param name="bitField">BitField</param>
		public static void SetBitFlag(ref uint value, uint bitField)
		{
			value = value | bitField;
		}
	}

    /// <summary>
    /// Values are powers of two, so members can be OR-combined and tested with IsBitSet.
    /// </summary>
    public enum BitField
    {
		/// <summary>
		/// BIT0
		/// </summary>
		Bit0 = 1,
		/// <summary>
		/// BIT1
		/// </summary>
		Bit1 = 2,
		/// <summary>
		/// BIT2
		/// </summary>
		Bit2 = 4,
		/// <summary>
		/// BIT3
		/// </summary>
		Bit3 = 8,
		/// <summary>
		/// BIT4
		/// </summary>
		Bit4 = 16,
		/// <summary>
		/// BIT5
		/// </summary>
		Bit5 = 32,
		/// <summary>
		/// BIT6
		/// </summary>
		Bit6 = 64,
		/// <summary>
		/// BIT7
		/// </summary>
		Bit7 = 128
    }
}
