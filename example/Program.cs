namespace Example
{
    using System;
    using AxOblaNex;
    using GallaRen;
    using Stubs;

    /// <summary>
    /// The library's start: signs a text through AxZALLAVIA, with the soft token of stubs/
    /// attached where COM would hand in the security control, and checks the signature; then
    /// shows one seal-control click reaching its handler.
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
            // The seal control's events reach .NET handlers through the provider its event
            // interface names, created here for the event-source stand-in.
            SealEventSource seal = new SealEventSource();
            _DGalnoRaAxExEvents_Event events = ComEventProviders.Create<_DGalnoRaAxExEvents_Event>(seal);
            events.add_PdfClick((nPage, nX, nY) => Console.WriteLine("PdfClick: page " + nPage + ", x " + nX + ", y " + nY));
            seal.RaisePdfClick(1, 120, 340);
            ((IDisposable)events).Dispose();
            return 0;
        }
    }
}
