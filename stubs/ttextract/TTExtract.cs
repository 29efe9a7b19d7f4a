// Stand-in for ttextract: writes r4patch.dat in its working folder from the TTMENU.DAT there (here
// a plain copy of its bytes), then stays running until it is ended, as the real tool waits at its
// window.
using System.IO;
using System.Threading;

class TTExtract
{
    static void Main()
    {
        File.WriteAllBytes("r4patch.dat", File.ReadAllBytes("TTMENU.DAT"));
        Thread.Sleep(Timeout.Infinite);
    }
}
