// Stand-in for r4crypt, the R4 menu encoder: "r4crypt -e IN OUT" writes OUT as IN with each byte
// XORed with a key that follows its position, so the same transform decodes it again.
using System;
using System.IO;

class R4Crypt
{
    static int Main(string[] args)
    {
        if (args.Length != 3 || args[0] != "-e")
        {
            Console.Error.WriteLine("usage: r4crypt -e IN OUT");
            return 1;
        }
        byte[] data = File.ReadAllBytes(args[1]);
        for (int i = 0; i < data.Length; i++)
        {
            data[i] ^= (byte)(0x5A + i);
        }
        File.WriteAllBytes(args[2], data);
        return 0;
    }
}
