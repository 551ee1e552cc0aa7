namespace Fenvevo.Device.Services.DeviceMultiSetService.Services {

using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Two pointer-sized fields with no padding. The declared size of 8 bytes holds both only when
/// IntPtr is 4 bytes wide, so the size and the process bitness must agree.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 8)]
internal struct IndvAddressData
{
    /// <summary>
    /// Pointer to a linked list containing personal addresses
    /// </summary>
    internal IntPtr pPersonalAddresses;
    
    /// <summary>
    /// Pointer to a linked list containing group addresses
    /// </summary>
    internal IntPtr pGroupAddresses;
}

/// <summary>
/// Stored as a 4-byte int in INDV_ADDRESSDATA103.type, so the numeric order is part of the layout.
/// Reordering or inserting members changes the values written: User is 1 and Group is 2.
/// </summary>
internal enum IndvAddressType
{
    /// <summary>
    /// Value 0, so a default-initialized record reads as Unknown until its type is set.
    /// </summary>
    Unknown,
    
    /// <summary>
    /// Define for the Personal.  
    /// </summary>
    User,

    /// <summary>
    /// Define for the Group.
    /// </summary>
    Group
}

/// <summary>
/// Stored as a 4-byte int in INDV_GMEMDATA_EXPORT.nType. Email through iFAX are numbered 1 to 5 in
/// declaration order, so the declaration order must be kept.
/// </summary>
internal enum IndvGroupSubType
{
    /// <summary>
    /// Value 0, so unused slots in gmData read as Unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// Define for the E-mail.
    /// </summary>
    Email = 1,
    
    /// <summary>
    /// Define for the FTP.
    /// </summary>
    FTP,
    
    /// <summary>
    /// Define for the SMB.
    /// </summary>
    SMB,
    
    /// <summary>
    /// Define for the FAX.
    /// </summary>
    FAX,

    /// <summary>
    /// Define for the iFAX.
    /// </summary>
    iFAX,
}

/// <summary>
/// A structure defining a user node in the linked list.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 260)]
internal struct IndvPersonData
{
    /// <summary>
    /// User name
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    internal string strName;
    
    /// <summary>
    /// User name kana
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    internal string strKana;
    
    /// <summary>
    /// FAX number
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    internal string strFAXNo;
    
    /// <summary>
    /// SUB ADDRESS FAX SUB ADDRESS (standard application function) option value
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    internal string strSubAddress;
    
    /// <summary>
    /// SUB ADDRESS FAX SUB ADDRESS (standard application function)
    /// optional password value
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    internal string strPassword;
    
    /// <summary>
    /// Pointer to next user in linked list
    /// </summary>
    internal IntPtr pNext;
}

/// <summary>
/// Four 4-byte fields with Pack = 1 give 16 bytes per member. The 500-entry gmData array at the end
/// of INDV_ADDRESSDATA103 therefore takes 500 × 16 = 8000 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct INDV_GMEMDATA_EXPORT
{
    /// <summary>
    /// The ID number.
    /// </summary>
    internal int iAddressID;
    
    /// <summary>
    /// Individual ID number.
    /// </summary>
    internal int nIDNo;
    
    /// <summary>
    /// Individual address number.
    /// </summary>
    internal int nAddNo;

    /// <summary>
    /// Member type.
    /// </summary>
    internal IndvGroupSubType nType;
}

/// <summary>
/// Pack = 1 removes all padding, so every field follows the previous one byte for byte. Ints after
/// odd-length buffers sit unaligned: csName starts at offset 16, strFurigana at 81 and csEMailAdd
/// at 114. Changing any SizeConst, or the order of fields, shifts every later offset. Each byte[]
/// and gmData must be allocated at exactly its SizeConst length before the struct is marshaled,
/// because the marshaler copies a fixed-length block for each ByValArray. nMemCnt gives how many
/// gmData entries are meaningful, and it is 0 for individuals. The remaining slots up to 500 are
/// still written.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct INDV_ADDRESSDATA103
{
    /// <summary>
    /// The ID number.
    /// </summary>
    internal int iAddressID;

    /// <summary>
    /// Number for an individual.
    /// </summary>
    internal int nIDNo;

    /// <summary>
    /// Individual address number.
    /// </summary>
    internal int nAddNo;

    /// <summary>
    /// The type.
    /// </summary>
    internal IndvAddressType type;

    /// <summary>
    /// Name.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] csName;

    /// <summary>
    /// Kana.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
    internal byte[] strFurigana;

    /// <summary>
    /// E-Mail.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)]
    internal byte[] csEMailAdd;

    /// <summary>
    /// Host name/IP address (FTP).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
    internal byte[] csFtpPath;

    /// <summary>
    /// File name (FTP).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] csFtpName;

    /// <summary>
    /// Port number (FTP).
    /// </summary>
    internal int nFtpPort;

    /// <summary>
    /// Login user name (FTP).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] strFTPLogin;

    /// <summary>
    /// Login password (FTP).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] strFTPPass;

    /// <summary>
    /// Host name/IP address (SMB).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 257)]
    internal byte[] csSmbAdd;

    /// <summary>
    /// File name (SMB).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] csSmbName;

    /// <summary>
    /// Port number (SMB).
    /// </summary>
    internal int nSmbPort;

    /// <summary>
    /// Login user name (SMB).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] strSMBLogin;

    /// <summary>
    /// Login password (SMB).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] strSMBPass;

    /// <summary>
    /// FAX number.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
    internal byte[] csFaxNo;

    /// <summary>
    /// SLOWTX.
    /// </summary>
    internal IndvPersonalAddressValue.FaxStartSpeed TXSpeed;

    /// <summary>
    /// ECM TX.
    /// </summary>
    internal int ECM;

    /// <summary>
    /// Sub address.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
    internal byte[] csSubAddress;

    /// <summary>
    /// Sub address password.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
    internal byte[] csPassword;

    /// <summary>
    /// Encryption setting.
    /// </summary>
    internal int encryption;

    /// <summary>
    /// Number of encryption keys.
    /// </summary>
    internal int nKeyNumber;

    /// <summary>
    /// Encrypted transmission display.
    /// </summary>
    internal int keyBox;

    /// <summary>
    /// Box number.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    internal byte[] csBoxNumber;

    /// <summary>
    /// Network FAX Address.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)]
    internal byte[] strNetFAXAdrs;

    /// <summary>
    /// Network FAX Mode.
    /// </summary>
    internal int iNetFAXMode;

    /// <summary>
    /// Send Resolution.
    /// </summary>
    internal int iNetFAXSendResolution;

    /// <summary>
    /// Send File Format.
    /// </summary>
    internal int iNetFAXFileFormat;

    /// <summary>
    /// Send Size.
    /// </summary>
    internal int iNetFAXSendSize;

    /// <summary>
    /// E-mail Cover: Cover Page name.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] strCoverName;

    /// <summary>
    /// E-mail Cover: Company name.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] strCoverCompany;

    /// <summary>
    /// E-mail Cover: Dept/Division.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
    internal byte[] strCoverDivision;

    /// <summary>
    /// E-mail Cover: Honorific name.
    /// </summary>
    internal int iCoverPrefix;

    /// <summary>
    /// Number of members of a group (0 for individuals).
    /// </summary>
    internal int nMemCnt;

    /// <summary>
    /// Member information of the group (INDV_GMEMBER_MAX number for maximum can be used).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
    internal INDV_GMEMDATA_EXPORT[] gmData;
}
}
