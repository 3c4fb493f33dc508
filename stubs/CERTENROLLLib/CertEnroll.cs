// Stand-in for the Windows certificate enrollment COM library (CERTENROLLLib), which Mono does not have.
// It holds only the members AzureConfiguration calls and does their work on BouncyCastle: an RSA key
// pair, a self-signed certificate with the extended key usages and hash asked for, its install into the
// LocalMachine\My store and a PFX export.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CERTENROLLLib
{
    public enum X500NameFlags { XCN_CERT_NAME_STR_NONE }
    public enum X509KeySpec { XCN_AT_SIGNATURE }
    public enum X509PrivateKeyExportFlags { XCN_NCRYPT_ALLOW_PLAINTEXT_EXPORT_FLAG }
    public enum ObjectIdGroupId { XCN_CRYPT_HASH_ALG_OID_GROUP_ID }
    public enum ObjectIdPublicKeyFlags { XCN_CRYPT_OID_INFO_PUBKEY_ANY }
    public enum AlgorithmFlags { AlgorithmFlagsNone }
    public enum X509CertificateEnrollmentContext { ContextMachine }
    public enum InstallResponseRestrictionFlags { AllowUntrustedCertificate }
    public enum EncodingType { XCN_CRYPT_STRING_BASE64 }
    public enum PFXExportOptions { PFXExportChainWithRoot }

    public class CX500DistinguishedName
    {
        internal X509Name Name;

        public void Encode(string strEncodedName, X500NameFlags encodingFlags)
        {
            // encodingFlags is ignored, and the string is parsed by BouncyCastle's X509Name rather
            // than by the Windows name encoder.
            Name = new X509Name(strEncodedName);
        }
    }

    public class CX509PrivateKey
    {
        internal AsymmetricCipherKeyPair KeyPair;

        public string ProviderName { get; set; }
        public bool MachineContext { get; set; }
        public int Length { get; set; }
        public X509KeySpec KeySpec { get; set; }
        public X509PrivateKeyExportFlags ExportPolicy { get; set; }

        /// <summary>
        /// ProviderName, MachineContext, KeySpec and ExportPolicy are not used; the key is an RSA
        /// pair held in memory rather than a key created in a Windows provider.
        /// </summary>
        public void Create()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), Length));

            // Mono reads an RSA key back from a PFX only when each of its private values has its
            // full length, so a key with a shorter value is made again.
            do
            {
                KeyPair = generator.GenerateKeyPair();
            }
            while (!HasFullLengthValues((RsaPrivateCrtKeyParameters)KeyPair.Private));
        }

        private bool HasFullLengthValues(RsaPrivateCrtKeyParameters key)
        {
            return key.Exponent.BitLength > Length - 8
                && new[] { key.P, key.Q, key.DP, key.DQ, key.QInv }.All(value => value.BitLength > Length / 2 - 8);
        }
    }

    public class CObjectId
    {
        internal string AlgorithmName;
        internal DerObjectIdentifier Value;

        public void InitializeFromAlgorithmName(ObjectIdGroupId groupId, ObjectIdPublicKeyFlags keyFlags, AlgorithmFlags algFlags, string strAlgorithmName)
        {
            AlgorithmName = strAlgorithmName;
            Value = DigestUtilities.GetObjectIdentifier(strAlgorithmName);
        }

        public void InitializeFromValue(string strValue)
        {
            Value = new DerObjectIdentifier(strValue);
        }
    }

    public class CObjectIds : List<CObjectId>
    {
    }

    public class CX509Extension
    {
        internal DerObjectIdentifier Oid;
        internal Asn1Encodable Value;
    }

    public class CX509Extensions : List<CX509Extension>
    {
    }

    public class CX509ExtensionEnhancedKeyUsage : CX509Extension
    {
        public void InitializeEncode(CObjectIds pValue)
        {
            Oid = X509Extensions.ExtendedKeyUsage;
            Value = new ExtendedKeyUsage(pValue.Select(id => id.Value));
        }
    }

    public class CX509CertificateRequestCertificate
    {
        internal CX509PrivateKey PrivateKey;
        internal Org.BouncyCastle.X509.X509Certificate Certificate;

        public CX500DistinguishedName Subject { get; set; }
        public CX500DistinguishedName Issuer { get; set; }
        public DateTime NotBefore { get; set; }
        public DateTime NotAfter { get; set; }
        public CX509Extensions X509Extensions { get; } = new CX509Extensions();
        public CObjectId HashAlgorithm { get; set; }

        /// <summary>
        /// The enrollment context and template name are ignored; only the key is kept.
        /// </summary>
        public void InitializeFromPrivateKey(X509CertificateEnrollmentContext context, CX509PrivateKey pValue, string strTemplateName)
        {
            PrivateKey = pValue;
        }

        /// <summary>
        /// Signs the certificate with its own key.
        /// </summary>
        public void Encode()
        {
            var random = new SecureRandom();
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(new BigInteger(64, random).Add(BigInteger.One));
            generator.SetSubjectDN(Subject.Name);
            generator.SetIssuerDN(Issuer.Name);
            generator.SetNotBefore(NotBefore.ToUniversalTime());
            generator.SetNotAfter(NotAfter.ToUniversalTime());
            generator.SetPublicKey(PrivateKey.KeyPair.Public);
            foreach (CX509Extension extension in X509Extensions)
                generator.AddExtension(extension.Oid, false, extension.Value);

            Certificate = generator.Generate(new Asn1SignatureFactory(HashAlgorithm.AlgorithmName + "WITHRSA", PrivateKey.KeyPair.Private, random));
        }
    }

    public class CX509Enrollment
    {
        private CX509CertificateRequestCertificate request;
        private Org.BouncyCastle.X509.X509Certificate installed;

        public string CertificateFriendlyName { get; set; }

        public void InitializeFromRequest(CX509CertificateRequestCertificate pRequest)
        {
            request = pRequest;
        }

        /// <summary>
        /// A self-signed request is its own response: the encoded certificate.
        /// </summary>
        public string CreateRequest()
        {
            return Convert.ToBase64String(request.Certificate.GetEncoded());
        }

        /// <summary>
        /// Joins the issued certificate to the request's key and adds it to the LocalMachine\My store; the
        /// friendly name goes with the key as its PFX alias (Mono cannot set FriendlyName).
        /// </summary>
        public void InstallResponse(InstallResponseRestrictionFlags restrictions, string strResponse, EncodingType encoding, string strPassword)
        {
            installed = new X509CertificateParser().ReadCertificate(Convert.FromBase64String(strResponse));

            var certificate = new X509Certificate2(ToPfx(strPassword), strPassword,
                X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);

            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                store.Add(certificate);
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// exportOptions is ignored; the PFX holds only the key and its one certificate.
        /// </summary>
        public string CreatePFX(string strPassword, PFXExportOptions exportOptions)
        {
            return Convert.ToBase64String(ToPfx(strPassword));
        }

        private byte[] ToPfx(string password)
        {
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry(CertificateFriendlyName ?? "certificate", new AsymmetricKeyEntry(request.PrivateKey.KeyPair.Private),
                new[] { new X509CertificateEntry(installed) });

            using (var stream = new MemoryStream())
            {
                store.Save(stream, password.ToCharArray(), new SecureRandom());
                return stream.ToArray();
            }
        }
    }
}
