/*
 * Tests licence handling: the licence prompt at first start, the License Information menu, and the
 * Activated and Expired checks of LicenseData. The constructor reads Form1's private
 * LicenseFilePath by reflection, keeps the file's bytes and deletes the file, so each test starts
 * without a licence. xUnit builds a new instance for every test and calls Dispose afterwards,
 * which puts the saved bytes back or removes whatever the test wrote.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LansaTra.FastUserDeletion;
using LansaTra.Helpers;
using Xunit;

namespace FastUserDeletion.Tests
{
    // The licence file is the program's own, so each test puts back what was there.
    public sealed class LicenseTests : IDisposable
    {
        private readonly string _path;
        private readonly byte[] _saved;

        public LicenseTests()
        {
            using (var form = new Form1())
                _path = (string)typeof(Form1).GetProperty("LicenseFilePath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
            _saved = File.Exists(_path) ? File.ReadAllBytes(_path) : null;
            // File.Delete does not throw on a missing file, so this step runs whether or not a
            // licence existed.
            File.Delete(_path);
        }

        public void Dispose()
        {
            // A null _saved means there was no licence beforehand, so the test's file is deleted
            // rather than restored.
            if (_saved != null) File.WriteAllBytes(_path, _saved); else File.Delete(_path);
        }

        [Fact]
        public void StartAsksUntilAGenuineLicenceIsSavedAndCancelClosesTheProgram()
        {
            var form = new Form1();
            // Application.Run takes the real start-up path. The first answer fills the three
            // fields and presses OK. The key does not activate, so the dialog returns showing the
            // entered values, and the second answer's Cancel closes the program. Two dialogs are
            // expected in total.
            var shown = FormDriver.Answer(() => Application.Run(form),
                FormDriver.Fill("OK", "txtLicensee", "Acme Ltd", "txtClientID", "C-42", "txtLicenseKey", "20991231-100018-bm90IHNpZ25lZA=="),
                FormDriver.Press("Cancel"));

            Assert.True(form.IsDisposed);
            Assert.Equal(2, shown.Count);
            Assert.StartsWith("License Information", shown[1]);
            Assert.Contains("Acme Ltd", shown[1]);
            // The entered details are saved even though the key does not activate.
            Assert.Contains("<Licensee>Acme Ltd</Licensee>", File.ReadAllText(_path));

            // The second start reads the saved file and prompts once, showing the saved client ID
            // and key.
            shown = FormDriver.Answer(() => Application.Run(new Form1()), FormDriver.Press("Cancel"));
            Assert.Single(shown);
            Assert.Contains("| C-42 |", shown[0]);
            Assert.Contains("| 20991231-100018-bm90IHNpZ25lZA== |", shown[0]);
        }

        [Fact]
        public void LicenseInformationShowsTheLicenceAndSavesWhatIsEntered()
        {
            File.WriteAllText(_path, "<LicenseFile><Licensee>Acme Ltd</Licensee><ClientID>C-42</ClientID><LicenseKey>K</LicenseKey></LicenseFile>");
            using (var driver = FormDriver.FirstStart())
            {
                // _licenseData is set from ReadLicense so that the menu handler shows the file
                // just written.
                typeof(Form1).GetField("_licenseData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(driver.Form, driver.Call("ReadLicense"));
                var shown = driver.Click("licenseInformationToolStripMenuItem_Click", FormDriver.Fill("OK", "txtClientID", "C-43"));
                Assert.Contains("| Acme Ltd |", shown[0]);
                Assert.Contains("| C-42 |", shown[0]);
                Assert.Contains("<ClientID>C-43</ClientID>", File.ReadAllText(_path));

                // A file that does not parse gives a LicenseData with a null Licensee instead of
                // an exception.
                File.WriteAllText(_path, "not a licence");
                var data = (License.LicenseData)driver.Call("ReadLicense");
                Assert.Null(data.Licensee);
                Assert.False(data.Activated());
            }
        }

        [Fact]
        public void OnlyAGenuineKeyForThisLicenseeAndProductActivates()
        {
            // No genuine key exists outside the licensor: these are each a wrong one.
            foreach (var key in new[] { "20991231-100018-" + Convert.ToBase64String(new byte[256]), "20991231-100018-not base64", "20991231-100018", "", null })
            {
                var data = new License.LicenseData { Licensee = "Acme Ltd", ClientID = "C-42", LicenseKey = key };
                data.AddProductCode("100018");
                Assert.False(data.Activated(), key);
            }
            // The key's product code differs from the one added, so even a well-formed key is
            // refused.
            var other = new License.LicenseData { Licensee = "Acme Ltd", ClientID = "C-42", LicenseKey = "20991231-100099-AAAA" };
            other.AddProductCode("100018");
            Assert.False(other.Activated());
        }

        [Fact]
        public void ExpiryCountsFromTheKeysLastValidDay()
        {
            int days;
            // expiring builds a key whose first part is today plus offset, written as yyyyMMdd.
            Func<int, License.LicenseData> expiring = offset => new License.LicenseData { LicenseKey = DateTime.Today.AddDays(offset).ToString("yyyyMMdd") + "-100018-AAAA" };

            // With n warning days, the expected results match "days left < n". Offset 0 with n 0
            // gives false, but with n 30 gives true and days 0. Offset 1 gives true and days 1.
            // Offset 30 with n 30 gives false. Offset -1 with n 0 gives true and days -1.
            Assert.False(expiring(0).Expired(0));
            Assert.True(expiring(0).Expired(30, out days));
            Assert.Equal(0, days);
            Assert.True(expiring(1).Expired(30, out days));
            Assert.Equal(1, days);
            Assert.False(expiring(30).Expired(30, out days));
            Assert.True(expiring(-1).Expired(0, out days));
            Assert.Equal(-1, days);
            // A key whose date cannot be read counts as expired.
            Assert.True(new License.LicenseData { LicenseKey = "garbage" }.Expired(0));
        }
    }
}
