/*
 * Tests the control's session, certificate, signature, symmetric encryption, public-key encryption
 * and hashing calls through the TokenTest base. As these tests use them, the user PIN starts as
 * 123456 and the unlock code is 12345678. Failures come back as -1, false or an empty string, and
 * some leave their reason in SOF_GetReturnString. Method setters change the behaviour of later
 * calls on the same control.
 */
using System;
using System.IO;
using Xunit;

public class SessionTests : TokenTest
{
    [Fact]
    public void WrongPinIsRefusedAndTheRightOneLogsIn()
    {
        // A wrong PIN, or an identifier the token does not hold, is refused with -1. A correct
        // login leaves SOF_GetReturnString empty.
        Assert.Equal(-1, this.control.SOF_Login(this.certID, "000000"));
        Assert.NotEqual("", this.control.SOF_GetReturnString());
        Assert.Equal(-1, this.control.SOF_Login("another", "123456"));
        Assert.Equal(0, this.control.SOF_Login(this.certID, "123456"));
        Assert.Equal("", this.control.SOF_GetReturnString());
        string name = this.control.SOF_GetUserInfo(this.certID, 1);
        // With one user, the list is exactly that user's entry: name, "||", identifier, then
        // "&&&".
        Assert.Equal(name + "||" + this.certID + "&&&", this.control.SOF_GetUserList());
        Assert.Equal(this.certID, this.control.SOF_GetUserInfo(this.certID, 2));
        // Info type 2 returns the identifier itself, and type 3 is empty for this user.
        Assert.Equal("", this.control.SOF_GetUserInfo(this.certID, 3));
    }

    [Fact]
    public void ForcedLoginBlocksPrivateKeyCallsUntilLogin()
    {
        // Without forced login, signing works straight away. Once SOF_SetForceLogin(true) is set,
        // it returns empty with a message mentioning login until SOF_Login succeeds.
        Assert.NotEqual("", this.control.SOF_SignData(this.certID, "text"));
        this.control.SOF_SetForceLogin(true);
        Assert.Equal("", this.control.SOF_SignData(this.certID, "text"));
        Assert.Contains("login", this.control.SOF_GetReturnString());
        this.control.SOF_Login(this.certID, "123456");
        Assert.NotEqual("", this.control.SOF_SignData(this.certID, "text"));
    }

    [Fact]
    public void PinChangeAndUnlockReplaceTheUserPin()
    {
        // A change with a wrong old PIN fails. After a successful change the old PIN is refused.
        Assert.False(this.control.SOF_ChangePassWd(this.certID, "000000", "654321"));
        Assert.True(this.control.SOF_ChangePassWd(this.certID, "123456", "654321"));
        Assert.Equal(-1, this.control.SOF_Login(this.certID, "123456"));
        Assert.Equal(0, this.control.SOF_Login(this.certID, "654321"));
        // Unlocking needs the unlock code, not the user PIN, and it replaces the current PIN
        // 654321 with 111111.
        Assert.False(this.control.SOF_UnlockUserPin("00000000", "111111"));
        Assert.True(this.control.SOF_UnlockUserPin("12345678", "111111"));
        Assert.Equal(0, this.control.SOF_Login(this.certID, "111111"));
    }

    [Fact]
    public void VersionSupportDeviceInfoAndAboutBox()
    {
        Assert.Equal(0, this.control.SOF_CheckSupport());
        Assert.Contains(this.control.SOF_GetUserInfo(this.certID, 1), this.control.SOF_GetDevInfo());
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // AboutBox writes to the console, so output is captured here. The finally block restores
        // Console.Out even if AboutBox throws, so later tests still write to the real console.
        Console.SetOut(output);
        try
        {
            this.control.AboutBox();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains(this.control.SOF_GetVersion().ToString(), output.ToString());
    }
}

public class CertificateTests : TokenTest
{
    [Fact]
    public void ExportedCertificatesNameTheUserAndAreTrusted()
    {
        Assert.NotEqual(this.SignCert, this.ExchangeCert);
        string name = this.control.SOF_GetUserInfo(this.certID, 1);
        // Both exported certificates give the user's name for info type 0x31. Type 2 gives the
        // identifier, and an unknown type such as 99 gives an empty string.
        Assert.Equal(name, this.control.SOF_GetCertInfo(this.SignCert, 0x31));
        Assert.Equal(name, this.control.SOF_GetCertInfo(this.ExchangeCert, 0x31));
        Assert.Equal(this.certID, this.control.SOF_GetCertInfo(this.SignCert, 2));
        Assert.Equal("", this.control.SOF_GetCertInfo(this.SignCert, 99));
        Assert.True(this.control.SOF_ValidateCert(this.SignCert));
        // A short base64 value that the control does not accept as a certificate fails validation
        // and gets trust level -1.
        Assert.False(this.control.SOF_ValidateCert("bm90IGEgY2VydA=="));
        // Trust level is 1 for the exchange certificate and 0 for OtherCert.
        Assert.Equal(1, this.control.SOF_GetCertTrustLevel(this.ExchangeCert));
        Assert.Equal(0, this.control.SOF_GetCertTrustLevel(OtherCert));
        Assert.Equal(-1, this.control.SOF_GetCertTrustLevel("bm90IGEgY2VydA=="));
    }

    [Fact]
    public void FieldByOidGivesTheExtensionOrFails()
    {
        // keyUsage of the signing certificate: digitalSignature and nonRepudiation.
        Assert.Equal("AwIGwA==", this.control.SOF_GetCertInfoByOid(this.SignCert, "2.5.29.15"));
        // An OID with no value in the signing certificate gives an empty string and leaves a
        // message.
        Assert.Equal("", this.control.SOF_GetCertInfoByOid(this.SignCert, "2.5.29.17"));
        Assert.NotEqual("", this.control.SOF_GetReturnString());
    }
}

public class SignatureTests : TokenTest
{
    [Fact]
    public void DataSignatureVerifiesOnlyForItsText()
    {
        this.control.SOF_SetSignMethod(0x00010004);
        // The method reads back as a decimal string: 0x00010004 = 65536 + 4 = 65540.
        Assert.Equal("65540", this.control.SOF_GetSignMethod());
        string signature = this.control.SOF_SignData(this.certID, "pay 100");
        Assert.True(this.control.SOF_VerifySignedData(this.SignCert, "pay 100", signature));
        Assert.False(this.control.SOF_VerifySignedData(this.SignCert, "pay 900", signature));
        // Verifying with the exchange certificate fails because the signature was made with the
        // signing key.
        Assert.False(this.control.SOF_VerifySignedData(this.ExchangeCert, "pay 100", signature));
    }

    [Fact]
    public void FileSignatureVerifiesOnlyForItsFile()
    {
        string file = TempFile("contract");
        // The signature covers the file's contents, so appending "!" makes the same signature
        // fail.
        string signature = this.control.SOF_SignFile(this.certID, file);
        Assert.True(this.control.SOF_VerifySignedFile(this.SignCert, file, signature));
        File.AppendAllText(file, "!");
        Assert.False(this.control.SOF_VerifySignedFile(this.SignCert, file, signature));
    }

    [Fact]
    public void UnlistedSignMethodFailsTheSignature()
    {
        // Setting an unlisted method is not itself refused. The failure shows up when signing,
        // which returns empty with a message.
        this.control.SOF_SetSignMethod(0x00010001);
        Assert.Equal("", this.control.SOF_SignData(this.certID, "text"));
        Assert.NotEqual("", this.control.SOF_GetReturnString());
    }
}

public class EncryptionTests : TokenTest
{
    [Fact]
    public void DataAndFileRoundTripWithARandomKey()
    {
        string key = this.control.SOF_GenRandom(16);
        // 0x402 reads back as "1026", that is 4 × 256 + 2.
        this.control.SOF_SetEncryptMethod(0x402);
        Assert.Equal("1026", this.control.SOF_GetEncryptMethod());
        string cipher = this.control.SOF_EncryptData(key, "secret text");
        Assert.NotEqual("", cipher);
        Assert.Equal("secret text", this.control.SOF_DecryptData(key, cipher));
        // A different random key does not give back the original text.
        Assert.NotEqual("secret text", this.control.SOF_DecryptData(this.control.SOF_GenRandom(16), cipher));
        string plain = TempFile("secret file"), encrypted = Path.GetTempFileName(), decrypted = Path.GetTempFileName();
        Assert.True(this.control.SOF_EncryptFile(key, plain, encrypted));
        Assert.True(this.control.SOF_DecryptFile(key, encrypted, decrypted));
        Assert.Equal("secret file", File.ReadAllText(decrypted));
    }

    [Fact]
    public void KeyOfAnotherLengthFails()
    {
        // An 8-byte key does not fit the method set earlier and yields an empty cipher.
        // GenRandom(0) returns an empty string.
        Assert.Equal("", this.control.SOF_EncryptData(this.control.SOF_GenRandom(8), "text"));
        Assert.Equal("", this.control.SOF_GenRandom(0));
    }

    [Fact]
    public void PublicKeyCipherOpensWithTheExchangeKeyOnly()
    {
        string cipher = this.control.SOF_PubKeyEncrypt(this.ExchangeCert, "for the exchange key");
        // A cipher made for the exchange certificate opens only with SOF_PriKeyDecrypt. The
        // signing-key variant opens ciphers made for the signing certificate.
        Assert.NotEqual("for the exchange key", this.control.SOF_PriKeyDecryptWithSignKey(this.certID, cipher));
        Assert.Equal("for the exchange key", this.control.SOF_PriKeyDecrypt(this.certID, cipher));
        cipher = this.control.SOF_PubKeyEncrypt(this.SignCert, "for the signing key");
        Assert.Equal("for the signing key", this.control.SOF_PriKeyDecryptWithSignKey(this.certID, cipher));
    }
}

public class HashTests : TokenTest
{
    [Fact]
    public void SameBytesHashAlikeAndMethodsDiffer()
    {
        string sha1 = this.control.SOF_HashData("abc");
        // Data and a file with the same bytes hash alike. The default digest is 28 base64
        // characters with one pad, which is 20 bytes.
        Assert.Equal("qZk+NkcGgWq6PiVxeFDCbJzQ2J0=", sha1);
        Assert.Equal(sha1, this.control.SOF_HashFile(TempFile("abc")));
        this.control.SOF_SetHashMethod(4);
        Assert.Equal("4", this.control.SOF_GetHashMethod());
        // Method 4 reads back as "4" and gives a 44-character digest, which is 32 bytes. Method 3
        // gives an empty string.
        Assert.Equal("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=", this.control.SOF_HashData("abc"));
        this.control.SOF_SetHashMethod(3);
        Assert.Equal("", this.control.SOF_HashData("abc"));
    }
}
