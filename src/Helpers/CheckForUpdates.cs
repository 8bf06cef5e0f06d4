/*
 * The check runs entirely inside the constructor, so the download finishes before the form can be
 * shown. The date downloaded as plain text from the URLLatestBuild setting is compared with the
 * build date the caller passes in. Only a later downloaded date reveals the link to
 * URLLatestFeatures. Any failure is shown as the message instead.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using LansaTra.FastUserDeletion.Properties;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Reads the date of the latest build (yyyy-MM-dd) from the URLLatestBuild address and says
    /// whether it is newer than this build.
    /// </summary>
    public partial class CheckForUpdates : Form
    {
        public CheckForUpdates(DateTime buildDate)
        {
            InitializeComponent();
            try
            {
                string latest;
                using (var client = new WebClient())
                {
                    latest = client.DownloadString(Settings.Default.URLLatestBuild).Trim();
                }

                // After trimming, the text must be exactly yyyy-MM-dd; a one-digit month or any
                // extra text throws and ends up in the catch below.
                var latestDate = DateTime.ParseExact(latest, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Only the date parts are compared, so a build made on the same day as the latest
                // counts as current.
                if (latestDate.Date > buildDate.Date)
                {
                    lblMessage.Text = "A newer version of " + Application.ProductName + ", built on " + latestDate.ToString("yyyy-MM-dd") + ", is available.";
                    lnkLatestFeatures.Text = Settings.Default.URLLatestFeatures;
                    lnkLatestFeatures.Visible = true;
                }
                else
                {
                    lblMessage.Text = "You have the latest version of " + Application.ProductName + ".";
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Could not check for updates at " + Settings.Default.URLLatestBuild + ". Error=" + ex.Message;
            }
        }

        private void lnkLatestFeatures_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Settings.Default.URLLatestFeatures);
        }
    }
}
