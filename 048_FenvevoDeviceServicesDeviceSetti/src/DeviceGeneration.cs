using System;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Flags enum: single generations are distinct bits, so sections combine them with | and WC2,
	/// WC3 and All are unions of those bits.
	/// </summary>
	[Flags]
	public enum DeviceGeneration : long {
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
		// generations of the later device families that the device reports by these names
		Ga = 1<<9,
		Gc = 1<<10,
		DeviceGenerationA = 1<<11,
		DeviceGenerationD = 1<<12,
		DeviceGenerationGD = 1<<13,
		DeviceGenerationGE = 1<<14,
		DeviceGenerationMM = 1<<15,
		TypeEmbedded = 1<<16,
		TypeColorEmbedded = 1<<17,
		TypeMfp = 1<<18,
		SpecK7 = 1<<19,
		ColorB = 1<<20,
		GenericV1V2 = 1<<21,
		Gen1 = 1<<22,
		Gen2 = 1<<23,
		DeviceGeneration_VSSHR3 = 1<<24,
		DeviceGeneration_VSSHR4 = 1<<25,
		DeviceGeneration_VSRN = 1<<26,
		FUJI_MALTA = 1<<27,
		// the newer generation (stored jobs on the device): the union of its families
		New = FUJI_MALTA,
		// the scanner family whose user list is read (not written) by the multi-set copy
		UnifiedScan = 1<<28,
		// the generation of 033's group dialog, whose sections no device backs (DummyPropertyController)
		Open = 1<<29,
		// the document box generations 043's multi-set copies: the WC families up to version 5.0,
		// and the newer generation from 5.1
		Gen5_0_And_Less = WC1 | WC2 | WC3,
		Gen5_1_6_0 = New,
		// 072's remote services: the generations 4 and 5 (the WC families and the newer one), the
		// all-in-one (MFP) type and the AI-MFD type, which no model in the tables reports
		Generations45 = WC3 | New,
		AIO = TypeMfp,
		Ai = 1<<30,
		// no generation found for the model (069's certificate condition)
		NOT_FOUND = Unknown,
		// 064's names: UNKNOWN is Unknown; the program's own devices and the TWAIN-only series are no printers to upgrade
		UNKNOWN = Unknown,
		FENVEVO = 1<<30,
		TWAIN_ONLY_SERIES = 1L<<31,
		// the generations whose fax result report mail address is shorter or longer (053's ResultReport), and the one
		// that keeps its job image setting; no model in the tables reports them
		BD8360 = 1L<<32,
		BD8360_10 = 1L<<33,
		BD8360L = 1L<<34,
		// the generation that gives its time zone as an index or name (053's TimeSettingsSection); no model in the tables reports it
		Rt6140 = 1L<<35,
		// the generations whose default screen box 053's MngmCommon offers (4, 4o, 4s), and the one whose default
		// operation list drops the document box while 5020 is empty (EU2); no model in the tables reports them
		Device_Generation_4 = 1L<<36,
		Device_Generation_4o = 1L<<37,
		Device_Generation_4s = 1L<<38,
		EU2 = 1L<<39,
		// 027's generations by their version names (BasicSection's memory and colour rules) and the
		// family whose print quality has no auto setting (AdvancedSection)
		v4 = 1L<<40,
		v5 = 1L<<41,
		v6 = 1L<<42,
		MANTRA = 1L<<43,
		All					= SF | WC1 | WC2Falcon3 | WC2Stratos | WC3Cassiopeia | WC3Saturn | RALVIRIX | GDI2 | GDI3
							| Ga | Gc | DeviceGenerationA | DeviceGenerationD | DeviceGenerationGD | DeviceGenerationGE | DeviceGenerationMM | TypeEmbedded | TypeColorEmbedded | TypeMfp | SpecK7 | ColorB | GenericV1V2 | Gen1 | Gen2 | DeviceGeneration_VSSHR3 | DeviceGeneration_VSSHR4 | DeviceGeneration_VSRN | FUJI_MALTA | UnifiedScan
		}
	
}
