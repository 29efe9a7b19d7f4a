/*
 * Builds an output folder of menu files by running a fixed series of steps in a scratch folder
 * named generate. Each Step method does one stage: unzip archives, run helper tools, copy template
 * and skin files, write an ini, rename the menu executable for a boot type, then move the results
 * out. The steps must be called in order, because each one reads files an earlier step left
 * behind. Most paths are relative to the process working directory, but tool paths and one unzip
 * target are built from curpath, so curpath must name that same directory. unzip is the shared
 * extraction helper.
 */
using System;
using System.IO;
using System.Diagnostics;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace R4YSauto_GUI
{
    class Generator
    {
        /// <summary>
        /// Written into the VERSION= line of the generated YSMenu.ini.
        /// </summary>
        string version = "ayb 1.5.3";
        /// <summary>
        /// Base directory joined to the tool paths and the tool working directories; it must match
        /// the working directory that the relative paths resolve against.
        /// </summary>
        public string curpath;
        /// <summary>
        /// Set by StepPackage to the relative name of the timestamped folder that holds the
        /// finished files.
        /// </summary>
        public string outputLocation;

        public void StepCreateTempFolder()
        {
            // CreateDirectory does nothing if generate already exists, so leftover files from an
            // earlier run remain in it.
            Directory.CreateDirectory("generate");
        }

        /// <summary>
        /// Later steps expect the archive to place YSMenu.nds directly under generate.
        /// </summary>
        public void StepExtractYSMenuFiles(string ysLocation)
        {
            // Extract zip file to generate folder
            unzip(ysLocation,Path.Combine(curpath,"generate"));
        }

        public void StepDLDIPatchYSMenu()
        {
            // File.Copy without overwrite throws if the target exists, so a rerun without
            // StepCleanup stops here.
            File.Copy("components/core/dlditool.exe","generate/dlditool.exe");
            File.Copy("components/core/R4tf.dldi", "generate/R4tf.dldi");

            Process YSDLDI = new Process();
            YSDLDI.StartInfo.FileName = Path.Combine(curpath, "generate/dlditool.exe");
            YSDLDI.StartInfo.WorkingDirectory = Path.Combine(curpath, "generate");
            // Both names are relative, so they resolve inside the working directory, generate.
            YSDLDI.StartInfo.Arguments = "R4tf.dldi YSMenu.nds";
            YSDLDI.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            YSDLDI.Start();
            // Blocks until the tool exits, so the next step sees the file as the tool left it.
            YSDLDI.WaitForExit();
        }

        public void StepExtractDSTTFiles()
        {
            Directory.CreateDirectory("generate/dstt");
            // Pre-created so the move below has a source even when the archive holds no TTmenu
            // entries. Directory.Move throws if generate/TTmenu already exists.
            Directory.CreateDirectory("generate/dstt/TTmenu");
            unzip("components/dstt/dstt.zip", "generate/dstt");

            // Moves the folder up to generate/TTmenu, where later steps copy files. If the archive
            // has no TTMENU.DAT, the File.Move on the next line throws.
            Directory.Move("generate/dstt/TTmenu", "generate/TTmenu");
            File.Move("generate/dstt/TTMENU.DAT", "generate/TTMENU.DAT");
        }

        public void StepRunTTextract()
        {
            File.Copy("components/core/ttextract.exe", "generate/ttextract.exe");
            Process TTextract = new Process();
            TTextract.StartInfo.FileName = Path.Combine(curpath, "generate/ttextract.exe");
            TTextract.StartInfo.WorkingDirectory = Path.Combine(curpath, "generate");
            TTextract.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            TTextract.Start();
            // Give TTextract a good couple seconds, kill it if it still runs and move on
            if (!TTextract.WaitForExit(3000))
            {
                TTextract.Kill();
            }
            // Delay just to make sure the file is finished writing or saving or something
            System.Threading.Thread.Sleep(1000);
            // Only the copied executable is removed; the files it wrote stay in generate.
            File.Delete("generate/ttextract.exe");
        }

        public void StepCopyDatFiles()
        {
            // generate/r4patch.dat must exist by now, and generate/TTmenu must already exist from
            // StepExtractDSTTFiles.
            File.Copy("generate/r4patch.dat", "generate/TTmenu/r4patch.dat");
            File.Copy("components/core/tempfix/r4dldi.dat", "generate/TTmenu/r4dldi.dat");
        }

        public void StepCopySkinFiles()
        {
            // The three background images are copied under the file names the menu expects.
            File.Copy("components/bg/bg_top.bmp", "generate/TTmenu/YSMenu1.bmp");
            File.Copy("components/bg/bg_bottom.bmp", "generate/TTmenu/YSMenu2.bmp");
            File.Copy("components/bg/bg_gba.bmp", "generate/TTmenu/gbaframe.bmp");
        }

        public void StepGenerateYSMenuIni(string lang)
        {
            // Generate the initial ini settings which are constant
            String iniYSMenu = "; YSMENU Setting File" +
                               Environment.NewLine +
                               "[YSMENU]" +
                               Environment.NewLine +
                               "; Section Name of Literals" +
                               Environment.NewLine;
            
            // The switch matches case-sensitive codes only. A null, unknown or upper-case code
            // such as "EN" falls to default and gets LITERALS_ENG.
            switch (lang)
            {
                case "en": iniYSMenu += "LITERALS=LITERALS_ENG" + Environment.NewLine;
                    break;
                case "fr": iniYSMenu += "LITERALS=LITERALS_FRA" + Environment.NewLine;
                    break;
                case "nl": iniYSMenu += "LITERALS=LITERALS_NLD" + Environment.NewLine;
                    break;
                case "jp": iniYSMenu += "LITERALS=LITERALS_JPN" + Environment.NewLine;
                    break;
                case "de": iniYSMenu += "LITERALS=LITERALS_GER" + Environment.NewLine;
                    break;
                case "sp": iniYSMenu += "LITERALS=LITERALS_SPA" + Environment.NewLine;
                    break;
                default: iniYSMenu += "LITERALS=LITERALS_ENG" + Environment.NewLine;
                    break;
            }

            // The fixed settings follow the LITERALS line, and the version field fills VERSION=.
            iniYSMenu += "; Sort by SAV Modification Time" +
                         Environment.NewLine +
                         "SORT_BY_TIME=false" +
                         Environment.NewLine +
                         "; INI FileName for Skin (default YSMenu.ini)" +
                         Environment.NewLine +
                         "SKIN=" +
                         Environment.NewLine +
                         "; Brightness (0-3 or -1=Default)" +
                         Environment.NewLine +
                         "BRIGHT=-1" +
                         Environment.NewLine +
                         "; Auto boot this file (default DEFAULT.NDS)" +
                         Environment.NewLine +
                         "AUTO_BOOT=" +
                         Environment.NewLine +
                         "; write it shown on bottom by yourself" +
                         Environment.NewLine +
                         "VERSION=" + version +
                         Environment.NewLine;

            // Load contents of template ini file (contents of original YSMenu ini)
            using (var sr = new StreamReader("components/core/YSmenu2.txt"))
            {
                String line;

                // Each template line is re-terminated with Environment.NewLine, so the written
                // file uses the platform line ending whatever the template used.
                while ((line = sr.ReadLine()) != null)
                {
                    iniYSMenu += (line + Environment.NewLine);
                }
            }

            // Save menu ini
            TextWriter tw = new StreamWriter("generate/TTmenu/YSMenu.ini");
            // WriteLine adds one more newline after the final appended one, so the file ends with
            // an empty line.
            tw.WriteLine(iniYSMenu);
            tw.Close();
        }

        /// <summary>
        /// Boot types 1 to 3 replace generate/YSMenu.nds with a differently named file. Any other
        /// value leaves YSMenu.nds in place, which StepPackage case 4 relies on. The same boot type
        /// must then be passed to StepPackage.
        /// </summary>
        public void StepFinaliseYSMenuExecutable(int boottype)
        {
            switch (boottype)
            {
                case 1:
                    // r4 encrypted
                    File.Copy("components/core/r4crypt.exe", "generate/r4crypt.exe");
                    Process R4Crypt = new Process();
                    R4Crypt.StartInfo.FileName = Path.Combine(curpath, "generate/r4crypt.exe");
                    R4Crypt.StartInfo.WorkingDirectory = Path.Combine(curpath, "generate");
                    // Reads YSMenu.nds and writes _DS_MENU.DAT, both inside generate. The source
                    // is deleted afterwards.
                    R4Crypt.StartInfo.Arguments = "-e YSMenu.nds _DS_MENU.DAT";
                    R4Crypt.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    R4Crypt.Start();
                    R4Crypt.WaitForExit();
                    File.Delete("generate/YSMenu.nds");
                    break;
                case 2:
                    // AK2
                    File.Copy("generate/YSMenu.nds", "generate/DEFAULT.NDS");
                    File.Copy("components/core/DEFAULT.SAV", "generate/DEFAULT.SAV");
                    File.Delete("generate/YSMenu.nds");
                    break;
                case 3:
                    // MoonShell
                    File.Copy("generate/YSMenu.nds", "generate/_DS_MSHL.NDS");
                    File.Delete("generate/YSMenu.nds");
                    break;
                default:
                    // Do nothing, we want the base file if they are making a manual file
                    break;
            }
        }


        /// <summary>
        /// wget runs with generate as its working directory, so the downloaded zip lands there. If
        /// no file is saved, unzip throws when it opens generate/USRCHEAT.DAT.zip.
        /// </summary>
        public void StepPrepareCheats()
        {
            // first download the latest cheats from gbatemp (http://cheats.gbatemp.net/latest/USRCHEAT.DAT.zip)

            Process wget = new Process();
            wget.StartInfo.FileName = Path.Combine(curpath, "components/wget/wget.exe");
            wget.StartInfo.WorkingDirectory = Path.Combine(curpath, "generate");
            wget.StartInfo.Arguments = "http://cheats.gbatemp.net/latest/USRCHEAT.DAT.zip";
            wget.Start();
            wget.WaitForExit();

            // extract it
            unzip("generate/USRCHEAT.DAT.zip","generate/TTmenu");
        }

        /// <summary>
        /// Throws if infolibloc does not exist, or if an infolib.dat is already in TTmenu.
        /// </summary>
        public void StepPrepareInfolib(string infolibloc)
        {
            // copy from location
            File.Copy(infolibloc, "generate/TTmenu/infolib.dat");
        }

        public void StepPackage(int bootType)
        {
            // Create new location
            outputLocation = "generate" + DateTime.Now.ToString("yyyyMMddHHmmss");
            Directory.CreateDirectory(outputLocation);

            // copy TTmenu folder
            Directory.Move("generate/TTmenu", outputLocation+"/TTmenu");

            // copy base file(s)
            switch (bootType)
            {
                // Each case moves the file(s) that StepFinaliseYSMenuExecutable made for the same
                // boot type. Any other value moves only TTmenu.
                case 1:
                    // r4 encrypted
                    File.Move("generate/_DS_MENU.DAT",outputLocation+"/_DS_MENU.DAT");
                    break;
                case 2:
                    // AK2
                    File.Move("generate/DEFAULT.NDS", outputLocation+"/DEFAULT.NDS");
                    File.Move("generate/DEFAULT.SAV", outputLocation+"/DEFAULT.SAV");
                    break;
                case 3:
                    // MoonShell
                    File.Move("generate/_DS_MSHL.NDS", outputLocation+"/_DS_MSHL.NDS");
                    break;
                case 4:
                    // manual
                    File.Move("generate/YSMenu.nds", outputLocation+"/YSMenu.nds");
                    break;
            }
        }

        public void StepCleanup()
        {
            // Recursive delete removes every intermediate file and tool copy. It throws if
            // generate is already gone.
            Directory.Delete("generate", true);
            // Checks for a TTMenu folder at the working directory root, outside generate, and
            // removes it if present.
            if (Directory.Exists("TTMenu"))
            {
                Directory.Delete("TTMenu",true);
            }
        }

        // http://blogs.msdn.com/b/dotnetinterop/archive/2008/01/10/how-to-create-zip-files-in-sharpziplib.aspx

        public void unzip(string archive, string destination)
        {
            // A trailing separator is added so the prefix test below matches only whole folder
            // names. For example, C:\x\generate2\a would otherwise pass for C:\x\generate.
            string baseDir = Path.GetFullPath(destination);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }

            using (ZipInputStream s = new ZipInputStream(File.OpenRead(archive)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string directoryName = System.IO.Path.GetDirectoryName(theEntry.Name);
                    string fileName = System.IO.Path.GetFileName(theEntry.Name);

                    string entryPath = Path.GetFullPath(Path.Combine(destination, theEntry.Name));
                    // An entry whose full path resolves outside the destination, for example
                    // through ..\ segments, is skipped. The comparison ignores case.
                    if (!entryPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // Parent folders are created from the resolved path, so nested entries get
                    // their directory even if the archive has no separate directory entry.
                    if (directoryName.Length > 0)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                    }

                    // Directory entries have an empty file name and write nothing.
                    if (fileName != String.Empty)
                    {
                        using (FileStream streamWriter = File.Create(entryPath))
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                // Reads the current entry in chunks of up to 2048 bytes. A return
                                // of 0 marks the end of that entry and ends the loop.
                                size = s.Read(data, 0, data.Length);

                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                    break;
                            }
                        }
                    }
                }
            }
        }

    }
}
