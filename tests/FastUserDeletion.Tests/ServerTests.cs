/*
 * Runs the form's verify, delete and batch-execution code against a StandInServer loaded with a
 * prepared site, then queries the server to see what is left. Fill opens a first-start form and
 * types the connection fields. Each test disposes its own driver and server, so every test works
 * on a fresh copy of the data. The last test checks UserInformation's login-name rules directly,
 * with no server.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LansaTra.FastUserDeletion;
using LansaTra.Helpers;
using Xunit;

namespace FastUserDeletion.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// A login in the shape the delete treats as a user; it maps to JDOE.
        /// </summary>
        private const string J_DOE = "##S3_LOGIN_J_DOE#USERS093724#0#VAULT#73859#13##";

        /// <summary>
        /// The defaults match the site data, and a test overrides one value to make a single check
        /// fail. The caller owns the returned driver and must dispose it.
        /// </summary>
        private static FormDriver Fill(StandInServer server, string vault = "SAMLTD", string store = "SAMSTORE", string password = StandInServer.Password)
        {
            var driver = FormDriver.FirstStart();
            driver.Get<ComboBox>("cbSourceServer").Text = server.Name;
            driver.Get<TextBox>("txtSourceServerLoginId").Text = "sa";
            driver.Get<TextBox>("txtSourceServerPassword").Text = password;
            driver.Get<TextBox>("txtSourceVaultDatabase").Text = vault;
            driver.Get<TextBox>("txtSourceStoreDatabase").Text = store;
            return driver;
        }

        [Fact]
        public void VerifySaysWhichCheckFailed()
        {
            using (var server = new StandInServer())
            {
                // The prefix shared by the success and failure messages.
                var prefix = "Verify Sage 300 Environment Server [\\Instance] " + server.Name;
                using (var driver = Fill(server))
                    Assert.Contains(prefix + " succeeded.", driver.Click("btnSourceVerify_Click", FormDriver.Press("OK"))[0]);
                // A wrong password gives the login error. A missing vault or store name gives a
                // message naming that database, so each failed check can be told apart.
                using (var driver = Fill(server, password: "wrong"))
                    Assert.Contains(prefix + " failed. Error=Login failed for user 'sa'.", driver.Click("btnSourceVerify_Click", FormDriver.Press("OK"))[0]);
                using (var driver = Fill(server, vault: "NOVAULT"))
                    Assert.Contains("database NOVAULT does not exist or is not accessible.", driver.Click("btnSourceVerify_Click", FormDriver.Press("OK"))[0]);
                using (var driver = Fill(server, store: "NOSTORE"))
                    Assert.Contains("database NOSTORE does not exist or is not accessible.", driver.Click("btnSourceVerify_Click", FormDriver.Press("OK"))[0]);
            }
        }

        [Fact]
        public void DeleteDropsEverySageUserButAdminAndGuestAndLogsEachStep()
        {
            using (var server = new StandInServer())
            using (var driver = Fill(server))
            {
                // One OK answers the confirmation warning. Single() requires that no other dialog
                // follows on success.
                var shown = driver.Click("btnDelete_Click", FormDriver.Press("OK"));
                Assert.Single(shown);
                Assert.Contains("All users except for the ADMIN and GUEST user will be deleted.", shown[0]);

                // These logins are expected to survive, in this order, while JDOE's and MARY's are
                // gone.
                Assert.Equal(new[] { "sa", "##S3_LOGIN_ADMIN##", "##S3_LOGIN__GUEST_##", "##S3_LOGIN_NOHASH", "##S3_LOGIN_WIN#X##", "PAYROLL" },
                    server.Query("master", "SELECT name FROM sys.server_principals"));
                // In SAMLTD only the admin's database user is left, and SAMSTORE has no database
                // principals left.
                Assert.Equal(new[] { "##S3_LOGIN_ADMIN##" }, server.Query("SAMLTD", "SELECT name FROM sys.database_principals"));
                Assert.Empty(server.Query("SAMSTORE", "SELECT name FROM sys.database_principals"));
                // The deleted users' rows are removed from the user tables of both databases.
                Assert.Equal(new[] { "ADMIN", "WIN" }, server.Query("SAMLTD", "SELECT USERID FROM USERS"));
                Assert.Equal(new[] { "ADMIN" }, server.Query("SAMLTD", "SELECT USERID FROM USER365"));
                Assert.Equal(new[] { "ADMIN" }, server.Query("SAMSTORE", "SELECT USERID FROM S_USERS"));

                var log = driver.Get<TextBox>("txtLog").Text;
                // The log begins with a header that gives the build number and the machine name.
                Assert.StartsWith("Fast User Deletion " + AboutBox.BuildNumber + " Started on " + System.Environment.MachineName + " at ", log);
                Assert.Contains("Delete users Started.", log);
                // Steps are indented by eight and twelve spaces. The replace makes the expectation
                // hold with the platform's line ending.
                Assert.Contains("        Deleting user JDOE...\r\n            Deleting user JDOE completed.".Replace("\r\n", System.Environment.NewLine), log);
                Assert.Contains("Deleting user MARY completed.", log);
                Assert.Contains("Delete users Completed.", log);
                Assert.Contains("Total time 00:00:", log);

                // A second delete with nothing left logs that there are no users instead of
                // deleting.
                driver.Click("btnDelete_Click", FormDriver.Press("OK"));
                Assert.Contains("There are no users to delete.", driver.Get<TextBox>("txtLog").Text);
            }
        }

        [Fact]
        public void DeleteRefusesBlankFieldsAndCancelChangesNothing()
        {
            using (var server = new StandInServer())
            using (var driver = Fill(server))
            {
                // A login ID of only whitespace counts as blank. It is refused before any
                // confirmation, so no answer is queued and one message is expected.
                driver.Get<TextBox>("txtSourceServerLoginId").Text = " ";
                var shown = driver.Click("btnDelete_Click");
                Assert.Single(shown);
                Assert.Contains("Sage 300 Environment Login ID cannot be blank.", shown[0]);

                driver.Get<TextBox>("txtSourceServerLoginId").Text = "sa";
                // Cancel at the confirmation leaves the log empty and the J_DOE login in place.
                driver.Click("btnDelete_Click", FormDriver.Press("Cancel"));
                Assert.Equal("", driver.Get<TextBox>("txtLog").Text);
                Assert.Contains(J_DOE, server.Query("master", "SELECT name FROM sys.server_principals"));
            }
        }

        [Fact]
        public void DeleteTakesABlankDatabaseFromTheSharedFolderAndRemembersTheFields()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "SITE", "Vault"));
            using (var server = new StandInServer())
            {
                // The vault field is blank, and the ini's store name OTHER differs from the filled
                // SAMSTORE. The results show that only the blank field is taken from the file,
                // while the filled store name is kept.
                File.WriteAllText(Path.Combine(folder, "SITE", "Vault", "VaultSettings.ini"),
                    "[Connection]\nServerName=" + server.Name + "\nVaultDatabase=SAMLTD\nStoreDatabase=OTHER\n");
                using (var driver = Fill(server, vault: ""))
                {
                    driver.Get<TextBox>("txtSourceSharedFolder").Text = folder;
                    driver.Click("btnDelete_Click", FormDriver.Press("OK"));
                    Assert.Equal("SAMLTD", driver.Get<TextBox>("txtSourceVaultDatabase").Text);
                    Assert.Equal("SAMSTORE", driver.Get<TextBox>("txtSourceStoreDatabase").Text);
                    Assert.DoesNotContain("MARY", server.Query("SAMLTD", "SELECT USERID FROM USERS"));
                }
                // A new FormDriver shows the fields saved by the delete. The password is expected
                // back empty.
                using (var next = new FormDriver())
                {
                    Assert.Equal(folder, next.Get<TextBox>("txtSourceSharedFolder").Text);
                    Assert.Equal(server.Name, next.Get<ComboBox>("cbSourceServer").Text);
                    Assert.Equal("sa", next.Get<TextBox>("txtSourceServerLoginId").Text);
                    Assert.Equal("", next.Get<TextBox>("txtSourceServerPassword").Text);
                    Assert.Equal("SAMLTD", next.Get<TextBox>("txtSourceVaultDatabase").Text);
                    Assert.Equal("SAMSTORE", next.Get<TextBox>("txtSourceStoreDatabase").Text);
                }
            }
        }

        // A delete that fails stops the run there, and the log says where; the footer still closes it.
        [Fact]
        public void DeleteLogsAFailurePartWayThrough()
        {
            using (var server = new StandInServer())
            using (var driver = Fill(server))
            {
                // An extra USERWIN table in SAMSTORE is expected to make the record deletion fail
                // while JDOE is being deleted.
                var conn = SqlLib.Connect(server.Name, "sa", StandInServer.Password, "SAMSTORE");
                driver.Form.ExecuteNonQueryBatch(conn, "CREATE TABLE USERWIN (NAME CHAR(8))");
                SqlLib.Disconnect(conn);

                driver.Click("btnDelete_Click", FormDriver.Press("OK"));
                var log = driver.Get<TextBox>("txtLog").Text;
                Assert.Contains("Deleting user JDOE...", log);
                Assert.Contains("Deleting records for SAMSTORE.USERWIN failed. Error=", log);
                Assert.DoesNotContain("Deleting user MARY", log);
                Assert.Contains("Delete users Completed.", log);
                Assert.Contains("MARY", server.Query("SAMLTD", "SELECT USERID FROM USERS"));
            }
        }

        [Fact]
        public void ExecuteNonQueryBatchRunsAScriptSplitAtGoLinesOnly()
        {
            using (var server = new StandInServer())
            using (var driver = FormDriver.FirstStart())
            {
                var conn = SqlLib.Connect(server.Name, "sa", StandInServer.Password, "SAMLTD");
                // Four lines are separators here: GO, an indented lower-case go followed by a
                // comment, and a second GO. GOAL inside a line is not one. The script therefore
                // runs as the create plus two inserts, giving IDs 1 and 2.
                driver.Form.ExecuteNonQueryBatch(conn, "CREATE TABLE NOTES (ID INT,\r\nGOAL INT)\r\nGO\r\n  go -- second\nINSERT INTO NOTES VALUES (1, 0)\nGO\nINSERT INTO NOTES VALUES (2, 0)");
                SqlLib.Disconnect(conn);
                Assert.Equal(new[] { "1", "2" }, server.Query("SAMLTD", "SELECT ID FROM NOTES"));
            }
        }

        [Fact]
        public void SageUserIdIsTheLoginsNameWithoutPrefixOrUnderscores()
        {
            // Traced through the pairs: the prefix up to the first underscore after ##S3_ is
            // dropped, the name ends at the next #, and underscores are removed. A login without a
            // # or without ##S3_ gives an empty id.
            var cases = new[]
            {
                new[] { J_DOE, "JDOE" },
                new[] { "##S3_LOGIN__GUEST_##", "GUEST" },
                new[] { "##S3_NOUNDERSCORE#X", "NOUNDERSCORE" },
                new[] { "##S3_LOGIN_NOHASH", "" },
                new[] { "LOGIN_J_DOE#X", "" }
            };
            foreach (var pair in cases)
                Assert.Equal(pair[1], new Form1.UserInformation { SourceLogin = pair[0] }.SageUserId);
            // Only the exact admin login counts. A similar name in another case, with more after
            // it, does not.
            Assert.True(new Form1.UserInformation { SourceLogin = "##S3_LOGIN_ADMIN##" }.IsSqlAdminLogin);
            Assert.False(new Form1.UserInformation { SourceLogin = "##S3_LOGIN_aDMIN_Test1#X" }.IsSqlAdminLogin);
        }
    }
}
