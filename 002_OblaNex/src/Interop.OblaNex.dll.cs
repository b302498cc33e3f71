/*
 * Exposes a COM object to managed code as the class ZALLAVIAClass, which has no managed logic of
 * its own: every member is an extern stub, and the runtime forwards each call to the COM object.
 * The class declares no fields, so any setting passed to a Set method is held, if at all, on the
 * COM side. The members fall into groups: certificate and user lookup, login and PIN handling,
 * data and file signing and verification, symmetric and public-key encryption, hashing, and
 * methods whose names carry P7 or XML. Strings cross the boundary as BSTRs. Results come back as
 * plain strings, ints, shorts or bools, with no exceptions raised for native failures.
 */
namespace OblaNex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    /// <summary>
    /// ComImport together with the Guid tells the runtime to create the real object through COM
    /// when this class is constructed. ClassInterface((short) 0) stops the runtime from generating
    /// a class interface, so callers reach the methods through the three implemented interfaces.
    /// ComSourceInterfaces names the event source interface, which lets the _DKTSOFEvents_Event
    /// interface wire managed handlers to the COM object's events. The member list must stay
    /// consistent with those interfaces, because the class implements them directly.
    /// </summary>
    [ComSourceInterfaces("OblaNex._DKTSOFEvents\0\0"), TypeLibType((short) 34), Guid("093EA822-9C5D-4D46-883E-3421A93DCCF8"), ClassInterface((short) 0), ComImport]
    public class ZALLAVIAClass : _DKTSOF, ZALLAVIA, _DKTSOFEvents_Event
    {
        /// <summary>
        /// Dispatch ids on this class run without gaps from 1 to 0x35, written sometimes in hex and
        /// sometimes in decimal. Each id must match the COM object's own numbering, or a call made
        /// by id reaches the wrong member. PreserveSig on every member returns the native result as
        /// it is, rather than turning a failure code into an exception.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern int SOF_GetVersion();
        /// <summary>
        /// The setter takes an int, but the matching getter below returns a BSTR string. The value
        /// read back cannot be passed straight to this setter without converting it first.
        /// </summary>
        [DispId(2), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SOF_SetSignMethod(int SignMethod);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetSignMethod();
        /// <summary>
        /// This uses the same int-in, string-out pairing as the sign method setter and getter
        /// above.
        /// </summary>
        [DispId(4), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SOF_SetEncryptMethod(int EncryptMethod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetEncryptMethod();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetUserList();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_ExportUserCert([MarshalAs(UnmanagedType.BStr)] string CertID);
        /// <summary>
        /// Unlike SOF_ChangePassWd, which returns bool, this returns an int. The caller must
        /// interpret the number itself, because this declaration defines no success value.
        /// </summary>
        [DispId(8), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SOF_Login([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string PassWd);
        [DispId(9), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SOF_ChangePassWd([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string OldPassWd, [MarshalAs(UnmanagedType.BStr)] string NewPassWd);
        [PreserveSig, DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_ExportExChangeUserCert([MarshalAs(UnmanagedType.BStr)] string CertID);
        /// <summary>
        /// This takes the certificate itself in Cert, not a CertID. The short Type picks what is
        /// returned, and this code defines no values for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetCertInfo([MarshalAs(UnmanagedType.BStr)] string Cert, short Type);
        /// <summary>
        /// This is the same lookup as SOF_GetCertInfo, but the field is selected by an Oid string
        /// instead of a numeric Type.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetCertInfoByOid([MarshalAs(UnmanagedType.BStr)] string Cert, [MarshalAs(UnmanagedType.BStr)] string Oid);
        /// <summary>
        /// This is keyed by CertID instead of certificate content, with the returned field selected
        /// by the short Type.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetUserInfo([MarshalAs(UnmanagedType.BStr)] string CertID, short Type);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern bool SOF_ValidateCert([MarshalAs(UnmanagedType.BStr)] string Cert);
        /// <summary>
        /// Signing takes a CertID, while the matching verify below takes Cert content plus a
        /// SignValue string. A caller has to obtain the certificate separately before it can
        /// verify.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_SignData([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        /// <summary>
        /// This returns only a bool, so a false result does not separate a bad signature from any
        /// other failure at this level.
        /// </summary>
        [PreserveSig, DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SOF_VerifySignedData([MarshalAs(UnmanagedType.BStr)] string Cert, [MarshalAs(UnmanagedType.BStr)] string InData, [MarshalAs(UnmanagedType.BStr)] string SignValue);
        /// <summary>
        /// This file variant returns its output as a string, unlike SOF_SignFileEx, which writes to
        /// OutFile and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_SignFile([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile);
        [DispId(0x12), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SOF_VerifySignedFile([MarshalAs(UnmanagedType.BStr)] string Cert, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string SignValue);
        /// <summary>
        /// The key is passed as a BSTR string in SymmKey. Encrypt and decrypt take the same
        /// parameter shape, so the ciphertext string from one goes in as InData to the other.
        /// </summary>
        [PreserveSig, DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_EncryptData([MarshalAs(UnmanagedType.BStr)] string SymmKey, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_DecryptData([MarshalAs(UnmanagedType.BStr)] string SymmKey, [MarshalAs(UnmanagedType.BStr)] string InData);
        /// <summary>
        /// File encryption reports only success or failure; the output goes to the OutFile path,
        /// not to a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15), PreserveSig]
        public virtual extern bool SOF_EncryptFile([MarshalAs(UnmanagedType.BStr)] string SymmKey, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        [PreserveSig, DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SOF_DecryptFile([MarshalAs(UnmanagedType.BStr)] string SymmKey, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        /// <summary>
        /// This takes Cert content for encryption, while SOF_PriKeyDecrypt below takes a CertID.
        /// </summary>
        [PreserveSig, DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_PubKeyEncrypt([MarshalAs(UnmanagedType.BStr)] string Cert, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_PriKeyDecrypt([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        /// <summary>
        /// The attached form takes only CertID and InData. The detached pair further down has its
        /// verifier take InData and P7Data separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_SignDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        /// <summary>
        /// This verifies from P7Data alone, with no separate data or certificate argument.
        /// </summary>
        [PreserveSig, DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SOF_VerifySignedDataByP7([MarshalAs(UnmanagedType.BStr)] string P7Data);
        /// <summary>
        /// The short Type selects which item is extracted from P7Data. No values for it are defined
        /// here.
        /// </summary>
        [PreserveSig, DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetP7SignDataInfo([MarshalAs(UnmanagedType.BStr)] string P7Data, short Type);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_SignDataXML([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x1d)]
        public virtual extern bool SOF_VerifySignedDataXML([MarshalAs(UnmanagedType.BStr)] string InData);
        [PreserveSig, DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetXMLSignatureInfo([MarshalAs(UnmanagedType.BStr)] string XMLSignedData, short Type);
        /// <summary>
        /// This returns a short rather than a bool, so callers compare the number instead of
        /// testing for true.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern short SOF_CheckSupport();
        /// <summary>
        /// The length arrives as a short, which limits requests to the short range, and the random
        /// value returns as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GenRandom(short len);
        /// <summary>
        /// This takes no arguments and returns a string. It is the only member whose result does
        /// not depend on anything passed in the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetReturnString();
        /// <summary>
        /// This is a plain bool setter with no matching getter declared on this class.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern void SOF_SetForceLogin(bool bForceLogin);
        /// <summary>
        /// InLen is passed as a separate int beside the InData string, so the length the COM side
        /// sees may differ from the BSTR's own length. The short CipherType and the RecipCerts
        /// string are forwarded unchanged.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_CipherDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData, int InLen, short CipherType, [MarshalAs(UnmanagedType.BStr)] string RecipCerts);
        /// <summary>
        /// OutSignCert is passed by reference as a BSTR. The COM side can replace it, so the
        /// caller's variable can hold a second result next to the returned string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x24)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_DecipherDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData, [MarshalAs(UnmanagedType.BStr)] string ChainsCerts, [MarshalAs(UnmanagedType.BStr)] ref string OutSignCert);
        /// <summary>
        /// This is the file form of SOF_CipherDataByP7, with no InLen parameter; output goes to
        /// OutFile and only a bool comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25), PreserveSig]
        public virtual extern bool SOF_CipherFileByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile, short CipherType, [MarshalAs(UnmanagedType.BStr)] string RecipCerts, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        /// <summary>
        /// This has the same signature as SOF_PriKeyDecrypt, so swapping the two compiles cleanly
        /// even though the calls go to different dispatch ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x26)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_PriKeyDecryptWithSignKey([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        /// <summary>
        /// RcptCerts is a single string, so several recipient certificates would have to be packed
        /// into it in whatever form the COM object accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_EnvelopeDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData, [MarshalAs(UnmanagedType.BStr)] string RcptCerts);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_UnenvelopeDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string P7Data);
        /// <summary>
        /// This returns an int level for Cert content, not the bool that SOF_ValidateCert returns.
        /// </summary>
        [DispId(0x29), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SOF_GetCertTrustLevel([MarshalAs(UnmanagedType.BStr)] string Cert);
        [PreserveSig, DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_SignDataByP7_Detached([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x2b)]
        public virtual extern bool SOF_VerifySignedDataByP7_Detached([MarshalAs(UnmanagedType.BStr)] string InData, [MarshalAs(UnmanagedType.BStr)] string P7Data);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetDevInfo();
        /// <summary>
        /// This takes two PIN strings and reports only a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d), PreserveSig]
        public virtual extern bool SOF_UnlockUserPin([MarshalAs(UnmanagedType.BStr)] string AdminPin, [MarshalAs(UnmanagedType.BStr)] string UserPin);
        /// <summary>
        /// This follows the same int-in, string-out pairing as the sign and encrypt method
        /// accessors.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        public virtual extern void SOF_SetHashMethod(int HashMethod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_GetHashMethod();
        [PreserveSig, DispId(0x30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_HashData([MarshalAs(UnmanagedType.BStr)] string InData);
        [DispId(0x31), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SOF_HashFile([MarshalAs(UnmanagedType.BStr)] string InFile);
        /// <summary>
        /// The bAttached flag comes first, ahead of CertID, which is a different parameter order
        /// from the other signing methods.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern bool SOF_SignFileEx(bool bAttached, [MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        /// <summary>
        /// The check is driven by file paths, SignedFile and OriginalFile, instead of a signature
        /// string.
        /// </summary>
        [PreserveSig, DispId(0x33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SOF_VerifySignedFileEx([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string SignedFile, [MarshalAs(UnmanagedType.BStr)] string OriginalFile);
        /// <summary>
        /// Unlike SOF_EnvelopeDataByP7, RcptCerts comes last here, after the output path.
        /// </summary>
        [DispId(0x34), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SOF_EnvelopeFileEx([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile, [MarshalAs(UnmanagedType.BStr)] string RcptCerts);
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        public virtual extern bool SOF_UnenvelopeFileEx([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        /// <summary>
        /// The dispatch id here is negative and sits outside the 1 to 0x35 run used by every other
        /// member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(-552)]
        public virtual extern void AboutBox();
    }
}
