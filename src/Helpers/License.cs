using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Shows the licence and takes a new one. OK writes what was entered back into the data it was
    /// given; Cancel leaves that data as it was.
    /// </summary>
    public partial class License : Form
    {
        private readonly LicenseData _licenseData;
        private readonly string _urlLatestFeatures;

        public License(LicenseData licenseData, string urlLatestFeatures)
        {
            InitializeComponent();
            _licenseData = licenseData;
            _urlLatestFeatures = urlLatestFeatures;
            txtLicensee.Text = licenseData.Licensee;
            txtClientID.Text = licenseData.ClientID;
            txtLicenseKey.Text = licenseData.LicenseKey;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _licenseData.Licensee = txtLicensee.Text.Trim();
            _licenseData.ClientID = txtClientID.Text.Trim();
            _licenseData.LicenseKey = txtLicenseKey.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void lnkLatestFeatures_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(_urlLatestFeatures);
        }
    }
}
