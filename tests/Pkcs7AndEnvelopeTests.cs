/*
 * Exercises PKCS#7 signing, XML signatures and digital envelopes on the control inherited from
 * TokenTest. Each test pairs a producing call with its matching verify or open call and checks
 * that the content and signer come back. Output files are empty temporary files from
 * Path.GetTempFileName that the control fills.
 */
using System;
using System.IO;
using Xunit;

public class Pkcs7SignatureTests : TokenTest
{
    [Fact]
    public void AttachedSignatureVerifiesAndGivesBackTextAndSigner()
    {
        string p7 = this.control.SOF_SignDataByP7(this.certID, "attached text");
        Assert.True(this.control.SOF_VerifySignedDataByP7(p7));
        // Info types 1 to 3 give back the signed text, the signer's certificate and a base64
        // signature value that must decode to 256 bytes. Type 4 comes back empty for this
        // signature.
        Assert.Equal("attached text", this.control.SOF_GetP7SignDataInfo(p7, 1));
        Assert.Equal(this.SignCert, this.control.SOF_GetP7SignDataInfo(p7, 2));
        Assert.Equal(256, Convert.FromBase64String(this.control.SOF_GetP7SignDataInfo(p7, 3)).Length);
        Assert.Equal("", this.control.SOF_GetP7SignDataInfo(p7, 4));
    }

    [Fact]
    public void DetachedSignatureVerifiesOnlyWithItsText()
    {
        string p7 = this.control.SOF_SignDataByP7_Detached(this.certID, "detached text");
        Assert.True(this.control.SOF_VerifySignedDataByP7_Detached("detached text", p7));
        // A detached signature carries no text, so verifying it against different text must fail
        // and leave a message in SOF_GetReturnString.
        Assert.False(this.control.SOF_VerifySignedDataByP7_Detached("other text", p7));
        Assert.NotEqual("", this.control.SOF_GetReturnString());
    }

    [Fact]
    public void SignedFilesVerifyAttachedAndDetached()
    {
        string original = TempFile("file content"), attached = Path.GetTempFileName(), detached = Path.GetTempFileName();
        // The boolean selects the output form. True writes the file kept as attached and false
        // writes the detached one, and both verify against the same original.
        Assert.True(this.control.SOF_SignFileEx(true, this.certID, original, attached));
        Assert.True(this.control.SOF_SignFileEx(false, this.certID, original, detached));
        Assert.True(this.control.SOF_VerifySignedFileEx(this.certID, attached, original));
        Assert.True(this.control.SOF_VerifySignedFileEx(this.certID, detached, original));
        // Appending "!" changes the original's bytes, so the detached signature taken over the old
        // content no longer matches.
        File.AppendAllText(original, "!");
        Assert.False(this.control.SOF_VerifySignedFileEx(this.certID, detached, original));
    }
}

public class XmlSignatureTests : TokenTest
{
    [Fact]
    public void SignedDocumentVerifiesAndAnEditedOneFails()
    {
        string signed = this.control.SOF_SignDataXML(this.certID, "<order><amount>100</amount></order>");
        Assert.True(this.control.SOF_VerifySignedDataXML(signed));
        // Changing the amount from 100 to 900 inside the signed document must break verification.
        Assert.False(this.control.SOF_VerifySignedDataXML(signed.Replace(">100<", ">900<")));
        // Info type 1 returns the signed document itself and type 4 the signer's certificate. An
        // unsigned document yields an empty string for type 4.
        Assert.Equal("<order><amount>100</amount></order>", this.control.SOF_GetXMLSignatureInfo(signed, 1));
        Assert.Equal(this.SignCert, this.control.SOF_GetXMLSignatureInfo(signed, 4));
        Assert.Equal("", this.control.SOF_GetXMLSignatureInfo("<order/>", 4));
    }
}

public class EnvelopeTests : TokenTest
{
    [Fact]
    public void DataAndFileOpenAgainForTheRecipient()
    {
        // Recipients are joined with "|", so this envelope is sealed for both the signing and the
        // exchange certificate.
        string p7 = this.control.SOF_EnvelopeDataByP7(this.certID, "sealed text", this.SignCert + "|" + this.ExchangeCert);
        Assert.Equal("sealed text", this.control.SOF_UnenvelopeDataByP7(this.certID, p7));
        string plain = TempFile("sealed file"), sealedFile = Path.GetTempFileName(), opened = Path.GetTempFileName();
        Assert.True(this.control.SOF_EnvelopeFileEx(this.certID, plain, sealedFile, this.ExchangeCert));
        Assert.True(this.control.SOF_UnenvelopeFileEx(this.certID, sealedFile, opened));
        Assert.Equal("sealed file", File.ReadAllText(opened));
    }

    [Fact]
    public void SignedAndEnvelopedDataGivesBackTheFirstInLenBytesAndTheSigner()
    {
        // The length argument 6 takes only the first six bytes, so "signed and sealed" opens as
        // "signed".
        string p7 = this.control.SOF_CipherDataByP7(this.certID, "signed and sealed", 6, 0x402, this.ExchangeCert);
        string signer = null;
        Assert.Equal("signed", this.control.SOF_DecipherDataByP7(this.certID, p7, "", ref signer));
        Assert.Equal(this.SignCert, signer);
        // Input shorter than the requested length ("short" is 5 bytes, fewer than 6) produces an
        // empty result.
        Assert.Equal("", this.control.SOF_CipherDataByP7(this.certID, "short", 6, 0x402, this.ExchangeCert));
        // With 0x403 in place of 0x402, the call returns empty even though 4 matches the length of
        // "text".
        Assert.Equal("", this.control.SOF_CipherDataByP7(this.certID, "text", 4, 0x403, this.ExchangeCert));
    }

    [Fact]
    public void SignedAndEnvelopedFileOpensAsData()
    {
        string plain = TempFile("file to cipher"), cipherFile = Path.GetTempFileName();
        Assert.True(this.control.SOF_CipherFileByP7(this.certID, plain, 0x401, this.ExchangeCert, cipherFile));
        string signer = null;
        // The cipher file holds raw bytes, so base64-encoding them gives the string form that
        // SOF_DecipherDataByP7 takes as input.
        string p7 = Convert.ToBase64String(File.ReadAllBytes(cipherFile));
        Assert.Equal("file to cipher", this.control.SOF_DecipherDataByP7(this.certID, p7, "", ref signer));
        Assert.Equal(this.SignCert, signer);
    }
}
