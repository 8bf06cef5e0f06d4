/*
 * Checks start-up behaviour: the title and About box, window placement saved on close and restored
 * by the next instance, and settings saved when the licence is cancelled. It also covers copying
 * the log, Exit and Close, and opening the user guide and home page. Most tests run the form in
 * process through FormDriver. One starts FastUserDeletion.exe under mono and closes its licence
 * dialog with an Escape key sent by xdotool.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using LansaTra.FastUserDeletion.Properties;
using Xunit;

namespace FastUserDeletion.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAndAboutShowsProductVersionAndBuild()
        {
            using (var driver = FormDriver.FirstStart())
            {
                Assert.Equal("Fast User Deletion", driver.Form.Text);
                var shown = driver.Click("aboutToolStripMenuItem_Click", FormDriver.Press("OK"));
                Assert.Contains("Version 1.0.0", shown[0]);
                // The build number is the UTC build day as yyyyMMdd, so the check holds only for a
                // build made today.
                Assert.Contains("Build " + DateTime.UtcNow.ToString("yyyyMMdd"), shown[0]);
            }
        }

        [Fact]
        public void WindowPositionSizeAndMaximizedStateComeBack()
        {
            using (var first = FormDriver.FirstStart())
            {
                first.Form.Location = new Point(40, 30);
                first.Form.Size = new Size(1100, 740);
                // The closing handler saves location and size, and the next FormDriver is expected
                // to apply them.
                first.Call("Form1_FormClosed", first.Form, new FormClosedEventArgs(CloseReason.UserClosing));
            }
            using (var second = new FormDriver())
            {
                Assert.Equal(new Point(40, 30), second.Form.Location);
                Assert.Equal(new Size(1100, 740), second.Form.Size);
                Assert.Equal(FormWindowState.Normal, second.Form.WindowState);
                // Maximized is saved by this close and should come back in the third instance.
                second.Form.WindowState = FormWindowState.Maximized;
                second.Call("Form1_FormClosed", second.Form, new FormClosedEventArgs(CloseReason.UserClosing));
            }
            using (var third = new FormDriver())
            {
                Assert.Equal(FormWindowState.Maximized, third.Form.WindowState);
            }
        }

        // Only a process of the program itself reads its FastUserDeletion.exe.config, so this one
        // is started as its users start it: nothing saved yet, then Cancel at the licence.
        [Fact]
        public void ProgramSavesItsWindowWhenTheLicenceIsCancelled()
        {
            // Deleting the program's saved-settings folders makes this run a first start.
            foreach (var saved in FormDriver.SavedSettings("FastUserDeletion.exe")) Directory.Delete(saved, true);
            using (var program = Process.Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FastUserDeletion.exe") + "\""))
            {
                // xdotool waits for a window titled exactly License Information, focuses it and
                // sends Escape, which cancels the licence. The wait is capped at 30 seconds.
                Process.Start("xdotool", "search --sync --name \"^License Information$\" windowfocus --sync key Escape").WaitForExit(30000);
                Assert.True(program.WaitForExit(30000));
            }
            // Single() requires exactly one settings folder. Each setting's name maps to its
            // trimmed value.
            var settings = XDocument.Load(Path.Combine(FormDriver.SavedSettings("FastUserDeletion.exe").Single(), "user.config"))
                .Descendants("setting").ToDictionary(s => (string)s.Attribute("name"), s => s.Value.Trim());
            Assert.Equal("Normal", settings["WindowState"]);
            // A saved size other than 0, 0 shows that the window's real size was written.
            Assert.NotEqual("0, 0", settings["Size"]);
            Assert.True(settings.ContainsKey("Location"));
        }

        [Fact]
        public void CopyToClipboardCopiesTheLog()
        {
            using (var driver = FormDriver.FirstStart())
            {
                // LogHeader is called directly so that the log has text to copy.
                driver.Call("LogHeader", "Delete users Started.");
                driver.Click("btnCopy_Click");
                Assert.Equal(driver.Get<TextBox>("txtLog").Text, Clipboard.GetText());
                Assert.Contains("Delete users Started.", Clipboard.GetText());
            }
        }

        [Fact]
        public void ExitAndCloseEndTheProgram()
        {
            foreach (var handler in new[] { "exitToolStripMenuItem_Click", "btnClose_Click" })
            {
                var driver = FormDriver.FirstStart();
                // Reading Handle creates the window, so the disposal checked below is of a form
                // that really existed.
                Assert.NotEqual(IntPtr.Zero, driver.Form.Handle);
                driver.Click(handler);
                Assert.True(driver.Form.IsDisposed, handler);
            }
        }

        // Mono cannot hand a document or an address to the desktop here, so what the settings
        // name is a program that notes it was started.
        [Fact]
        public void UserGuideAndHomePageOpenWhatTheSettingsNameOrSayTheGuideIsMissing()
        {
            var opened = Path.GetTempFileName();
            var opener = Path.GetTempFileName();
            // Each run of the script appends one line to opened, so the line count equals the
            // number of launches.
            File.WriteAllText(opener, "#!/bin/sh\necho started >> " + opened + "\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            using (var driver = FormDriver.FirstStart())
            {
                // Before the settings change, the default guide must exist in the output folder.
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.PathUserGuide)));

                Settings.Default["PathUserGuide"] = opener;
                Settings.Default["URLLansaTra"] = opener;
                driver.Click("userGuideToolStripMenuItem_Click");
                driver.Click("lansaTraHomePageToolStripMenuItem_Click");
                Settings.Default["PathUserGuide"] = "Missing Guide.pdf";
                var shown = driver.Click("userGuideToolStripMenuItem_Click", FormDriver.Press("OK"));
                Settings.Default.Reload();

                // The missing guide is reported as a path joined to the startup folder.
                Assert.Contains(Path.Combine(Application.StartupPath, "Missing Guide.pdf") + " does not exist.", shown[0]);
                // Launched programs run on their own, so this polls for up to five seconds until
                // both launches have written.
                for (var i = 0; i < 50 && File.ReadAllLines(opened).Length < 2; i++) System.Threading.Thread.Sleep(100);
                Assert.Equal(2, File.ReadAllLines(opened).Length);
            }
        }
    }
}
