using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    /// <summary>
    /// The GUID is the COM interface ID. With TypeIdentifier, the runtime treats every copy of this
    /// type that carries it as the same interface, so the GUID must not change. Members map to
    /// vtable slots in the order they are declared, so don't reorder or insert any.
    /// </summary>
    [Guid("728AB363-217D-11DA-B2A4-000E7BBB2B09")]
    [ComImport]
    public interface IX509CertificateRequestPkcs10V4 : IX509CertificateRequestPkcs10V3
    {

        //
        // Summary:
        //     The hash algorithm that this instance of the certificate request uses.
        [DispId(1610743828)]
        CObjectId HashAlgorithm
        {
            // InternalCall with MethodCodeType.Runtime means there is no managed body, and each
            // call goes through the COM wrapper. The object ID comes back as a COM interface
            // pointer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743828)]
            get;
            // The setter shares the getter's dispatch ID, as IDispatch property accessors must.
            // The value is passed in only, as an interface pointer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743828)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }

        //
        // Summary:
        //     Decodes a PKCS #10 certificate request through a Base64 encoded string.
        //
        // Parameters:
        //   strEncodedData:
        //     The BSTR that contains the Base64 data to be decoded.
        //
        //   Encoding:
        //     The encoding that the BSTR is to be decoded from. This parameter is optional.
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809348)]
        void InitializeDecode([In][MarshalAs(UnmanagedType.BStr)] string strEncodedData, [In] EncodingType Encoding = EncodingType.XCN_CRYPT_STRING_BASE64);

        //
        // Summary:
        //     Checks the certificate requests signature using the public key contained in the
        //     certificate request.
        //
        // Parameters:
        //   AllowedSignatureTypes:
        //     A value of the CERTENROLLLib.Pkcs10AllowedSignatureTypes enumeration.
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809349)]
        void CheckSignature([In] Pkcs10AllowedSignatureTypes AllowedSignatureTypes = Pkcs10AllowedSignatureTypes.AllowedKeySignature);

        //
        // Summary:
        //     Retrieves the public key contained in the certificate request.
        [DispId(1610809352)]
        CX509PublicKey PublicKey
        {
            // No setter is declared, so the public key can't be assigned through this interface.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610809352)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        //
        // Summary:
        //     The distinguished name of the certificate subject.
        [DispId(1610809357)]
        CX500DistinguishedName Subject
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610809357)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610809357)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }

        //
        // Summary:
        //     An collection of signatures in the certificate request.
        [DispId(1610809362)]
        IX509SignatureInformation SignatureInformation
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809362)]
            get;
        }

        //
        // Summary:
        //     An CERTENROLLLib.CX509Extensions collection of extensions in the certificate request.
        [DispId(1610809366)]
        CX509Extensions X509Extensions
        {
            // Get-only, so the collection object itself can't be replaced through this interface.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809366)]
            get;
        }

        //
        // Summary:
        //     An CERTENROLLLib.CObjectIds collection of critical extensions in the certificate
        //     request.
        [DispId(1610809367)]
        CObjectIds CriticalExtensions
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809367)]
            get;
        }
    }
}
