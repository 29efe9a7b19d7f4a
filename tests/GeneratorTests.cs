/*
 * Exercises Generator against real files. Each test builds a fresh working folder from the output
 * folder's components, makes zip archives with SharpZipLib and calls Generator members directly.
 * The tests change the process-wide current directory and http_proxy, so the assembly attribute
 * turns off parallel runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace R4YSauto_GUI
{
    public class GeneratorTests
    {
        /// <summary>
        /// The driver comes from the shipped components, and its first 12 bytes serve as the DLDI
        /// magic placed in Nds.
        /// </summary>
        static readonly byte[] Driver = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "components/core/R4tf.dldi"));

        // A YSMenu.nds with an empty DLDI section: the DLDI magic and room for the driver.
        static readonly byte[] Nds = new byte[] { (byte)'N', (byte)'D', (byte)'S' }.Concat(Driver.Take(12)).Concat(new byte[Driver.Length]).ToArray();

        /// <summary>
        /// Copies the output folder's components into a new folder and makes it the working
        /// directory, as the program runs in its output folder.
        /// </summary>
        internal static string NewWorkFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "components");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Cutting from.Length + 1 characters drops the source root and its separator, so
                // components/core/R4tf.dldi lands at dir/components/core/R4tf.dldi.
                string to = Path.Combine(dir, "components", file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // Setting the current directory makes the relative paths used here and by Generator
            // resolve inside the new folder.
            Environment.CurrentDirectory = dir;
            return dir;
        }

        internal static string MakeArchive(string path, string name, byte[] data)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                zip.PutNextEntry(new ZipEntry(name));
                zip.Write(data, 0, data.Length);
            }
            return Path.GetFullPath(path);
        }

        [Theory]
        [InlineData(1, "_DS_MENU.DAT")]
        [InlineData(3, "_DS_MSHL.NDS")]
        [InlineData(4, "YSMenu.nds")]
        public void BuildsPackageForBootType(int boottype, string bootFile)
        {
            // The steps are called in sequence on one Generator whose curpath is the work folder,
            // and infolib.dat is a plain text file for the infolib step.
            string dir = NewWorkFolder();
            File.WriteAllText("infolib.dat", "infolib");
            Generator g = new Generator();
            g.curpath = dir;

            g.StepCreateTempFolder();
            g.StepExtractYSMenuFiles(MakeArchive("YSMenu.zip", "YSMenu.nds", Nds));
            g.StepDLDIPatchYSMenu();
            g.StepExtractDSTTFiles();
            g.StepRunTTextract();
            g.StepCopyDatFiles();
            g.StepCopySkinFiles();
            g.StepGenerateYSMenuIni("en");
            g.StepFinaliseYSMenuExecutable(boottype);
            g.StepPrepareInfolib(Path.Combine(dir, "infolib.dat"));
            g.StepPackage(boottype);
            g.StepCleanup();

            string ttmenu = Path.Combine(dir, g.outputLocation, "TTmenu");
            string ini = File.ReadAllText(Path.Combine(ttmenu, "YSMenu.ini"));
            Assert.Contains("LITERALS=LITERALS_ENG", ini);
            Assert.Contains("VERSION=ayb 1.5.3", ini);
            Assert.Contains("[LITERALS_ENG]", ini);
            foreach (string name in new[] { "r4patch.dat", "r4dldi.dat", "YSMenu1.bmp", "YSMenu2.bmp", "gbaframe.bmp", "infolib.dat" })
            {
                Assert.True(File.Exists(Path.Combine(ttmenu, name)), name);
            }
            // The boot file keeps the Nds length because patching writes the driver in place. For
            // boot type 4, the bytes after the three-letter prefix must equal the driver, since
            // the magic sat at offset 3.
            byte[] boot = File.ReadAllBytes(Path.Combine(dir, g.outputLocation, bootFile));
            Assert.Equal(Nds.Length, boot.Length);
            if (boottype == 4)
            {
                Assert.Equal(Driver, boot.Skip(3).Take(Driver.Length));
            }
            Assert.False(Directory.Exists("generate"));
        }

        [Fact]
        public void UnzipSkipsEntryOutsideDestination()
        {
            NewWorkFolder();
            Directory.CreateDirectory("dest");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create("bad.zip")))
            {
                // The ../ entry resolves to the parent of dest, which is the work folder, so the
                // checks below show that it was skipped while inside.dat was still written.
                zip.PutNextEntry(new ZipEntry("../outside.dat"));
                zip.PutNextEntry(new ZipEntry("inside.dat"));
            }

            new Generator().unzip("bad.zip", "dest");

            Assert.True(File.Exists("dest/inside.dat"));
            Assert.False(File.Exists("outside.dat"));
        }

        [Fact]
        public void PrepareCheatsUnzipsDownloadedPack()
        {
            string served = Path.Combine(NewWorkFolder(), "served");
            Directory.CreateDirectory(Path.Combine(served, "latest"));
            MakeArchive(Path.Combine(served, "latest/USRCHEAT.DAT.zip"), "usrcheat.dat", new byte[] { 1, 2, 3 });
            // Binding port 0 lets the system pick a free port, which is read and then released for
            // the server.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            // The server loops forever, so running it on a background thread keeps it from holding
            // the test process open.
            new Thread(() => CheatServer.Main(new[] { port, served })) { IsBackground = true }.Start();
            // The proxy variable points downloads at the local server, which answers a whole URL
            // with the file under served at its path, such as latest/USRCHEAT.DAT.zip.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            Directory.CreateDirectory("generate/TTmenu");

            new Generator { curpath = Environment.CurrentDirectory }.StepPrepareCheats();

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes("generate/TTmenu/usrcheat.dat"));
        }
    }
}
