/*
 * Checks that calling a method on the ActiveX host before its control exists throws
 * InvalidActiveXStateException naming that method.
 */
using System.Windows.Forms;
using AxOblaNex;
using Xunit;

public class AxZALLAVIATests
{
    [Fact]
    public void CallBeforeTheControlExistsThrowsForThatCall()
    {
        using (var host = new AxZALLAVIA())
        {
            var e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => host.SOF_Login("id", "123456"));
            Assert.Contains("SOF_Login", e.ToString());
        }
    }
}
