/*
 * Drives the main form through FormDriver to check three environment features: filling server and
 * database names from a shared folder's VaultSettings.ini, a server list kept across form
 * instances, and an update check against a build date read from an address. Private handlers are
 * invoked by name instead of clicking controls, so these names must match the form's methods.
 * Inputs live in temp folders or in Settings.Default. In the server-list test the FormDriver
 * instances must run in order, because each later one expects what the previous one saved in
 * Form1_FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LansaTra.FastUserDeletion.Properties;
using Xunit;

namespace FastUserDeletion.Tests
{
    public class EnvironmentTests
    {
        [Fact]
        public void SharedFolderFillsServerAndDatabasesOrIsRefused()
        {
            var site = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(site, "SITE", "Vault"));
            // A ServerName sits in another section first, and the connection section uses
            // lower-case names and padded values. The expected SQL01\SAGE therefore shows that
            // only the connection section is read, that section and key names match regardless of
            // case, and that values are trimmed.
            File.WriteAllText(Path.Combine(site, "SITE", "Vault", "VaultSettings.ini"),
                "[Other]\r\nServerName=WRONG\r\n[connection]\r\n servername = SQL01\\SAGE \r\nVaultDatabase=SAMLTD\r\nStoreDatabase=SAMSTORE\r\n");
            using (var driver = FormDriver.FirstStart())
            {
                var folder = driver.Get<TextBox>("txtSourceSharedFolder");
                folder.Text = site;
                // Validating gets a fresh CancelEventArgs. On an accepted folder no message is
                // shown, so no dialog answer is queued.
                driver.Call("txtSourceSharedFolder_Validating", folder, new CancelEventArgs());
                Assert.Equal(@"SQL01\SAGE", driver.Get<ComboBox>("cbSourceServer").Text);
                Assert.Equal("SAMLTD", driver.Get<TextBox>("txtSourceVaultDatabase").Text);
                Assert.Equal("SAMSTORE", driver.Get<TextBox>("txtSourceStoreDatabase").Text);

                // A folder without SITE/Vault, and one whose SITE/Vault has no VaultSettings.ini.
                var empty = Directory.CreateDirectory(Path.Combine(site, "SITE", "Vault", "EMPTY"));
                // EMPTY lies under SITE/Vault and gets a SITE/Vault of its own with no ini in it.
                // This is the second refused case; the first, site/SITE, has no SITE/Vault beneath
                // it.
                empty.CreateSubdirectory(Path.Combine("SITE", "Vault"));
                foreach (var refused in new[] { Path.Combine(site, "SITE"), empty.FullName })
                {
                    folder.Text = refused;
                    var e = new CancelEventArgs();
                    // One OK answer is queued, and Single() requires that exactly one message
                    // appeared.
                    var shown = FormDriver.Answer(() => driver.Call("txtSourceSharedFolder_Validating", folder, e), FormDriver.Press("OK"));
                    Assert.True(e.Cancel);
                    Assert.Contains("does not exist.", shown.Single());
                    // After a refusal the box goes back to the last accepted folder, not the
                    // refused text.
                    Assert.Equal(site, folder.Text);
                }
            }
        }

        [Fact]
        public void ServerListRemembersBrowsedServersAndForgetsDeletedOnes()
        {
            // Closing a first start saves an empty list, so the next FormDriver begins with only
            // the browse entry, whatever earlier runs left.
            using (var first = FormDriver.FirstStart())
                first.Call("Form1_FormClosed", first.Form, new FormClosedEventArgs(CloseReason.UserClosing));
            using (var driver = new FormDriver())
            {
                var box = driver.Get<ComboBox>("cbSourceServer");
                Assert.Equal(new object[] { "<Browse for servers...>" }, box.Items.Cast<object>());

                box.SelectedIndex = 0;
                // Cancelling the browse dialog adds no entry.
                FormDriver.Answer(() => driver.Call("cbServerName_SelectionChangeCommitted", box, EventArgs.Empty), FormDriver.Press("Cancel"));
                Assert.Single(box.Items);

                // srv1 repeats SRV1 in another case. Each browse reports that no instances were
                // found before the typed name is used.
                foreach (var server in new[] { "SRV1", "NEWSRV", "srv1" })
                {
                    // The browse entry stays last, so Count - 1 selects it each round.
                    box.SelectedIndex = box.Items.Count - 1;
                    var shown = FormDriver.Answer(() => driver.Call("cbServerName_SelectionChangeCommitted", box, EventArgs.Empty),
                        FormDriver.Fill("OK", "txtServerName", server));
                    Assert.Contains("No SQL Server instances were found.", shown[0]);
                }
                // A server already listed, in any case, is selected rather than added again.
                Assert.Equal("SRV1", box.SelectedItem);
                driver.Call("Form1_FormClosed", driver.Form, new FormClosedEventArgs(CloseReason.UserClosing));
            }
            using (var next = new FormDriver())
            {
                var box = next.Get<ComboBox>("cbSourceServer");
                // Both typed names come back, NEWSRV before SRV1, with the browse entry still last
                // and srv1 not added twice.
                Assert.Equal(new object[] { "NEWSRV", "SRV1", "<Browse for servers...>" }, box.Items.Cast<object>());
                box.SelectedIndex = 1;
                // Delete on index 1 removes SRV1. The close then saves the shorter list, which
                // last checks.
                next.Call("cbServer_KeyDown", box, new KeyEventArgs(Keys.Delete));
                next.Call("Form1_FormClosed", next.Form, new FormClosedEventArgs(CloseReason.UserClosing));
            }
            using (var last = new FormDriver())
                Assert.Equal(new object[] { "NEWSRV", "<Browse for servers...>" }, last.Get<ComboBox>("cbSourceServer").Items.Cast<object>());
        }

        [Fact]
        public void CheckForUpdatesComparesTheLatestBuildDate()
        {
            var latest = Path.GetTempFileName();
            var said = new List<string>();
            using (var driver = FormDriver.FirstStart())
            {
                // The far-future date is newer than any build and the past date is older. The
                // first click should therefore offer an update, and the second should report the
                // latest version.
                foreach (var date in new[] { "2099-01-31", "2000-01-31" })
                {
                    File.WriteAllText(latest, date + "\n");
                    // A file URI lets the check read the temp file as the latest-build address.
                    Settings.Default["URLLatestBuild"] = new Uri(latest).AbsoluteUri;
                    said.AddRange(driver.Click("checkForUpdatesToolStripMenuItem_Click", FormDriver.Press("OK")));
                }
                // A path that does not exist makes the third check fail, and the message names
                // that address.
                Settings.Default["URLLatestBuild"] = new Uri(latest + ".missing").AbsoluteUri;
                said.AddRange(driver.Click("checkForUpdatesToolStripMenuItem_Click", FormDriver.Press("OK")));
                // Reload drops the in-memory URL changes so that later tests see the stored
                // settings.
                Settings.Default.Reload();
            }
            Assert.Contains("A newer version of Fast User Deletion, built on 2099-01-31, is available.", said[0]);
            Assert.Contains(Settings.Default.URLLatestFeatures, said[0]);
            Assert.Contains("You have the latest version of Fast User Deletion.", said[1]);
            Assert.Contains("Could not check for updates at " + new Uri(latest + ".missing").AbsoluteUri, said[2]);
        }
    }
}
