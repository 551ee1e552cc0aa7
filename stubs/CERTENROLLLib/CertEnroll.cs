// Stand-in for CERTENROLLLib (Windows' certificate enrollment COM library): the request class, the
// encoding and the object ids, names, public key and extensions that 073's CsrCertificate reads from
// a PKCS#10 signing request, on BouncyCastle's Pkcs10CertificationRequest.
using System;
using System.Collections.Generic;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using BcExtensions = Org.BouncyCastle.Asn1.X509.X509Extensions;

namespace CERTENROLLLib
{
    /// <summary>
    /// Decodes a PKCS#10 request with BouncyCastle and hands out its hash algorithm, subject,
    /// public key, key algorithm and requested extensions as new objects on each read.
    /// InitializeDecode must come before any other member of the request.
    /// </summary>
    public enum EncodingType
    {
        XCN_CRYPT_STRING_BASE64HEADER = 0,
        XCN_CRYPT_STRING_BASE64 = 1,
        XCN_CRYPT_STRING_BASE64_ANY = 6,
    }

    public interface IX509CertificateRequestPkcs10V3
    {
    }

    /// <summary>An object id with the name it is known by (the dotted number where it has none).</summary>
    public class CObjectId
    {
        internal CObjectId(string oid, string friendlyName)
        {
            Value = oid;
            FriendlyName = friendlyName ?? oid;
        }

        public string Value { get; private set; }
        public string FriendlyName { get; private set; }
    }

    public class CObjectIds : List<CObjectId>
    {
    }

    public class CX500DistinguishedName
    {
        internal CX500DistinguishedName(X509Name name)
        {
            Name = name.ToString();
        }

        public string Name { get; private set; }
    }

    public class CX509PublicKey : IX509PublicKey
    {
        private readonly SubjectPublicKeyInfo info;

        internal CX509PublicKey(SubjectPublicKeyInfo info)
        {
            this.info = info;
        }

        /// <summary>The key's size in bits (an RSA key's modulus).</summary>
        public int Length
        {
            get
            {
                RsaKeyParameters rsa = PublicKeyFactory.CreateKey(info) as RsaKeyParameters;
                return rsa != null ? rsa.Modulus.BitLength : info.PublicKey.GetBytes().Length * 8;
            }
        }

        /// <summary>The SubjectPublicKeyInfo as PEM (BEGIN/END PUBLIC KEY) or as plain base64.</summary>
        public string this[EncodingType Encoding = EncodingType.XCN_CRYPT_STRING_BASE64]
        {
            get
            {
                string base64 = Convert.ToBase64String(info.GetEncoded());
                return Encoding == EncodingType.XCN_CRYPT_STRING_BASE64 ? base64
                    : "-----BEGIN PUBLIC KEY-----" + base64 + "-----END PUBLIC KEY-----";
            }
        }
    }

    public class CX509Extension
    {
        public bool Critical { get; internal set; }
    }

    public class CX509ExtensionBasicConstraints : CX509Extension
    {
        public bool IsCA { get; internal set; }
    }

    public class CX509ExtensionKeyUsage : CX509Extension
    {
        /// <summary>The bits as X509KeyUsageFlags numbers them (those of the DER bit string).</summary>
        public int KeyUsage { get; internal set; }
    }

    public class CX509ExtensionEnhancedKeyUsage : CX509Extension
    {
        public CObjectIds EnhancedKeyUsage { get; internal set; }
    }

    public class CX509Extensions : List<CX509Extension>
    {
    }

    public class IX509SignatureInformationImpl : IX509SignatureInformation
    {
        public CObjectId PublicKeyAlgorithm { get; set; }
    }

    /// <summary>A PKCS#10 request read with InitializeDecode; CheckSignature verifies it with its own key.</summary>
    public class CX509CertificateRequestPkcs10 : IX509CertificateRequestPkcs10V4
    {
        private Pkcs10CertificationRequest request;

        public void InitializeDecode(string strEncodedData, EncodingType Encoding = EncodingType.XCN_CRYPT_STRING_BASE64)
        {
            string base64 = string.Concat(strEncodedData.Split('\n')
                .Select(l => l.Trim()).Where(l => !l.StartsWith("-----")));
            if (Encoding == EncodingType.XCN_CRYPT_STRING_BASE64_ANY)
                base64 = base64.Replace("-----BEGIN CERTIFICATE REQUEST-----", "").Replace("-----END CERTIFICATE REQUEST-----", "")
                    .Replace("-----BEGIN NEW CERTIFICATE REQUEST-----", "").Replace("-----END NEW CERTIFICATE REQUEST-----", "");
            request = new Pkcs10CertificationRequest(Convert.FromBase64String(base64));
        }

        /// <summary>
        /// The AllowedSignatureTypes argument is ignored here, and a mismatch throws
        /// InvalidOperationException. CertEnroll, by contrast, uses the argument to decide which
        /// signatures it accepts and reports a failure as a COMException.
        /// </summary>
        public void CheckSignature(Pkcs10AllowedSignatureTypes AllowedSignatureTypes = Pkcs10AllowedSignatureTypes.AllowedKeySignature)
        {
            if (!request.Verify())
                throw new InvalidOperationException("The signature of the certificate request does not match its key.");
        }

        private CertificationRequestInfo Info { get { return request.GetCertificationRequestInfo(); } }

        public CObjectId HashAlgorithm
        {
            get
            {
                string oid = request.SignatureAlgorithm.Algorithm.Id;
                string name = SignerUtilities.GetEncodingName(request.SignatureAlgorithm.Algorithm);
                int with = name == null ? -1 : name.IndexOf("with", StringComparison.OrdinalIgnoreCase);
                return new CObjectId(oid, with > 0 ? name.Substring(0, with).Replace("-", "").ToLowerInvariant() : name);
            }
            // Setting the hash algorithm does nothing in this stub, while CertEnroll uses the
            // value to choose the hash when the request is encoded.
            set { }
        }

        public CX509PublicKey PublicKey { get { return new CX509PublicKey(Info.SubjectPublicKeyInfo); } }

        public CX500DistinguishedName Subject
        {
            get { return new CX500DistinguishedName(Info.Subject); }
            // The subject setter ignores its value here, while CertEnroll's sets the request's
            // subject name.
            set { }
        }

        public IX509SignatureInformation SignatureInformation
        {
            get
            {
                AlgorithmIdentifier alg = Info.SubjectPublicKeyInfo.Algorithm;
                string name = alg.Algorithm.Equals(PkcsObjectIdentifiers.RsaEncryption) ? "RSA" : alg.Algorithm.Id;
                return new IX509SignatureInformationImpl { PublicKeyAlgorithm = new CObjectId(alg.Algorithm.Id, name) };
            }
        }

        private BcExtensions RequestedExtensions
        {
            get
            {
                if (Info.Attributes == null)
                    return null;
                foreach (Asn1Encodable a in Info.Attributes)
                {
                    AttributePkcs attribute = AttributePkcs.GetInstance(a);
                    if (attribute.AttrType.Equals(PkcsObjectIdentifiers.Pkcs9AtExtensionRequest))
                        return BcExtensions.GetInstance(attribute.AttrValues[0]);
                }
                return null;
            }
        }

        /// <summary>The requested extensions in their order: basic constraints, key usage, extended key usage.</summary>
        public CX509Extensions X509Extensions
        {
            get
            {
                BcExtensions extensions = RequestedExtensions;
                if (extensions == null)
                    return null;
                CX509Extensions list = new CX509Extensions();
                foreach (DerObjectIdentifier oid in extensions.ExtensionOids)
                {
                    X509Extension e = extensions.GetExtension(oid);
                    Asn1Object value = Asn1Object.FromByteArray(e.Value.GetOctets());
                    if (oid.Equals(BcExtensions.BasicConstraints))
                        list.Add(new CX509ExtensionBasicConstraints { Critical = e.IsCritical, IsCA = BasicConstraints.GetInstance(value).IsCA() });
                    else if (oid.Equals(BcExtensions.KeyUsage))
                        list.Add(new CX509ExtensionKeyUsage { Critical = e.IsCritical, KeyUsage = Org.BouncyCastle.Asn1.X509.KeyUsage.GetInstance(value).IntValue });
                    else if (oid.Equals(BcExtensions.ExtendedKeyUsage))
                    {
                        CObjectIds usages = new CObjectIds();
                        foreach (DerObjectIdentifier u in ExtendedKeyUsage.GetInstance(value).GetAllUsages())
                            usages.Add(new CObjectId(u.Id, UsageName(u)));
                        list.Add(new CX509ExtensionEnhancedKeyUsage { Critical = e.IsCritical, EnhancedKeyUsage = usages });
                    }
                    else
                        list.Add(new CX509Extension { Critical = e.IsCritical });
                }
                return list;
            }
        }

        public CObjectIds CriticalExtensions
        {
            get
            {
                CObjectIds ids = new CObjectIds();
                BcExtensions extensions = RequestedExtensions;
                if (extensions != null)
                    foreach (DerObjectIdentifier oid in extensions.GetCriticalExtensionOids())
                        ids.Add(new CObjectId(oid.Id, null));
                return ids;
            }
        }

        private static string UsageName(DerObjectIdentifier usage)
        {
            if (usage.Equals(KeyPurposeID.id_kp_serverAuth)) return "Server Authentication";
            if (usage.Equals(KeyPurposeID.id_kp_clientAuth)) return "Client Authentication";
            return usage.Id;
        }
    }
}
