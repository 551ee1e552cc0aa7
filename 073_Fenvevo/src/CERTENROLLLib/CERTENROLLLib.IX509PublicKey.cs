using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    /// <summary>
    /// The GUID must match the COM interface ID for type equivalence. Length is in bits.
    /// IndexerName exposes the indexer as EncodedKey, so C# callers write key[encoding], which
    /// defaults to Base64.
    /// </summary>
    [Guid("728AB30B-217D-11DA-B2A4-000E7BBB2B09")]
    [ComImport]
    public interface IX509PublicKey
    {
        //
        // Summary:
        //     Retrieves the number of bits in the key.
        [DispId(1610743811)]
        int Length { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1610743811)] get; }
        //
        // Summary:
        //     Retrieves the public key encoded as a Base64 string. The format of the encoded
        //     key depends upon the algorithm it uses. The Base64 encoding ensures that the
        //     public key string only contains ASCII characters.
        //
        // Parameters:
        //   Encoding:
        //     A value of the CERTENROLLLib.EncodingType enumeration. The default value is CERTENROLLLib.EncodingType.XCN_CRYPT_STRING_BASE64.
        //
        // Returns:
        //     A BSTR that contains the encoded public key as a Base64 string.
        [IndexerName("EncodedKey")]
        [DispId(1610743812)]
        string this[[In] EncodingType Encoding = EncodingType.XCN_CRYPT_STRING_BASE64] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743812)]
            get; }
    }
}
