using System;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Flags enum: single generations are distinct bits, so sections combine them with | and WC2,
	/// WC3 and All are unions of those bits.
	/// </summary>
	[Flags]
	public enum DeviceGeneration {
		/// <summary>
		/// Zero has no bit set, so a flag test against Unknown matches nothing.
		/// </summary>
		Unknown				= 0,
		SF					= 1<<0,
		WC1					= 1<<1,
		WC2Falcon3			= 1<<2,
		WC2Stratos			= 1<<3,
		WC3Cassiopeia		= 1<<4,
		WC3Saturn			= 1<<5,
		WC2					= WC2Falcon3 | WC2Stratos,
		WC3					= WC3Cassiopeia | WC3Saturn,
		RALVIRIX				= 1<<6,
		GDI2				= 1<<7,
		GDI3				= 1<<8,
		All					= SF | WC1 | WC2Falcon3 | WC2Stratos | WC3Cassiopeia | WC3Saturn | RALVIRIX | GDI2 | GDI3
		}
	
}
