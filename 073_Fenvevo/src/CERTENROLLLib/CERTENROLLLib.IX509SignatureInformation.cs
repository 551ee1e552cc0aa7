/*
 * COM interop interface exposing the public key algorithm of signature information as a read-write
 * object identifier.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    /// <summary>
    /// ComImport uses this GUID as the interface ID when querying the native object.
    /// </summary>
    [Guid("728AB33C-217D-11DA-B2A4-000E7BBB2B09")]
    [ComImport]
    public interface IX509SignatureInformation
    {
        /// <summary>
        /// Getter and setter share one DispId as halves of one property.
        /// </summary>
        [DispId(1610743810)]
        CObjectId PublicKeyAlgorithm { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743810)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            [DispId(1610743810)]
            set; }
    }
}
