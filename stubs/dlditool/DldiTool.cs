// Stand-in for dlditool, the DLDI patcher: "dlditool DRIVER NDS" writes the driver file into the
// .nds in place, at the .nds's DLDI section, found by the DLDI header's magic.
using System;
using System.IO;

class DldiTool
{
    static readonly byte[] Magic = { 0xED, 0xA5, 0x8D, 0xBF, (byte)' ', (byte)'C', (byte)'h', (byte)'i', (byte)'s', (byte)'h', (byte)'m', 0 };

    static int Main(string[] args)
    {
        byte[] driver = File.ReadAllBytes(args[0]);
        byte[] nds = File.ReadAllBytes(args[1]);
        for (int at = 0; at + driver.Length <= nds.Length; at++)
        {
            int n = 0;
            while (n < Magic.Length && nds[at + n] == Magic[n])
            {
                n++;
            }
            if (n == Magic.Length)
            {
                Buffer.BlockCopy(driver, 0, nds, at, driver.Length);
                File.WriteAllBytes(args[1], nds);
                return 0;
            }
        }
        Console.Error.WriteLine("No DLDI section with room for the driver in " + args[1]);
        return 1;
    }
}
