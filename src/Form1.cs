/*
 * Collects options for a YSMenu build and runs the build on a background worker. The user picks a
 * YSMenu zip and, optionally, an infolib.dat through file dialogs, then chooses a boot type and
 * whether to add cheats; these choices land in the var_ fields. The Start handler checks that the
 * zip exists, attaches bw1's handlers and starts bw1_DoWork, which calls a Generator's steps in a
 * fixed order and reports progress after each one. bw1_ProgressChanged picks a status label from
 * how many reports have arrived, and bw1_RunWorkerCompleted judges success by whether the bar
 * reached 100.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using System.IO;

namespace R4YSauto_GUI
{
    public partial class Form1 : Form
    {

        public string var_yslang;
        /// <summary>
        /// Holds the code passed to the Generator's finalise and package steps, not the combo box
        /// index; the boot type handler maps one to the other.
        /// </summary>
        public int var_boottype;
        /// <summary>
        /// Set from the cheats combo only when Start is clicked, so the worker reads the choice
        /// made at that moment; when true it also adds one to the step count.
        /// </summary>
        public bool var_cheats;
        /// <summary>
        /// Set only by the browse dialogs; text typed into the matching text box is never read.
        /// </summary>
        public string var_ysloc;
        /// <summary>
        /// Stays null until a file is picked; File.Exists(null) returns false, so the infolib step
        /// is then skipped.
        /// </summary>
        public string var_infolibloc;

        /// <summary>
        /// Counts progress reports to pick the status label; it starts at 0 once per form, and
        /// Start is disabled after one run, so it covers a single build.
        /// </summary>
        public int var_progchanged = 0;

        /// <summary>
        /// Directory of the running executable; the Generator is given it, and the finished output
        /// folder is opened relative to it.
        /// </summary>
        string curpath = Path.GetDirectoryName(Application.ExecutablePath);
        string temp = Path.GetTempPath();

        /// <summary>
        /// Its handlers are attached in the Start handler rather than here.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bw1 = new System.ComponentModel.BackgroundWorker();


        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, which sets var_boottype to 1; without
            // this line var_boottype would stay 0. Index 0 of the cheats combo is Yes, so cheats
            // are on by default.
            this.form_ysinstall_boottype.SelectedIndex = 0;
            this.form_ysinstall_wantcheats.SelectedIndex = 0;
        }


        private void form_ysinstall_downloadybrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "YSMenu files|YSMenu*.zip";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.form_ysinstall_ysloc.Text = ofd.FileName;
                var_ysloc = ofd.FileName;
            }
        }

        private void form_ysmenu_dly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://gbatemp.net/index.php?showtopic=92740");
        }

        /// <summary>
        /// Runs on a pool thread and touches no form controls; progress goes back to the UI thread
        /// through ReportProgress.
        /// </summary>
        private void bw1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each finished step adds 100 / stepCount in integer division, so 8 per step without
            // cheats and 7 with them.
            int stepCount = 12;

            if (var_cheats) stepCount++;

            int progress = 0;

            Generator g = new Generator();

            // Set before any step runs, since the output path opened at the end is built from it.
            g.curpath = curpath;

            // CreateTempFolder
            g.StepCreateTempFolder();
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // ExtractYSMenuFiles
            g.StepExtractYSMenuFiles(var_ysloc);
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // DLDIPatchYSMenu
            g.StepDLDIPatchYSMenu();
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // ExtractDSTTFiles
            g.StepExtractDSTTFiles();
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // RunTTExtract
            g.StepRunTTextract();
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // CopyDatFiles
            g.StepCopyDatFiles();
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // CopySkinFiles
            g.StepCopySkinFiles();
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // GenerateYSMenuIni
            g.StepGenerateYSMenuIni("en");
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // FinaliseYSMenuExecutable
            g.StepFinaliseYSMenuExecutable(var_boottype);
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // Download cheats pack
            if (var_cheats)
            {
                g.StepPrepareCheats();
                progress += (100 / stepCount);
            }
            // Kept outside the if on purpose; moving it inside would shift every later label in
            // bw1_ProgressChanged by one.
            bw1.ReportProgress(progress);

            // A missing or never-chosen infolib path skips this step without error.
            if (File.Exists(var_infolibloc))
            {
                g.StepPrepareInfolib(var_infolibloc);
                progress += (100 / stepCount);
            }
            bw1.ReportProgress(progress);

            // Package
            g.StepPackage(var_boottype);
            progress += (100 / stepCount);
            bw1.ReportProgress(progress);

            // Cleanup
            g.StepCleanup();
            // The sum never reaches 100 by itself: without cheats or infolib, nine steps give 72,
            // packaging gives 80, then this jumps to 100; with both, twelve steps of 7 give 84.
            progress = 100;
            bw1.ReportProgress(progress);
            
            Thread.Sleep(1000);

            // Modal and shown from the worker thread, so the worker, and with it
            // RunWorkerCompleted, waits until the user clicks OK; the output folder opens after
            // that.
            MessageBox.Show("We're done! When you click OK, the directory containing the generated YSMenu files will appear. Copy the files to the root of your flashcart. Be sure to overwrite files when asked, and ensure you have a backup.");
            Process.Start(Path.Combine(curpath, g.outputLocation));
        }

        private void bw1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage stays between 0 and 100, within the bar's default range.
            form_ysinstall_progress.Value = e.ProgressPercentage;

            // The label is picked by how many reports have arrived, not by which step sent them.
            // Every step reports once, a skipped optional one too, so case n matches step n. Each
            // label names the step that has just finished.
            switch (var_progchanged)
            {
                case 0:
                    this.form_ysinstall_status.Text = "Creating working directory...";
                    break;

                case 1:
                    this.form_ysinstall_status.Text = "Extracting YSMenu files...";
                    break;

                case 2:
                    this.form_ysinstall_status.Text = "DLDI patching YSMenu...";
                    break;

                case 3:
                    this.form_ysinstall_status.Text = "Extracting DSTT firmware...";
                    break;

                case 4:
                    this.form_ysinstall_status.Text = "Running TTextract...";
                    break;

                case 5:
                    this.form_ysinstall_status.Text = "Copying r4patch and r4dldi...";
                    break;

                case 6:
                    this.form_ysinstall_status.Text = "Copying default skin...";
                    break;

                case 7:
                    this.form_ysinstall_status.Text = "Generating ysmenu.ini...";
                    break;

                case 8:
                    this.form_ysinstall_status.Text = "Preparing YSMenu loader...";
                    break;

                case 9:
                    this.form_ysinstall_status.Text = "Downloading cheats...";
                    break;

                case 10:
                    this.form_ysinstall_status.Text = "Copying infolib.dat...";
                    break;

                case 11:
                    this.form_ysinstall_status.Text = "Packaging...";
                    break;

                case 12:
                    this.form_ysinstall_status.Text = "Cleanup...";
                    break;
            }

            var_progchanged++;
        }

        private void bw1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only the final report sets 100, so a step that throws ends the run below 100 and
            // lands in the error branch.
            if (form_ysinstall_progress.Value == 100)
            {
                this.form_ysinstall_status.Text = "Done!";
            }
            else
            {
                // The label still holds the text of the last report handled, so it names the last
                // step that reported, not necessarily the one that threw.
                this.form_ysinstall_status.Text = "Error: processing stopped at step \"" + this.form_ysinstall_status.Text + "\"";
            }
        }

        private void form_ysinstall_ysbrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "YSMenu files|YSMenu*.zip";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.form_ysinstall_ysloc.Text = ofd.FileName;
                var_ysloc = ofd.FileName;
            }
        }

        private void form_ysinstall_boottype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps list position to boot type code: Firmware replacement is 1, Media replacement
            // is 3, Through filebrowser is 4.
            switch (this.form_ysinstall_boottype.SelectedIndex)
            {
                case 0:
                    var_boottype = 1;
                    break;
                case 1:
                    var_boottype = 3;
                    break;
                case 2:
                    var_boottype = 4;
                    break;
            }
        }

        private void form_ysmenu_dlycustom_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Only YSMenu0810211800.zip works.");
        }

        private void form_ysinstall_start_Click(object sender, EventArgs e)
        {
            bool filesExist = true;

            // File.Exists returns false for a null path, so pressing Start without browsing first
            // shows this message.
            if (!File.Exists(var_ysloc))
            {
                MessageBox.Show("The location you selected for YSMenu does not exist.");
                filesExist = false;
            }

            if (filesExist)
            {
                form_ysinstall_status.Text = "Initialising...";

                bw1.WorkerReportsProgress = true;
                // Attached on each successful click; because the button is disabled below, that
                // happens once per form.
                bw1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw1_DoWork);
                bw1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw1_ProgressChanged);
                bw1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw1_RunWorkerCompleted);

                if (this.form_ysinstall_wantcheats.SelectedIndex == 0)
                {
                    var_cheats = true;
                }
                else
                {
                    var_cheats = false;
                }

                // Returns at once; the build continues on a pool thread while the form stays
                // responsive.
                bw1.RunWorkerAsync();

                // Never re-enabled in this class, so a second build cannot be started on the same
                // worker while it is busy.
                this.form_ysinstall_start.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to the Browse button beside the YSMenu path; the filter lists only zip files whose
        /// names start with YSMenu.
        /// </summary>
        private void form_ysmenu_browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "YSMenu files|YSMenu*.zip";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.form_ysinstall_ysloc.Text = ofd.FileName;
                var_ysloc = ofd.FileName;
            }
        }

        /// <summary>
        /// Hands the address to Process.Start, which opens it with the system's default handler.
        /// </summary>
        private void form_ysinstall_ysdl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://homepage.example/pc/etc/nds/");
        }

        private void form_infolib_browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Lists only files named exactly infolib.dat.
            ofd.Filter = "infolib.dat|infolib.dat";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.form_infolib_loc.Text = ofd.FileName;
                var_infolibloc = ofd.FileName;
            }
        }

        private void form_infolib_dl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://sites.google.com/site/weeklyinfolib/");
        }
    }
}
