namespace Example
{
    using System;
    using AxOblaNex;
    using Stubs;

    /// <summary>
    /// The library's start: signs a text through AxZALLAVIA, with the soft token of stubs/
    /// attached where COM would hand in the security control, and checks the signature.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: mono Example.exe <text to sign>");
                return 1;
            }
            string text = string.Join(" ", args);
            using (AxZALLAVIA control = new AxZALLAVIA())
            {
                ControlAttacher.Attach(control, new SoftTokenControl());
                // The user list reads "name||certID&&&".
                string user = control.SOF_GetUserList();
                int start = user.IndexOf("||") + 2;
                string certID = user.Substring(start, user.IndexOf("&&&") - start);
                if (control.SOF_Login(certID, "123456") != 0)
                {
                    Console.WriteLine("login failed: " + control.SOF_GetReturnString());
                    return 1;
                }
                string signature = control.SOF_SignData(certID, text);
                Console.WriteLine(signature);
                Console.WriteLine(control.SOF_VerifySignedData(control.SOF_ExportUserCert(certID), text, signature));
            }
            return 0;
        }
    }
}
