/*
 * Declares the late-bound contract through which .NET code reaches the security control: each call
 * goes through IDispatch::Invoke by the DispId on its member, not by its position, so members may
 * be reordered in C# but each DispId, parameter order and parameter type must match the control.
 * Strings cross as BSTRs, which the interop marshaler turns into .NET strings. Ints cross as
 * 4-byte integers and shorts as 2-byte integers. The DispIds run from 1 through 0x35 without gaps,
 * in a mix of hexadecimal and decimal forms, and AboutBox stands alone at -552. No member has a
 * managed body; the runtime supplies each call.
 */
namespace OblaNex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch interface of the security control. ZALLAVIAClass and AxZALLAVIA's ocx reach the
    /// control through it, so each member keeps the DispId, signature and marshaling of the
    /// coclass member of the same name. The type library's IID is not among the files; this one
    /// is fixed and shared with the ZALLAVIA coclass interface.
    /// </summary>
    [ComImport, Guid("5DA5C910-44F1-4FD6-9553-C359ACF83A99"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DKTSOF
    {
        /// <summary>
        /// Returns the version as a plain int, unlike the setting getters below, which answer with
        /// strings.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        int SOF_GetVersion();
        /// <summary>
        /// Takes the sign method as an int while SOF_GetSignMethod returns a BSTR, so code that
        /// compares a value it set with what it reads back must parse or format one side first.
        /// </summary>
        [DispId(2), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SOF_SetSignMethod(int SignMethod);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetSignMethod();
        /// <summary>
        /// Same int-in, string-out pairing as the sign method, read back through
        /// SOF_GetEncryptMethod.
        /// </summary>
        [DispId(4), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SOF_SetEncryptMethod(int EncryptMethod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetEncryptMethod();
        /// <summary>
        /// Takes no arguments and returns all users as one BSTR; the example splits it at "||" and
        /// "&amp;&amp;&amp;" to get the certID that most other calls take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetUserList();
        /// <summary>
        /// Takes a certID and returns a certificate as a BSTR; verification calls such as
        /// SOF_VerifySignedData take that certificate text, not the certID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_ExportUserCert([MarshalAs(UnmanagedType.BStr)] string CertID);
        /// <summary>
        /// Returns an int status rather than a bool; the example treats any nonzero value as a
        /// failed login and then reads SOF_GetReturnString for the reason.
        /// </summary>
        [DispId(8), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SOF_Login([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string PassWd);
        [DispId(9), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SOF_ChangePassWd([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string OldPassWd, [MarshalAs(UnmanagedType.BStr)] string NewPassWd);
        /// <summary>
        /// Has the same signature as SOF_ExportUserCert and is told apart from it only by DispId
        /// 10, so exchanging the two DispIds would silently call the other member.
        /// </summary>
        [PreserveSig, DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_ExportExChangeUserCert([MarshalAs(UnmanagedType.BStr)] string CertID);
        /// <summary>
        /// Type is a 2-byte short, so only values from -32768 to 32767 can be passed; the meaning
        /// of each Type is the control's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetCertInfo([MarshalAs(UnmanagedType.BStr)] string Cert, short Type);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetCertInfoByOid([MarshalAs(UnmanagedType.BStr)] string Cert, [MarshalAs(UnmanagedType.BStr)] string Oid);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetUserInfo([MarshalAs(UnmanagedType.BStr)] string CertID, short Type);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        bool SOF_ValidateCert([MarshalAs(UnmanagedType.BStr)] string Cert);
        /// <summary>
        /// Signs by certID, while the matching SOF_VerifySignedData takes a certificate text; a
        /// caller that signs and then verifies must export the certificate between the two calls,
        /// as the example does.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_SignData([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        [PreserveSig, DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SOF_VerifySignedData([MarshalAs(UnmanagedType.BStr)] string Cert, [MarshalAs(UnmanagedType.BStr)] string InData, [MarshalAs(UnmanagedType.BStr)] string SignValue);
        /// <summary>
        /// The file variants pass only a path as a BSTR, never the file's bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_SignFile([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile);
        [DispId(0x12), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SOF_VerifySignedFile([MarshalAs(UnmanagedType.BStr)] string Cert, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string SignValue);
        /// <summary>
        /// Symmetric calls take the key first and the data second, both as BSTRs, and give their
        /// result back as a BSTR.
        /// </summary>
        [PreserveSig, DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_EncryptData([MarshalAs(UnmanagedType.BStr)] string SymmKey, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_DecryptData([MarshalAs(UnmanagedType.BStr)] string SymmKey, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15), PreserveSig]
        bool SOF_EncryptFile([MarshalAs(UnmanagedType.BStr)] string SymmKey, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        [PreserveSig, DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SOF_DecryptFile([MarshalAs(UnmanagedType.BStr)] string SymmKey, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        [PreserveSig, DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_PubKeyEncrypt([MarshalAs(UnmanagedType.BStr)] string Cert, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_PriKeyDecrypt([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_SignDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        /// <summary>
        /// Takes only the PKCS#7 data; the detached form at 0x2b takes InData as well, ahead of the
        /// PKCS#7.
        /// </summary>
        [PreserveSig, DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SOF_VerifySignedDataByP7([MarshalAs(UnmanagedType.BStr)] string P7Data);
        [PreserveSig, DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetP7SignDataInfo([MarshalAs(UnmanagedType.BStr)] string P7Data, short Type);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_SignDataXML([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        /// <summary>
        /// Takes one BSTR, the signed XML, with no separate certificate or signature argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x1d)]
        bool SOF_VerifySignedDataXML([MarshalAs(UnmanagedType.BStr)] string InData);
        [PreserveSig, DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetXMLSignatureInfo([MarshalAs(UnmanagedType.BStr)] string XMLSignedData, short Type);
        /// <summary>
        /// Returns a short status, the only member with that return type.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        short SOF_CheckSupport();
        /// <summary>
        /// The length is a short, so no more than 32767 can be asked for in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GenRandom(short len);
        /// <summary>
        /// Takes no arguments; the example reads it right after a failed SOF_Login, before making
        /// any other call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetReturnString();
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void SOF_SetForceLogin(bool bForceLogin);
        /// <summary>
        /// InLen travels as an int beside InData, separately from the string, followed by the
        /// cipher type as a short and the recipients' certificates as one BSTR.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_CipherDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData, int InLen, short CipherType, [MarshalAs(UnmanagedType.BStr)] string RecipCerts);
        /// <summary>
        /// OutSignCert is a ref BSTR: the marshaler sends the caller's string in and replaces it
        /// with the string the control leaves there, so the caller must pass a variable, which
        /// holds the control's value after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x24)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_DecipherDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData, [MarshalAs(UnmanagedType.BStr)] string ChainsCerts, [MarshalAs(UnmanagedType.BStr)] ref string OutSignCert);
        /// <summary>
        /// Unlike SOF_CipherDataByP7 it has no length argument, and it puts OutFile last, after the
        /// recipients.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25), PreserveSig]
        bool SOF_CipherFileByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile, short CipherType, [MarshalAs(UnmanagedType.BStr)] string RecipCerts, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x26)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_PriKeyDecryptWithSignKey([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27), PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_EnvelopeDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData, [MarshalAs(UnmanagedType.BStr)] string RcptCerts);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_UnenvelopeDataByP7([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string P7Data);
        [DispId(0x29), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SOF_GetCertTrustLevel([MarshalAs(UnmanagedType.BStr)] string Cert);
        [PreserveSig, DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_SignDataByP7_Detached([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InData);
        /// <summary>
        /// Detached verification takes the content first and the PKCS#7 data second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x2b)]
        bool SOF_VerifySignedDataByP7_Detached([MarshalAs(UnmanagedType.BStr)] string InData, [MarshalAs(UnmanagedType.BStr)] string P7Data);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetDevInfo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d), PreserveSig]
        bool SOF_UnlockUserPin([MarshalAs(UnmanagedType.BStr)] string AdminPin, [MarshalAs(UnmanagedType.BStr)] string UserPin);
        /// <summary>
        /// Third int-in, string-out setting pair, read back through SOF_GetHashMethod.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        void SOF_SetHashMethod(int HashMethod);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_GetHashMethod();
        [PreserveSig, DispId(0x30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_HashData([MarshalAs(UnmanagedType.BStr)] string InData);
        [DispId(0x31), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SOF_HashFile([MarshalAs(UnmanagedType.BStr)] string InFile);
        /// <summary>
        /// bAttached comes first, ahead of the certID, unlike every other signing call, each of
        /// which starts with CertID.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        bool SOF_SignFileEx(bool bAttached, [MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        /// <summary>
        /// Takes a certID where SOF_VerifySignedFile takes a certificate text, and names the signed
        /// file before the original one.
        /// </summary>
        [PreserveSig, DispId(0x33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SOF_VerifySignedFileEx([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string SignedFile, [MarshalAs(UnmanagedType.BStr)] string OriginalFile);
        /// <summary>
        /// Puts RcptCerts last, after OutFile, while SOF_EnvelopeDataByP7 has it third, after
        /// InData.
        /// </summary>
        [DispId(0x34), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SOF_EnvelopeFileEx([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile, [MarshalAs(UnmanagedType.BStr)] string RcptCerts);
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        bool SOF_UnenvelopeFileEx([MarshalAs(UnmanagedType.BStr)] string CertID, [MarshalAs(UnmanagedType.BStr)] string InFile, [MarshalAs(UnmanagedType.BStr)] string OutFile);
        /// <summary>
        /// DispId -552 is the standard ActiveX about-box id, so a host that offers an About command
        /// for controls reaches this member without knowing the rest of the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(-552)]
        void AboutBox();
    }
}
