/*
 * Drives Form1 in-process. One test shows it and checks that its images load and that the
 * boot-type and cheats boxes start on their default choices. The other points the form at an
 * unreadable archive, clicks start and pumps messages until the status strip reports an error.
 * That test borrows GeneratorTests.NewWorkFolder so that relative paths resolve in a fresh folder
 * holding the components.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace R4YSauto_GUI
{
    public class Form1Tests
    {
        [Fact]
        public void LoadsResourcesAndDefaults()
        {
            using (Form1 form = new Form1())
            {
                form.Show();

                Assert.NotNull(form.BackgroundImage);
                Assert.NotNull(((Button)form.Controls["form_ysinstall_start"]).Image);
                Assert.NotNull(Properties.Resources.bg);
                Assert.Equal("Firmware replacement", ((ComboBox)form.Controls["form_ysinstall_boottype"]).SelectedItem);
                // var_boottype 1 is expected to go with the "Firmware replacement" selection
                // checked just above.
                Assert.Equal(1, form.var_boottype);
                Assert.Equal("Yes", ((ComboBox)form.Controls["form_ysinstall_wantcheats"]).SelectedItem);
            }
        }

        [Fact]
        public void BrokenArchiveStopsAtFirstStep()
        {
            GeneratorTests.NewWorkFolder();
            File.WriteAllText("YSMenu.zip", "not a zip");
            // Application.Run installs this context in the program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (Form1 form = new Form1())
            {
                form.Show();
                form.var_ysloc = Path.GetFullPath("YSMenu.zip");
                StatusStrip strip = (StatusStrip)form.Controls["statusStrip1"];

                ((Button)form.Controls["form_ysinstall_start"]).PerformClick();
                // The deadline caps the wait at 30 seconds, and Application.DoEvents lets status
                // updates posted through the context reach the strip on this thread.
                DateTime until = DateTime.Now.AddSeconds(30);
                while (!strip.Items["form_ysinstall_status"].Text.StartsWith("Error") && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.Equal("Error: processing stopped at step \"Creating working directory...\"", strip.Items["form_ysinstall_status"].Text);
                // Progress below 100 shows that the run ended early rather than finishing.
                Assert.True(((ToolStripProgressBar)strip.Items["form_ysinstall_progress"]).Value < 100);
            }
        }
    }
}
