/*
 * Implements the control's dispatch interface as an ordinary managed class, with PINs, login state
 * and the three method settings held as fields of one instance and two certificates loaded from
 * manifest resources. Every public member except SOF_GetReturnString runs its work through Call,
 * which empties the return string on success or stores the exception message on failure, so the
 * text always reflects the latest call. Private-key use passes through PrivateKey, which checks
 * the certID and, once forced login is on, a prior login. Unlike the COM control, calls here are
 * direct managed calls that cross no IDispatch, BSTR marshaling or process boundary.
 */
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Pkcs;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography.Xml;
    using System.Text;
    using System.Xml;
    using OblaNex;

    /// <summary>
    /// Stand-in for the security control behind ZALLAVIAClass and for the USB key behind it: a
    /// software token with one user, whose signing and exchange key pairs are sign.p12 and
    /// exchange.p12 of this folder. It does the work with .NET's own cryptography; AES-128 takes
    /// the place of SM4. A failing call returns "", false or -1 and leaves its reason for
    /// SOF_GetReturnString; it does not throw.
    /// </summary>
    public sealed class SoftTokenControl : _DKTSOF
    {
        private const string Label = "Soft Token";

        private const int Version = 1;

        /// <summary>
        /// Password of the two PKCS#12 files; the PINs below are the token's own.
        /// </summary>
        private const string FilePassword = "softtoken";

        private readonly X509Certificate2 signCert = Load("sign.p12");

        private readonly X509Certificate2 exchangeCert = Load("exchange.p12");

        private readonly string certID;

        private string userPin = "123456";

        private readonly string adminPin = "12345678";

        private bool forceLogin;

        private bool loggedIn;

        private int signMethod = 0x00010002;

        private int encryptMethod = 0x401;

        private int hashMethod = 2;

        private string returnString = "";

        public SoftTokenControl()
        {
            this.certID = this.signCert.SerialNumber;
        }

        public int SOF_GetVersion()
        {
            return this.Call(0, () => Version);
        }

        public void SOF_SetSignMethod(int SignMethod)
        {
            this.Call(0, () => this.signMethod = SignMethod);
        }

        public string SOF_GetSignMethod()
        {
            return this.Call("", () => this.signMethod.ToString());
        }

        public void SOF_SetEncryptMethod(int EncryptMethod)
        {
            this.Call(0, () => this.encryptMethod = EncryptMethod);
        }

        public string SOF_GetEncryptMethod()
        {
            return this.Call("", () => this.encryptMethod.ToString());
        }

        public string SOF_GetUserList()
        {
            return this.Call("", () => this.UserName() + "||" + this.certID + "&&&");
        }

        public string SOF_ExportUserCert(string CertID)
        {
            return this.Call("", () => this.Export(CertID, this.signCert));
        }

        public int SOF_Login(string CertID, string PassWd)
        {
            return this.Call(-1, () =>
            {
                this.CheckID(CertID);
                if (PassWd != this.userPin)
                {
                    throw Refused("wrong PIN");
                }
                this.loggedIn = true;
                return 0;
            });
        }

        public bool SOF_ChangePassWd(string CertID, string OldPassWd, string NewPassWd)
        {
            return this.Call(false, () =>
            {
                this.CheckID(CertID);
                if (OldPassWd != this.userPin || string.IsNullOrEmpty(NewPassWd))
                {
                    throw Refused("wrong old PIN or empty new PIN");
                }
                this.userPin = NewPassWd;
                return true;
            });
        }

        public string SOF_ExportExChangeUserCert(string CertID)
        {
            return this.Call("", () => this.Export(CertID, this.exchangeCert));
        }

        public string SOF_GetCertInfo(string Cert, short Type)
        {
            return this.Call("", () =>
            {
                X509Certificate2 cert = Decode(Cert);
                switch (Type)
                {
                    case 1: return cert.Version.ToString();
                    case 2: return cert.SerialNumber;
                    case 5: return cert.Issuer;
                    case 7: return cert.Subject;
                    case 0x21: return cert.GetNameInfo(X509NameType.SimpleName, true);
                    case 0x31: return cert.GetNameInfo(X509NameType.SimpleName, false);
                    case 0x35: return cert.NotBefore.ToUniversalTime().ToString("yyyyMMddHHmmss");
                    case 0x36: return cert.NotAfter.ToUniversalTime().ToString("yyyyMMddHHmmss");
                    default: throw Refused("unknown certificate info type " + Type);
                }
            });
        }

        public string SOF_GetCertInfoByOid(string Cert, string Oid)
        {
            return this.Call("", () =>
            {
                X509Extension extension = Decode(Cert).Extensions[Oid];
                if (extension == null)
                {
                    throw Refused("the certificate has no extension " + Oid);
                }
                return Convert.ToBase64String(extension.RawData);
            });
        }

        public string SOF_GetUserInfo(string CertID, short Type)
        {
            return this.Call("", () =>
            {
                this.CheckID(CertID);
                switch (Type)
                {
                    case 1: return this.UserName();
                    case 2: return this.certID;
                    default: throw Refused("unknown user info type " + Type);
                }
            });
        }

        public bool SOF_ValidateCert(string Cert)
        {
            return this.Call(false, () =>
            {
                X509Certificate2 cert = Decode(Cert);
                if (DateTime.Now < cert.NotBefore || DateTime.Now > cert.NotAfter)
                {
                    throw Refused("the certificate is outside its validity");
                }
                return true;
            });
        }

        public string SOF_SignData(string CertID, string InData)
        {
            return this.Call("", () => this.Sign(CertID, Utf8(InData)));
        }

        public bool SOF_VerifySignedData(string Cert, string InData, string SignValue)
        {
            return this.Call(false, () => this.Verify(Cert, Utf8(InData), SignValue));
        }

        public string SOF_SignFile(string CertID, string InFile)
        {
            return this.Call("", () => this.Sign(CertID, File.ReadAllBytes(InFile)));
        }

        public bool SOF_VerifySignedFile(string Cert, string InFile, string SignValue)
        {
            return this.Call(false, () => this.Verify(Cert, File.ReadAllBytes(InFile), SignValue));
        }

        public string SOF_EncryptData(string SymmKey, string InData)
        {
            return this.Call("", () => Convert.ToBase64String(this.Symmetric(SymmKey, Utf8(InData), true)));
        }

        public string SOF_DecryptData(string SymmKey, string InData)
        {
            return this.Call("", () => Encoding.UTF8.GetString(this.Symmetric(SymmKey, Convert.FromBase64String(InData), false)));
        }

        public bool SOF_EncryptFile(string SymmKey, string InFile, string OutFile)
        {
            return this.Call(false, () => WriteFile(OutFile, this.Symmetric(SymmKey, File.ReadAllBytes(InFile), true)));
        }

        public bool SOF_DecryptFile(string SymmKey, string InFile, string OutFile)
        {
            return this.Call(false, () => WriteFile(OutFile, this.Symmetric(SymmKey, File.ReadAllBytes(InFile), false)));
        }

        public string SOF_PubKeyEncrypt(string Cert, string InData)
        {
            return this.Call("", () => Convert.ToBase64String(Decode(Cert).GetRSAPublicKey().Encrypt(Utf8(InData), RSAEncryptionPadding.Pkcs1)));
        }

        public string SOF_PriKeyDecrypt(string CertID, string InData)
        {
            return this.Call("", () => this.PrivateDecrypt(CertID, InData, this.exchangeCert));
        }

        public string SOF_SignDataByP7(string CertID, string InData)
        {
            return this.Call("", () => Convert.ToBase64String(this.SignCms(CertID, Utf8(InData), false)));
        }

        public bool SOF_VerifySignedDataByP7(string P7Data)
        {
            return this.Call(false, () => CheckCms(Convert.FromBase64String(P7Data), null) != null);
        }

        public string SOF_GetP7SignDataInfo(string P7Data, short Type)
        {
            return this.Call("", () =>
            {
                byte[] p7 = Convert.FromBase64String(P7Data);
                SignedCms cms = new SignedCms();
                cms.Decode(p7);
                switch (Type)
                {
                    case 1: return Encoding.UTF8.GetString(cms.ContentInfo.Content);
                    case 2: return Convert.ToBase64String(cms.SignerInfos[0].Certificate.RawData);
                    case 3: return Convert.ToBase64String(SignatureValue(p7));
                    default: throw Refused("unknown PKCS#7 info type " + Type);
                }
            });
        }

        public string SOF_SignDataXML(string CertID, string InData)
        {
            return this.Call("", () =>
            {
                XmlDocument document = Xml(InData);
                X509Certificate2 cert = this.PrivateKey(CertID, this.signCert);
                SignedXml signed = new SignedXml(document) { SigningKey = cert.GetRSAPrivateKey(), KeyInfo = new KeyInfo() };
                Reference reference = new Reference("");
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                signed.AddReference(reference);
                signed.KeyInfo.AddClause(new KeyInfoX509Data(cert));
                signed.ComputeSignature();
                document.DocumentElement.AppendChild(document.ImportNode(signed.GetXml(), true));
                return document.OuterXml;
            });
        }

        public bool SOF_VerifySignedDataXML(string InData)
        {
            return this.Call(false, () =>
            {
                XmlDocument document = Xml(InData);
                SignedXml signed = new SignedXml(document);
                signed.LoadXml(Signature(document));
                if (!signed.CheckSignature())
                {
                    throw Refused("the XML signature does not verify");
                }
                return true;
            });
        }

        public string SOF_GetXMLSignatureInfo(string XMLSignedData, short Type)
        {
            return this.Call("", () =>
            {
                XmlDocument document = Xml(XMLSignedData);
                XmlElement signature = Signature(document);
                switch (Type)
                {
                    case 1:
                        signature.ParentNode.RemoveChild(signature);
                        return document.OuterXml;
                    case 2: return signature.GetElementsByTagName("DigestValue", SignedXml.XmlDsigNamespaceUrl)[0].InnerText;
                    case 3: return signature.GetElementsByTagName("SignatureValue", SignedXml.XmlDsigNamespaceUrl)[0].InnerText;
                    case 4: return signature.GetElementsByTagName("X509Certificate", SignedXml.XmlDsigNamespaceUrl)[0].InnerText;
                    default: throw Refused("unknown XML signature info type " + Type);
                }
            });
        }

        public short SOF_CheckSupport()
        {
            return this.Call((short)-1, () =>
            {
                if (!this.signCert.HasPrivateKey || !this.exchangeCert.HasPrivateKey)
                {
                    throw Refused("the token's key pairs did not load");
                }
                return (short)0;
            });
        }

        public string SOF_GenRandom(short len)
        {
            return this.Call("", () =>
            {
                if (len < 1)
                {
                    throw Refused("the length must be at least 1");
                }
                byte[] random = new byte[len];
                using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
                {
                    generator.GetBytes(random);
                }
                return Convert.ToBase64String(random);
            });
        }

        /// <summary>
        /// Reports the previous call's outcome, so unlike every other member it leaves the text as
        /// it is.
        /// </summary>
        public string SOF_GetReturnString()
        {
            return this.returnString;
        }

        public void SOF_SetForceLogin(bool bForceLogin)
        {
            this.Call(false, () => this.forceLogin = bForceLogin);
        }

        public string SOF_CipherDataByP7(string CertID, string InData, int InLen, short CipherType, string RecipCerts)
        {
            return this.Call("", () =>
            {
                byte[] data = Utf8(InData);
                if (InLen < 0 || InLen > data.Length)
                {
                    throw Refused("InLen lies beyond the data");
                }
                Array.Resize(ref data, InLen);
                return Convert.ToBase64String(this.Cipher(CertID, data, CipherType, RecipCerts));
            });
        }

        /// <summary>
        /// ChainsCerts is not checked by the stand-in.
        /// </summary>
        public string SOF_DecipherDataByP7(string CertID, string InData, string ChainsCerts, ref string OutSignCert)
        {
            string signer = OutSignCert;
            string text = this.Call("", () =>
            {
                SignedCms cms = CheckCms(this.Unenvelope(CertID, Convert.FromBase64String(InData)), null);
                signer = Convert.ToBase64String(cms.SignerInfos[0].Certificate.RawData);
                return Encoding.UTF8.GetString(cms.ContentInfo.Content);
            });
            OutSignCert = signer;
            return text;
        }

        public bool SOF_CipherFileByP7(string CertID, string InFile, short CipherType, string RecipCerts, string OutFile)
        {
            return this.Call(false, () => WriteFile(OutFile, this.Cipher(CertID, File.ReadAllBytes(InFile), CipherType, RecipCerts)));
        }

        public string SOF_PriKeyDecryptWithSignKey(string CertID, string InData)
        {
            return this.Call("", () => this.PrivateDecrypt(CertID, InData, this.signCert));
        }

        public string SOF_EnvelopeDataByP7(string CertID, string InData, string RcptCerts)
        {
            return this.Call("", () => Convert.ToBase64String(this.Envelope(CertID, Utf8(InData), RcptCerts)));
        }

        public string SOF_UnenvelopeDataByP7(string CertID, string P7Data)
        {
            return this.Call("", () => Encoding.UTF8.GetString(this.Unenvelope(CertID, Convert.FromBase64String(P7Data))));
        }

        public int SOF_GetCertTrustLevel(string Cert)
        {
            return this.Call(-1, () =>
            {
                string thumbprint = Decode(Cert).Thumbprint;
                return thumbprint == this.signCert.Thumbprint || thumbprint == this.exchangeCert.Thumbprint ? 1 : 0;
            });
        }

        public string SOF_SignDataByP7_Detached(string CertID, string InData)
        {
            return this.Call("", () => Convert.ToBase64String(this.SignCms(CertID, Utf8(InData), true)));
        }

        public bool SOF_VerifySignedDataByP7_Detached(string InData, string P7Data)
        {
            return this.Call(false, () => CheckCms(Convert.FromBase64String(P7Data), Utf8(InData)) != null);
        }

        public string SOF_GetDevInfo()
        {
            return this.Call("", () => Label + "||" + this.UserName());
        }

        public bool SOF_UnlockUserPin(string AdminPin, string UserPin)
        {
            return this.Call(false, () =>
            {
                if (AdminPin != this.adminPin)
                {
                    throw Refused("wrong administrator PIN");
                }
                this.userPin = UserPin;
                return true;
            });
        }

        public void SOF_SetHashMethod(int HashMethod)
        {
            this.Call(0, () => this.hashMethod = HashMethod);
        }

        public string SOF_GetHashMethod()
        {
            return this.Call("", () => this.hashMethod.ToString());
        }

        public string SOF_HashData(string InData)
        {
            return this.Call("", () => this.Hash(Utf8(InData)));
        }

        public string SOF_HashFile(string InFile)
        {
            return this.Call("", () => this.Hash(File.ReadAllBytes(InFile)));
        }

        public bool SOF_SignFileEx(bool bAttached, string CertID, string InFile, string OutFile)
        {
            return this.Call(false, () => WriteFile(OutFile, this.SignCms(CertID, File.ReadAllBytes(InFile), !bAttached)));
        }

        /// <summary>
        /// A detached signature carries no content, so the content is then read from OriginalFile.
        /// </summary>
        public bool SOF_VerifySignedFileEx(string CertID, string SignedFile, string OriginalFile)
        {
            return this.Call(false, () =>
            {
                this.CheckID(CertID);
                byte[] p7 = File.ReadAllBytes(SignedFile);
                SignedCms cms = new SignedCms();
                cms.Decode(p7);
                return CheckCms(p7, cms.ContentInfo.Content.Length == 0 ? File.ReadAllBytes(OriginalFile) : null) != null;
            });
        }

        public bool SOF_EnvelopeFileEx(string CertID, string InFile, string OutFile, string RcptCerts)
        {
            return this.Call(false, () => WriteFile(OutFile, this.Envelope(CertID, File.ReadAllBytes(InFile), RcptCerts)));
        }

        public bool SOF_UnenvelopeFileEx(string CertID, string InFile, string OutFile)
        {
            return this.Call(false, () => WriteFile(OutFile, this.Unenvelope(CertID, File.ReadAllBytes(InFile))));
        }

        public void AboutBox()
        {
            this.Call(0, () =>
            {
                Console.WriteLine(Label + " " + Version);
                return 0;
            });
        }

        /// <summary>
        /// Runs one call: on success the return string is emptied, on failure it takes the reason
        /// and the call answers with its failure value.
        /// </summary>
        private T Call<T>(T failed, Func<T> work)
        {
            try
            {
                T result = work();
                this.returnString = "";
                return result;
            }
            catch (Exception e)
            {
                this.returnString = e.Message;
                return failed;
            }
        }

        private static Exception Refused(string reason)
        {
            return new InvalidOperationException(reason);
        }

        private static X509Certificate2 Load(string name)
        {
            using (Stream stream = typeof(SoftTokenControl).Assembly.GetManifestResourceStream(name))
            using (MemoryStream bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return new X509Certificate2(bytes.ToArray(), FilePassword);
            }
        }

        private static X509Certificate2 Decode(string cert)
        {
            return new X509Certificate2(Convert.FromBase64String(cert));
        }

        private static byte[] Utf8(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        private static bool WriteFile(string path, byte[] bytes)
        {
            File.WriteAllBytes(path, bytes);
            return true;
        }

        private string UserName()
        {
            return this.signCert.GetNameInfo(X509NameType.SimpleName, false);
        }

        private void CheckID(string id)
        {
            if (id != this.certID)
            {
                throw Refused("no certificate with certID " + id + " on the token");
            }
        }

        private string Export(string id, X509Certificate2 cert)
        {
            this.CheckID(id);
            return Convert.ToBase64String(cert.RawData);
        }

        /// <summary>
        /// Gives the certificate whose private key a call uses, once certID and, under forced
        /// login, the login allow it.
        /// </summary>
        private X509Certificate2 PrivateKey(string id, X509Certificate2 cert)
        {
            this.CheckID(id);
            if (this.forceLogin && !this.loggedIn)
            {
                throw Refused("login required");
            }
            return cert;
        }

        /// <summary>
        /// Maps a method id to its hash; an id not listed fails the call.
        /// </summary>
        private static HashAlgorithmName HashName(int method, int sha1, int sha256)
        {
            if (method == sha1)
            {
                return HashAlgorithmName.SHA1;
            }
            if (method == sha256)
            {
                return HashAlgorithmName.SHA256;
            }
            throw Refused("unsupported method " + method);
        }

        private string Hash(byte[] data)
        {
            using (HashAlgorithm hash = HashAlgorithm.Create(HashName(this.hashMethod, 2, 4).Name))
            {
                return Convert.ToBase64String(hash.ComputeHash(data));
            }
        }

        private string Sign(string id, byte[] data)
        {
            RSA key = this.PrivateKey(id, this.signCert).GetRSAPrivateKey();
            return Convert.ToBase64String(key.SignData(data, HashName(this.signMethod, 0x00010002, 0x00010004), RSASignaturePadding.Pkcs1));
        }

        private bool Verify(string cert, byte[] data, string signValue)
        {
            if (!Decode(cert).GetRSAPublicKey().VerifyData(data, Convert.FromBase64String(signValue), HashName(this.signMethod, 0x00010002, 0x00010004), RSASignaturePadding.Pkcs1))
            {
                throw Refused("the signature does not verify");
            }
            return true;
        }

        private string PrivateDecrypt(string id, string inData, X509Certificate2 cert)
        {
            RSA key = this.PrivateKey(id, cert).GetRSAPrivateKey();
            return Encoding.UTF8.GetString(key.Decrypt(Convert.FromBase64String(inData), RSAEncryptionPadding.Pkcs1));
        }

        /// <summary>
        /// AES-128 in the mode of the encrypt method: ECB for the SM4 ECB id, CBC with a zero IV for
        /// the SM4 CBC id.
        /// </summary>
        private byte[] Symmetric(string symmKey, byte[] data, bool encrypt)
        {
            byte[] key = Convert.FromBase64String(symmKey);
            if (key.Length != 16)
            {
                throw Refused("the key must be 16 bytes");
            }
            using (Aes aes = Aes.Create())
            {
                aes.Mode = this.encryptMethod == 0x401 ? CipherMode.ECB : this.encryptMethod == 0x402 ? CipherMode.CBC : throw Refused("unsupported method " + this.encryptMethod);
                aes.Key = key;
                aes.IV = new byte[16];
                using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        /// <summary>
        /// CMS SignedData of the data with the signing key, the signer's certificate included.
        /// </summary>
        private byte[] SignCms(string id, byte[] data, bool detached)
        {
            SignedCms cms = new SignedCms(new ContentInfo(data), detached);
            CmsSigner signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, this.PrivateKey(id, this.signCert));
            signer.IncludeOption = X509IncludeOption.EndCertOnly;
            cms.ComputeSignature(signer);
            return cms.Encode();
        }

        /// <summary>
        /// Decodes a SignedData, with the given content when it is detached, and checks its
        /// signatures, not the signer's chain; a signature that does not hold throws.
        /// </summary>
        private static SignedCms CheckCms(byte[] p7, byte[] detachedContent)
        {
            SignedCms cms = detachedContent == null ? new SignedCms() : new SignedCms(new ContentInfo(detachedContent), true);
            cms.Decode(p7);
            cms.CheckSignature(true);
            return cms;
        }

        /// <summary>
        /// The first signer's signature value. The framework's SignerInfo does not expose it, so it
        /// is read from the DER: ContentInfo, [0], SignedData, whose last element is the set of
        /// SignerInfos, in which the signature is the OCTET STRING.
        /// </summary>
        private static byte[] SignatureValue(byte[] p7)
        {
            List<byte[]> signedData = Elements(Elements(Elements(p7)[1])[0]);
            byte[] signature = Elements(Elements(signedData[signedData.Count - 1])[0]).Find(element => element[0] == 0x04);
            int length;
            int start = Header(signature, 0, out length);
            byte[] value = new byte[length];
            Array.Copy(signature, start, value, 0, length);
            return value;
        }

        /// <summary>
        /// The elements inside one DER element, each whole with its tag and length.
        /// </summary>
        private static List<byte[]> Elements(byte[] der)
        {
            List<byte[]> elements = new List<byte[]>();
            int length;
            int position = Header(der, 0, out length);
            int end = position + length;
            while (position < end)
            {
                int start = position;
                position = Header(der, position, out length) + length;
                byte[] element = new byte[position - start];
                Array.Copy(der, start, element, 0, element.Length);
                elements.Add(element);
            }
            return elements;
        }

        /// <summary>
        /// Reads the tag and length of the DER element at position; returns where its value starts.
        /// </summary>
        private static int Header(byte[] der, int position, out int length)
        {
            int first = der[position + 1];
            position += 2;
            length = first;
            if (first >= 0x80)
            {
                length = 0;
                for (int count = first & 0x7f; count > 0; count--)
                {
                    length = (length << 8) | der[position++];
                }
            }
            return position;
        }

        private static XmlDocument Xml(string text)
        {
            XmlDocument document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(text);
            return document;
        }

        private static XmlElement Signature(XmlDocument document)
        {
            XmlElement signature = (XmlElement)document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
            if (signature == null)
            {
                throw Refused("the document has no XML signature");
            }
            return signature;
        }

        /// <summary>
        /// CMS EnvelopedData for the recipients, certificates separated by '|', with AES-128-CBC.
        /// </summary>
        private byte[] Envelope(string id, byte[] data, string recipients)
        {
            this.CheckID(id);
            CmsRecipientCollection collection = new CmsRecipientCollection();
            foreach (string cert in recipients.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                collection.Add(new CmsRecipient(SubjectIdentifierType.IssuerAndSerialNumber, Decode(cert)));
            }
            EnvelopedCms cms = new EnvelopedCms(new ContentInfo(data), new AlgorithmIdentifier(new Oid("2.16.840.1.101.3.4.1.2")));
            cms.Encrypt(collection);
            return cms.Encode();
        }

        private byte[] Unenvelope(string id, byte[] p7)
        {
            EnvelopedCms cms = new EnvelopedCms();
            cms.Decode(p7);
            cms.Decrypt(new X509Certificate2Collection(this.PrivateKey(id, this.exchangeCert)));
            return cms.ContentInfo.Content;
        }

        /// <summary>
        /// Signs the data (attached), then envelopes the signature for the recipients; either SM4
        /// id is taken, and served by AES-128-CBC.
        /// </summary>
        private byte[] Cipher(string id, byte[] data, short cipherType, string recipients)
        {
            if (cipherType != 0x401 && cipherType != 0x402)
            {
                throw Refused("unsupported cipher type " + cipherType);
            }
            return this.Envelope(id, this.SignCms(id, data, false), recipients);
        }
    }
}
