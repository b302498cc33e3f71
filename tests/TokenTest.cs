using System;
using System.IO;
using System.Text;
using AxOblaNex;
using Stubs;

/// <summary>
/// An AxZALLAVIA with the soft token of stubs/ attached, as the example joins them, and the
/// token's certID read from its user list.
/// </summary>
public abstract class TokenTest : IDisposable
{
    /// <summary>
    /// A certificate that is not the token's (an EC key, CN=Other).
    /// </summary>
    protected const string OtherCert = "MIIBdjCCAR2gAwIBAgIUNt8h/qcq/aSyhe3TuhfHZBK0WXowCgYIKoZIzj0EAwIwEDEOMAwGA1UEAwwFT3RoZXIwIBcNMjYxMjEzMTgzMjA0WhgPMjEyNjExMTkxODMyMDRaMBAxDjAMBgNVBAMMBU90aGVyMFkwEwYHKoZIzj0CAQYIKoZIzj0DAQcDQgAEoIi+eQQsntRmN+LdvVX7XTgODOCJRox+We2HDWplvlvweV4bvgsf8TKNQN6sUXJgGVLByteunvEVJwFpaokk/qNTMFEwHQYDVR0OBBYEFJ9ZTfAbV9nvoUxNQdr4gG/mUDC2MB8GA1UdIwQYMBaAFJ9ZTfAbV9nvoUxNQdr4gG/mUDC2MA8GA1UdEwEB/wQFMAMBAf8wCgYIKoZIzj0EAwIDRwAwRAIgJZUi7hEwYRhEmCjYjVbKUY5H5LxHY/FTGp9+betiIxECIBO6Xnh/YCsBkYV/yvRGd4bgOduU+XJvt6gTm3N/rC0F";

    protected readonly AxZALLAVIA control = new AxZALLAVIA();

    protected readonly string certID;

    protected TokenTest()
    {
        ControlAttacher.Attach(this.control, new SoftTokenControl());
        string user = this.control.SOF_GetUserList();
        this.certID = user.Substring(user.IndexOf("||") + 2).Replace("&&&", "");
    }

    protected string SignCert
    {
        get { return this.control.SOF_ExportUserCert(this.certID); }
    }

    protected string ExchangeCert
    {
        get { return this.control.SOF_ExportExChangeUserCert(this.certID); }
    }

    protected static string TempFile(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text, new UTF8Encoding(false));
        return path;
    }

    public void Dispose()
    {
        this.control.Dispose();
    }
}
