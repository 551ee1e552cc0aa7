using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    /// <summary>
    /// The scope GUID and full name let the runtime match this enum across assemblies. The values
    /// reach COM unchanged, so 1 and 2 must stay fixed.
    /// </summary>
    public enum Pkcs10AllowedSignatureTypes
    {
        //
        // Summary:
        //     Check the signature using the TRUE public key value. Use this value if you have
        //     added a key to the dictionary to prove ownership of the public key.
        AllowedKeySignature = 1,
        //
        // Summary:
        //     Check the signature only by using the public key contained in the subject public
        //     key information in certificate request. Use this value to prove possession of
        //     the public key.
        AllowedNullSignature = 2
    }
}
