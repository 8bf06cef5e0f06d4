/*
 * Runs a Windows Forms tool that removes SQL Server logins whose names start with ##S3_, except
 * the admin and guest logins. For each such login it drops the matching users in the Vault and
 * Store databases, drops the login itself, and deletes the user's rows from four user tables.
 * Connection values come from saved settings, from a VaultSettings.ini under a shared folder, or
 * from what the user types. Delete runs ConfirmDeletion, ConnectToServers and GetLogins, then
 * works through each user, writing indented progress to txtLog. The connection fields,
 * _sourceServer and _users live only for one delete run and are released in its finally block.
 * When the form is shown, ValidateLicense must succeed or the form closes; window placement and
 * recent servers persist in application settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LansaTra.Helpers;
using License = LansaTra.Helpers.License;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

// ReSharper disable AssignNullToNotNullAttribute

namespace LansaTra.FastUserDeletion
{
    public partial class Form1 : Form
    {
        // ReSharper restore AssignNullToNotNullAttribute

        private readonly List<string> _recentServers = new List<string>();

        /// <summary>
        /// Product code added to every LicenseData that ReadLicense builds, before Activated or
        /// Expired are asked.
        /// </summary>
        private const string PRODUCT_CODE_SOX_USER_MANAGEMENT = "100018";
        /// <summary>
        /// Days passed to Expired in ValidateLicense; a license inside this window gets the
        /// expiring prompt before it actually lapses.
        /// </summary>
        private const int LICENSE_GRACE_PERIOD = 30; // Number of days to grace before license expiration.
        /// <summary>
        /// Set by ValidateLicense when the form is shown, and handed to every License dialog;
        /// SaveLicense writes its Licensee, ClientID and LicenseKey.
        /// </summary>
        private LansaTra.Helpers.License.LicenseData _licenseData; // Information stored in license.

        private Server _sourceServer; // Server object.
        /// <summary>
        /// All three connections are opened by ConnectToServers and disconnected and set back to
        /// null in the finally block of btnDelete_Click.
        /// </summary>
        private SqlConnection _connSourceMaster; // Connection to Master database on _sourceServer.
        private SqlConnection _connSourceVault; // Connection to Vault database on _sourceServer.
        private SqlConnection _connSourceStore; // Connection to Store database on _sourceServer.

        /// <summary>
        /// Rebuilt by GetLogins on every delete run; holds only the logins that are to be removed.
        /// </summary>
        private List<UserInformation> _users; // All the users.

        /// <summary>
        /// Base indentation level for AppendLog, in steps of four spaces; ClearLog, LogFooter and
        /// the delete run's finally block reset it to 0.
        /// </summary>
        private int _iIndent;

        /// <summary>
        /// Created and started by LogHeader; LogFooter and ElapsedTime read it, so they need
        /// LogHeader to have run first.
        /// </summary>
        private Stopwatch _stopWatch = null;

        public Form1()
        {
            InitializeComponent();
            // Gives SharedFolderValidating a non-null last-accepted value to compare against
            // before GetUserSettings replaces it.
            txtSourceSharedFolder.Tag = string.Empty;
        }

        /// <summary>
        /// Values read from the [Connection] section of VaultSettings.ini. Each field starts empty,
        /// so an unset field reads as a blank string.
        /// </summary>
        internal class VaultSettings
        {
            public string ServerName = string.Empty;
            public string VaultDatabaseName = string.Empty;
            public string StoreDatabaseName = string.Empty;
        }

        /// <summary>
        /// Wraps one SQL login name and derives from it the user id used as USERID when rows are
        /// deleted.
        /// </summary>
        internal class UserInformation
        {
            /// <summary>
            /// Every login handled by this tool starts with this prefix; GetLogins also requires
            /// the login to be a SQL login.
            /// </summary>
            public const string LoginPrefix = "##S3_";

            /// <summary>
            /// Used only to exclude the admin login, which would otherwise pass:
            /// "##S3_LOGIN_ADMIN##" yields the user id "ADMIN".
            /// </summary>
            public static string SqlAdminLogin
            {
                get
                {
                    // Form: ##S3_LOGIN_ADMIN##
                    return LoginPrefix + "LOGIN_ADMIN##";
                }
            }

            /// <summary>
            /// Used only to exclude the guest login: "##S3_LOGIN__GUEST_##" becomes "_GUEST_##"
            /// after the first '_', then "_GUEST_", then "GUEST" once underscores are removed.
            /// </summary>
            public static string SqlGuestLogin
            {
                get
                {
                    // Form: ##S3_LOGIN__GUEST_##
                    return LoginPrefix + "LOGIN__GUEST_##";
                }
            }

            // Form: ##S3_LOGIN_aDMIN_Test1#USERS093724#0#VAULT#73859#13#########################
            // 1. Prefixed with ##S3_

            public string SageUserId
            {
                get
                {
                    // Names without the prefix never yield an id. An empty id makes GetLogins skip
                    // the login.
                    if (!SourceLogin.StartsWith(LoginPrefix))
                    {
                        return string.Empty;
                    }

                    // With no '_' after the prefix, IndexOf returns -1 and +1 makes it 0, so the
                    // whole remainder is kept. With no '#', Substring(0, -1) throws and the catch
                    // returns an empty string.
                    try
                    {
                        var sUserId = SourceLogin.Substring(LoginPrefix.Length);
                        //   aDMIN_Test1#USERS093724#0#VAULT#73859#13#####...
                        sUserId = sUserId.Substring(sUserId.IndexOf('_') + 1);
                        //   Test1#USERS093724#0#VAULT#73859#13#####...
                        sUserId = sUserId.Substring(0, sUserId.IndexOf('#'));
                        //   Test1
                        // Remove any _.
                        sUserId = sUserId.Replace("_", string.Empty);
                        return sUserId;
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }

            /// <summary>
            /// StartsWith rather than equality, so any name that begins with the admin login name
            /// is treated as the admin login.
            /// </summary>
            public bool IsSqlAdminLogin
            {
                get { return SourceLogin.StartsWith(SqlAdminLogin); }
            }

            public bool IsSqlGuestLogin
            {
                get { return SourceLogin.StartsWith(SqlGuestLogin); }
            }

            /// <summary>
            /// Full login name as found on the server. DropUser also looks it up as the database
            /// user name in Vault and Store.
            /// </summary>
            public string SourceLogin = string.Empty;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The size the designer laid out becomes the smallest size the form can be resized to;
            // this is set before RestoreFormState applies the saved size.
            MinimumSize = Size;

            // Settings fill the controls first. ClearLog then empties the log, so EnableForm
            // leaves Copy to Clipboard disabled until something is logged.
            GetUserSettings();
            ClearLog();
            EnableForm();
            RestoreFormState();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveFormState();
        }

        private void RestoreFormState()
        {
            try
            {
                var pt = Properties.Settings.Default.Location;
                var sz = Properties.Settings.Default.Size;
                var state = Properties.Settings.Default.WindowState;

                // A zero size or a blank state means no placement was saved yet, so the designer's
                // size and start position stay.
                if (sz.Width == 0 || sz.Height == 0 || String.IsNullOrWhiteSpace(state)) return;

                // Any stored string other than "Maximized", including "Minimized", restores as a
                // normal window.
                var windowState = state.Equals("Maximized") ? FormWindowState.Maximized : FormWindowState.Normal;

                switch (windowState)
                {
                    // Both checks use only the primary screen's working area. For example, with a
                    // 1920x1040 area, a saved point (1500,100) and size 1023x698 give
                    // 1500+1023=2523 > 1920, so ok is false while sizeOk is true: the size is kept
                    // and the window moves to (0,0).
                    case FormWindowState.Normal:

                        // check it falls within desktop working area
                        var ok = (pt.X >= 0 && pt.Y >= 0)
                            && (pt.X + sz.Width <= Screen.PrimaryScreen.WorkingArea.Width)
                            && (pt.Y + sz.Height <= Screen.PrimaryScreen.WorkingArea.Height);

                        // check the size is positive and fits the desktop working area
                        var sizeOk = 0 < sz.Width && sz.Width <= Screen.PrimaryScreen.WorkingArea.Width
                            && 0 < sz.Height && sz.Height <= Screen.PrimaryScreen.WorkingArea.Height;

                        WindowState = FormWindowState.Normal;
                        StartPosition = FormStartPosition.Manual;

                        if (sizeOk) Size = sz;
                        // Falling back to (0,0) keeps the restored window reachable on the primary
                        // screen.
                        Location = ok ? pt : new Point(0,0);

                        break;

                    case FormWindowState.Maximized:
                        // Location and Size are set before maximizing, so they become the bounds
                        // the window returns to when it is un-maximized.
                        StartPosition = FormStartPosition.Manual;
                        Location = pt;
                        Size = sz;
                        WindowState = FormWindowState.Maximized;
                        break;
                }
            }
            catch
            {
                // ignored
            }
        }

        private void SaveFormState()
        {
            // When the window is maximized or minimized, DesktopBounds would be the maximized or
            // iconic rectangle, so RestoreBounds supplies the normal-window rectangle instead.
            var rect = WindowState == FormWindowState.Normal
                ? DesktopBounds
                : RestoreBounds;

            // A minimized window is saved as "Normal", so the next start never opens minimized.
            Properties.Settings.Default.WindowState = WindowState == FormWindowState.Maximized
                ? "Maximized"
                : "Normal";
            Properties.Settings.Default.Location = rect.Location;
            Properties.Settings.Default.Size = rect.Size;
            // This Save also writes any RECENT_SERVERS change made by the server combo box
            // handlers.
            Properties.Settings.Default.Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region User interface
        // These methods all handle the user interface.

        // Enable form and restore cursor.
        private void EnableForm()
        {
            menuStrip1.Enabled = true;
            // Controls holds only the form's direct children: the three buttons, the log, the
            // group box and the menu strip. Controls inside grpSourceEnvironment keep their own
            // Tag, which matters because txtSourceSharedFolder.Tag holds the last accepted folder.
            foreach (Control control in Controls)
            {
                // The previous Enabled state is recorded in Tag, but every direct child is then
                // enabled and shown whatever that state was.
                control.Tag = control.Enabled;
                control.Enabled = true;
                control.Visible = true;
            }

            // Copy to Clipboard is offered only when the log has text.
            btnCopy.Enabled = txtLog.Text.Length > 0;

            Cursor.Current = Cursors.Default;
            // The work runs on the UI thread, so DoEvents lets the restored cursor and enabled
            // controls repaint at once.
            Application.DoEvents();
        }

        // Disable form and show wait cursor.
        private void DisableForm()
        {
            menuStrip1.Enabled = false;
            foreach (Control control in Controls)
            {
                // Same Tag bookkeeping as EnableForm. Disabling the group box also blocks input to
                // every field inside it.
                control.Tag = control.Enabled;
                control.Enabled = false;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Paints the disabled controls and wait cursor before the long-running work starts.
            Application.DoEvents();
        }
        #endregion User interface

        #region Log
        // These methods all enable display of what the program is doing.

        // Clear log.
        private void ClearLog()
        {
            // Resetting the indent here keeps a previous run's nesting out of the next run.
            _iIndent = 0;
            txtLog.Text = string.Empty;
            Application.DoEvents();
        }
        // Start log.
        private void LogHeader(string sCheck)
        {
            // The banner text comes from the LOG_BANNER resource, filled with the STARTED text,
            // the machine name and the current time.
            AppendLog(Application.ProductName + " " + AboutBox.BuildNumber + " " + string.Format(Properties.Resources.LOG_BANNER, Properties.Resources.STARTED, Environment.MachineName, DateTime.Now));
            AppendLog(string.Empty);
            AppendLog("All users except for the " + grpSourceEnvironment.Text + " ADMIN and GUEST user will be deleted.");

            AppendLog(string.Empty);
            AppendLog(sCheck);

            // Start the stop watch.
            _stopWatch = new Stopwatch();
            // Timing starts after the header lines, so it covers connecting, loading and deleting.
            _stopWatch.Start();
        }
        // Return time in nicer format.
        private string ElapsedTime
        {
            get
            {
                // Milliseconds / 10 gives hundredths of a second: 1 h 2 min 3 s 456 ms formats as
                // "01:02:03.45".
                return string.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    _stopWatch.Elapsed.Hours, _stopWatch.Elapsed.Minutes, _stopWatch.Elapsed.Seconds, _stopWatch.Elapsed.Milliseconds / 10);
            }
        }
        // End log.
        private void LogFooter(string sCheck)
        {
            // Stopped before the footer so the total time printed matches the time the work took.
            _stopWatch.Stop();
            // Footer lines are always written flush left, whatever nesting the run left behind.
            _iIndent = 0;
            AppendLog(sCheck);
            AppendLog(string.Empty);
            AppendLog(string.Format(Properties.Resources.LOG_BANNER, Application.ProductName + " " + Properties.Resources.COMPLETED + ".", Environment.MachineName, DateTime.Now) + ". " + string.Format(Properties.Resources.MSG_TOTAL_TIME, ElapsedTime));
        }
        // Append message to log.
        private void AppendLog(string sValue)
        {
            AppendLog(0, sValue);
        }
        // Append message to log with indentation.
        private void AppendLog(int iIndent, string sValue)
        {
            var sIndent = string.Empty;
            // Indentation adds the per-call level to the shared level: with _iIndent 1 and iIndent
            // 1, two steps give eight spaces.
            for (var i = 0; i < iIndent + _iIndent; i++)
            {
                sIndent += new string(' ', 4);
            }
            // A newline goes before every line except the first, so the log never begins or ends
            // with an empty line.
            if (txtLog.Text.Length > 0)
            {
                txtLog.AppendText(Environment.NewLine);
            }
            txtLog.AppendText(sIndent + sValue);
        }
        #endregion Log

        // Display error.
        private void DisplayError(string sError)
        {
            MessageBox.Show(Owner, sError, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // Display info.
        private void DisplayInformation(string sInformation)
        {
            MessageBox.Show(Owner, sInformation, @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region Environment
        // These methods all support getting environment settings.
        private void btnSourceSharedFolder_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFolderDialog())
            {
                // Cancelling the folder dialog leaves the shared folder text unchanged.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                txtSourceSharedFolder.Text = dialog.Folder;
                // Setting Text does not raise Validating, so validation is called directly. Its
                // fresh CancelEventArgs is not read afterwards, but a failed check still reverts
                // the text.
                txtSourceSharedFolder_Validating(txtSourceSharedFolder, new CancelEventArgs());
            }
        }

        // Provided the Vault .INI file is valid, extract settings.
        private VaultSettings GetVaultSettings(string sVaultIniFile)
        {
            // Stays null when reading throws, so callers get null both for a missing file and for
            // a failed read.
            VaultSettings oVaultSettings = null;

            // This should not happen, but one never knows.
            if (!File.Exists(sVaultIniFile))
            {
                return null;
            }

            // We have a valid Vault .INI file, or do we?
            try
            {
                // Missing keys are left to IniReadValue; only an exception is treated as failure
                // here.
                var iniFile = new IniFile(sVaultIniFile);
                oVaultSettings = new VaultSettings
                {
                    ServerName = iniFile.IniReadValue("Connection", "ServerName"),
                    VaultDatabaseName = iniFile.IniReadValue("Connection", "VaultDatabase"),
                    StoreDatabaseName = iniFile.IniReadValue("Connection", "StoreDatabase")
                };
            }
            catch (Exception ex)
            {
                // The error is shown here, so callers that get null show nothing more.
                DisplayError("Reading Vault .INI file [" + sVaultIniFile + "] failed. Error=" + ex.Message);
            }

            return oVaultSettings;
        }

        private static string VaultIniFile(string sSharedFolder)
        {
            // For example, a shared folder "D:\Shared" gives
            // "D:\Shared\SITE\Vault\VaultSettings.ini".
            return Path.Combine(sSharedFolder, "SITE", "Vault", "VaultSettings.ini");
        }

        private void txtSourceSharedFolder_Validating(object sender, CancelEventArgs e)
        {
            SharedFolderValidating(grpSourceEnvironment, lblSourceSharedFolder, txtSourceSharedFolder, cbSourceServer, txtSourceVaultDatabase, txtSourceStoreDatabase, e);
        }

        private void SharedFolderValidating(Control grpEnvironment, Control lblSharedFolder,
            Control txtSharedFolder, Control cbServer, Control txtVaultDatabase, Control txtStoreDatabase,
            CancelEventArgs e)
        {
            // Did the Source Shared Folder actually change?
            if (txtSharedFolder.Tag.ToString().Equals(txtSharedFolder.Text))
            {
                return;
            }

            var fi = new FileInfo(VaultIniFile(txtSharedFolder.Text));
            // If the path resolves to no directory, it is reported the same way as a missing .INI
            // file.
            if (fi.Directory == null)
            {
                DisplayError(grpEnvironment.Text + " Vault .INI file [" + fi.FullName + "] does not exist.");
                txtSharedFolder.Text = txtSharedFolder.Tag.ToString();
                // Reverting to Tag restores the last good folder. Cancel keeps focus in the box
                // when Validating was raised by a focus change.
                e.Cancel = true;
                return;
            }

            if (!fi.Directory.Exists)
            {
                DisplayError(grpEnvironment.Text + " " + lblSharedFolder.Text + " [" + fi.DirectoryName + "] does not exist.");
                txtSharedFolder.Text = txtSharedFolder.Tag.ToString();
                e.Cancel = true;
                return;
            }
            // The folder exists but the .INI file does not, so the full file path is named in the
            // error.
            if (!fi.Exists)
            {
                DisplayError(grpEnvironment.Text + " Vault .INI file [" + fi.FullName + "] does not exist.");
                txtSharedFolder.Text = txtSharedFolder.Tag.ToString();
                e.Cancel = true;
                return;
            }

            // We have a valid Vault .INI file, or do we?
            var oVaultSettings = GetVaultSettings(fi.FullName);
            if (oVaultSettings == null)
            {
                // GetVaultSettings has already shown the read error, so only the revert is needed
                // here.
                txtSharedFolder.Text = txtSharedFolder.Tag.ToString();
                e.Cancel = true;
                return;
            }
            // A newly accepted folder overwrites whatever server and database names were typed,
            // unlike CompleteSettings, which fills only blanks.
            cbServer.Text = oVaultSettings.ServerName;
            txtVaultDatabase.Text = oVaultSettings.VaultDatabaseName;
            txtStoreDatabase.Text = oVaultSettings.StoreDatabaseName;

            //
            // These are all good now.
            //

            // Save new value to ensure it is not processed again unnecessarily.
            txtSharedFolder.Tag = txtSharedFolder.Text;
        }
        #endregion Environment

        private void cbServer_KeyDown(object sender, KeyEventArgs e)
        {
            var comboBox = (ComboBox)sender;

            // Only the Delete key removes anything from the list.
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            // Nothing happens when no item is selected or when the last item, the browse entry, is
            // selected, so that entry can never be deleted.
            if (comboBox.SelectedIndex == -1 || comboBox.SelectedIndex == comboBox.Items.Count - 1)
            {
                return;
            }

            // The text is read before removal because SelectedItem is no longer valid afterwards.
            var server = comboBox.GetItemText(comboBox.SelectedItem);
            comboBox.Items.Remove(comboBox.SelectedItem);

            if (_recentServers.Contains(server))
            {
                _recentServers.Remove(server);
                // Only the setting value changes here; it reaches disk with the next Settings
                // Save, such as the one in SaveFormState on close.
                Properties.Settings.Default.RECENT_SERVERS = Newtonsoft.Json.JsonConvert.SerializeObject(_recentServers);
            }

            // Marks the key as handled so the combo box does not also apply its own Delete
            // behaviour.
            e.Handled = true;
        }

        private void cbServerName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            var previous = comboBox.Text;

            // Choosing an ordinary server needs no work here; only the last entry opens the server
            // browser.
            if (comboBox.SelectedIndex == comboBox.Items.Count - 1)
            {
                var browseForServers = new BrowseForServers();
                if (browseForServers.ShowDialog(this) == DialogResult.Cancel)
                {
                    // Puts back the text the combo box had when the handler began.
                    comboBox.Text = previous;
                    return;
                }

                var server = browseForServers.ServerName;
                var index = -1;
                // Case-insensitive search, so "SQL01" matches an existing "sql01" and is selected
                // instead of being added twice.
                for (var i = 0; i < comboBox.Items.Count; i++)
                {
                    if (((string)comboBox.Items[i]).ToLower() == server.ToLower())
                    {
                        index = i;
                        break;
                    }
                }
                if (index != -1)
                {
                    comboBox.SelectedIndex = index;
                    return;
                }

                // New servers go to the top of both the combo box and _recentServers, so both keep
                // the same order and the browse entry stays last.
                comboBox.Items.Insert(0, server);
                comboBox.SelectedIndex = 0;
                _recentServers.Insert(0, server);
                Properties.Settings.Default.RECENT_SERVERS = Newtonsoft.Json.JsonConvert.SerializeObject(_recentServers);
            }
        }

        #region Server
        // These methods all support getting server settings.

        private void btnSourceVerify_Click(object sender, EventArgs e)
        {
            ServerVerify(grpSourceEnvironment, lblSourceServer, cbSourceServer, txtSourceServerLoginId, txtSourceServerPassword, txtSourceVaultDatabase, txtSourceStoreDatabase);
        }

        private void ServerVerify(Control grpEnvironment, Control lblServer, Control cbServer, Control txtLoginId, Control txtPassword, Control txtVaultDatabase, Control txtStoreDatabase)
        {
            // A separate master connection used only for this check and closed in the finally
            // block; the delete run opens its own connections.
            SqlConnection conn = null; // Connection to Master database on server.
            try
            {
                // Disabled before connecting because a login attempt can block the UI thread for a
                // while.
                DisableForm();
                conn = SqlLib.Connect(cbServer.Text, txtLoginId.Text, txtPassword.Text, "master");
                var server = new Server(new ServerConnection(conn));
                // If this is an Azure SQL Server, this will break at FileBaseName.
                if (server.ServerType == DatabaseEngineType.SqlAzureDatabase)
                {
                    // Returning from inside the try still runs the finally block, so the
                    // connection is closed and the form re-enabled.
                    DisplayError(Text + " does not support " + grpEnvironment.Text + " Azure " + lblServer.Text + " " + cbServer.Text + ".");
                    return;
                }
                // Confirm the Vault Database exists.
                if (!server.Databases.Contains(txtVaultDatabase.Text))
                {
                    DisplayError(grpEnvironment.Text + " " + lblServer.Text + " " + cbServer.Text + " database " + txtVaultDatabase.Text + " does not exist or is not accessible.");
                    return;
                }
                // Confirm the Store Database exists.
                if (!server.Databases.Contains(txtStoreDatabase.Text))
                {
                    DisplayError(grpEnvironment.Text + " " + lblServer.Text + " " + cbServer.Text + " database " + txtStoreDatabase.Text + " does not exist or is not accessible.");
                    return;
                }

                // Success requires a login to master, a server that is not Azure, and both
                // database names present in the server's Databases collection.
                DisplayInformation(btnSourceVerify.Text + " " + grpEnvironment.Text + " " + lblServer.Text + " " + cbServer.Text + " succeeded.");
            }
            catch (Exception ex)
            {
                // Any failure, including a failed login, ends here with the exception message in
                // the box.
                DisplayError(btnSourceVerify.Text + " " + grpEnvironment.Text + " " + lblServer.Text + " " + cbServer.Text + " failed. Error=" + ex.Message);
            }
            finally
            {
                // Runs on every path, including the early returns above.
                SqlLib.Disconnect(conn);
                EnableForm();
            }
        }
        #endregion Server

        // Execute one or more commands that do not return any rows.
        public void ExecuteNonQueryBatch(SqlConnection conn, string sqlStatements)
        {
            // Splits at every line whose first non-blank word is "go" in any case, dropping the
            // rest of that line; "GOTO" or a name such as "GOAL" does not split. Blank pieces are
            // skipped. Each piece runs as its own command, so a failure stops the ones after it.
            Regex regex = new Regex("^(\\s|\\t)*go\\b.*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            string[] commands = regex.Split(sqlStatements);
            foreach (string commandString in commands)
            {
                string trimmedCommandString = commandString.Trim();
                if (!string.IsNullOrEmpty(trimmedCommandString))
                {
                    // Each piece runs on the given connection, which must already be open. No
                    // transaction wraps the pieces, so those already run stay applied when a later
                    // one fails.
                    using (var command = new SqlCommand(trimmedCommandString, conn))
                    {
                        command.CommandType = CommandType.Text;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        private void DeleteRecords(SqlConnection connSource, string sTable, string sUserId)
        {
            try
            {
                // Table does not exist.
                if (!_sourceServer.Databases[connSource.Database].Tables.Contains(sTable))
                {
                    // A missing table means there are no rows to delete, so the user still counts
                    // as done.
                    return;
                }

                // Only the table name is placed in the text, inside brackets; the user id goes in
                // as a parameter. The table must have a USERID column.
                string commandText = string.Format("DELETE FROM [{0}] WHERE [USERID]=@userId", sTable);

                using (var command = new SqlCommand(commandText, connSource))
                {
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@userId", sUserId);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Rethrown with database and table named. btnDelete_Click catches it, which ends
                // the loop over the remaining users.
                throw new Exception("Deleting records for " + connSource.Database + "." + sTable + " failed. Error=" + ex.Message);
            }
        }

        // Get user settings.
        private void GetUserSettings()
        {
            try
            {
                // For the settings upgrade scenario - when there is an updated config file in a 
                // ClickOnce (or any other type of) app update, settings are not copied 
                // across, but the UpgradeRequired flag in Settings is automatically
                // set to true. We need to trap this situation, and manually migrate the 
                // settings.
                if (Properties.Settings.Default.UpgradeRequired)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpgradeRequired = false;
                    Properties.Settings.Default.Save();
                }

                // Whatever is remembered.
                txtSourceSharedFolder.Text = Properties.Settings.Default.SourceSharedFolder;
                // Tag is set to the loaded folder, so SharedFolderValidating treats it as already
                // accepted and does not overwrite the remembered server and databases from the
                // .INI file.
                txtSourceSharedFolder.Tag = txtSourceSharedFolder.Text;
                cbSourceServer.Text = Properties.Settings.Default.SourceServer;
                cbSourceServer.Tag = cbSourceServer.Text;
                txtSourceServerLoginId.Text = Properties.Settings.Default.SourceServerLoginId;
                txtSourceServerLoginId.Tag = txtSourceServerLoginId.Text;
                txtSourceVaultDatabase.Text = Properties.Settings.Default.SourceVaultDatabase;
                txtSourceVaultDatabase.Tag = txtSourceVaultDatabase.Text;
                txtSourceStoreDatabase.Text = Properties.Settings.Default.SourceStoreDatabase;
                txtSourceStoreDatabase.Tag = txtSourceStoreDatabase.Text;

                // The remembered servers (none while the setting is blank), then the entry that opens
                // Browse for servers.
                _recentServers.AddRange(Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Properties.Settings.Default.RECENT_SERVERS) ?? new List<string>());
                // The remembered servers come first, in stored order, matching _recentServers
                // index for index.
                cbSourceServer.Items.AddRange(_recentServers.ToArray());
                // Must stay the last item: the combo box handlers identify the browse entry purely
                // by its position at Count - 1.
                cbSourceServer.Items.Add("<Browse for servers...>");
            }
            catch
            {
                // ignored
            }
        }

        // Save user settings.
        private void SaveUserSettings()
        {
            try
            {
                // Set up to remember for next time the program is run.
                Properties.Settings.Default.SourceSharedFolder = txtSourceSharedFolder.Text;
                // Only these five values are remembered; the password is never stored in settings.
                Properties.Settings.Default.SourceServer = cbSourceServer.Text;
                Properties.Settings.Default.SourceServerLoginId = txtSourceServerLoginId.Text;
                Properties.Settings.Default.SourceVaultDatabase = txtSourceVaultDatabase.Text;
                Properties.Settings.Default.SourceStoreDatabase = txtSourceStoreDatabase.Text;
                Properties.Settings.Default.Save();
            }
            catch
            {
                // ignored
            }
        }

        private string SourceVaultDatabase
        {
            // The database names are trimmed before being used for logging and connecting.
            get { return txtSourceVaultDatabase.Text.Trim(); }
        }

        private string SourceStoreDatabase
        {
            get { return txtSourceStoreDatabase.Text.Trim(); }
        }

        // Check contents of entered text is not blank.
        private void CheckNotBlank(Control grpEnvironment, Control lblLabel, Control txtTextBox)
        {
            // Text that is only whitespace counts as blank.
            if (!string.IsNullOrWhiteSpace(txtTextBox.Text)) return;
            // For example, an empty login box gives "<group text> Login ID cannot be blank.";
            // ConfirmDeletion shows it as an error.
            throw new Exception(grpEnvironment.Text + " " + lblLabel.Text + " cannot be blank.");
        }

        // Get connections to servers
        private bool ConnectToServers()
        {
            try
            {
                // The indent is raised so the login lines nest under the header, and it stays
                // raised afterwards; btnDelete_Click's finally block resets it to 0.
                _iIndent++;

                AppendLog("Logging in to " + grpSourceEnvironment.Text + " " + lblSourceServer.Text + " " + cbSourceServer.Text + " Master Database...");
                // Three connections are opened with the same server and credentials. _sourceServer
                // is built on the master connection and is used for the SMO lookups in both other
                // databases.
                _connSourceMaster = SqlLib.Connect(cbSourceServer.Text, txtSourceServerLoginId.Text, txtSourceServerPassword.Text, "master");
                _sourceServer = new Server(new ServerConnection(_connSourceMaster));

                if (_sourceServer.ServerType == DatabaseEngineType.SqlAzureDatabase)
                {
                    // Thrown before the Vault and Store logins are tried. The master connection
                    // stays in its field until the caller's finally block disconnects it.
                    throw new Exception(Text + " does not support " + grpSourceEnvironment.Text + " Azure " + lblSourceServer.Text + " " + cbSourceServer.Text + ".");
                }

                AppendLog("Logging in to " + grpSourceEnvironment.Text + " " + lblSourceServer.Text + " " + cbSourceServer.Text + " " + lblSourceVaultDatabase.Text + " " + SourceVaultDatabase + "...");
                _connSourceVault = SqlLib.Connect(cbSourceServer.Text, txtSourceServerLoginId.Text, txtSourceServerPassword.Text, SourceVaultDatabase);

                AppendLog("Logging in to " + grpSourceEnvironment.Text + " " + lblSourceServer.Text + " " + cbSourceServer.Text + " " + lblSourceStoreDatabase.Text + " " + SourceStoreDatabase + "...");
                _connSourceStore = SqlLib.Connect(cbSourceServer.Text, txtSourceServerLoginId.Text, txtSourceServerPassword.Text, SourceStoreDatabase);

                return true;
            }
            catch (Exception ex)
            {
                // Whichever login fails is reported in the log at one extra level, and false tells
                // the caller to stop.
                AppendLog(1, ex.Message);
                return false;
            }
        }

        // Confirm the user wants to go ahead deleting users.
        private bool ConfirmDeletion()
        {
            try
            {
                // Blanks are filled from the .INI file before the checks, so a valid shared folder
                // can supply the server and both database names.
                CompleteSettings();
                CheckNotBlank(grpSourceEnvironment, lblSourceServer, cbSourceServer);
                CheckNotBlank(grpSourceEnvironment, lblSourceServerLoginId, txtSourceServerLoginId);
                CheckNotBlank(grpSourceEnvironment, lblSourceServerPassword, txtSourceServerPassword);
                CheckNotBlank(grpSourceEnvironment, lblSourceVaultDatabase, txtSourceVaultDatabase);
                CheckNotBlank(grpSourceEnvironment, lblSourceStoreDatabase, txtSourceStoreDatabase);
                var confirmDialog = new ConfirmDialog();
                // Only OK from the confirm dialog lets the delete go ahead; any other result
                // returns false.
                return confirmDialog.ShowDialog(Owner) == DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The first blank field stops the checks, and its message is shown.
                DisplayError(ex.Message);
                return false;
            }
        }

        private void DropUser(SqlConnection connSource, UserInformation user)
        {
            // The database is found by the connection's database name through the SMO server built
            // on the master connection.
            if (_sourceServer.Databases.Contains(connSource.Database))
            {
                Database database = _sourceServer.Databases[connSource.Database];
                // The login name is used as the database user name. If no user has that name,
                // nothing is dropped in this database.
                if (database.Users.Contains(user.SourceLogin))
                {
                    database.Users[user.SourceLogin].DropIfExists();
                }
            }
        }

        private void DropLogin(UserInformation user)
        {
            // An absent login is skipped, so a rerun after a partial run does not fail here.
            if (!_sourceServer.Logins.Contains(user.SourceLogin)) return;
            _sourceServer.Logins[user.SourceLogin].DropIfExists();
        }

        // This is where the work gets done.
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Confirmation comes before the form is disabled or any connection is made; declining
            // leaves the log untouched.
            if (!ConfirmDeletion())
            {
                return;
            }

            try
            {
                DisableForm();
                ClearLog();

                LogHeader(btnDelete.Text + " users " + Properties.Resources.STARTED + ".");

                // A failed login returns from inside the try, so the finally block still closes
                // the connections and writes the footer.
                if (!ConnectToServers())
                {
                    return;
                }

                // Settings are saved only once the server has accepted the login and all three
                // databases.
                SaveUserSettings();

                AppendLog("Loading users to delete from " + grpSourceEnvironment.Text + " " + lblSourceServer.Text + " " + cbSourceServer.Text + "...");
                GetLogins();
                AppendLog(1, "Loading users to delete from " + grpSourceEnvironment.Text + " " + lblSourceServer.Text + " " + cbSourceServer.Text + " complete.");

                // A run with no matching logins still ends with the normal footer.
                if (_users.Count <= 0)
                {
                    AppendLog("There are no users to delete.");
                    return;
                }

                AppendLog("Deleting users from " + grpSourceEnvironment.Text + " " + lblSourceServer.Text + " " + cbSourceServer.Text + "...");
                _iIndent++;
                // For each user, the database users are dropped first, then the server login, then
                // the rows keyed by the derived user id. For example, login
                // "##S3_LOGIN_aDMIN_Test1#..." removes rows with USERID "Test1" from USERS and
                // USER365 in Vault and from S_USERS and USERWIN in Store.
                foreach (var user in _users)
                {
                    AppendLog("Deleting user " + user.SageUserId + "...");
                    // Drop user from Vault
                    DropUser(_connSourceVault, user);
                    // Drop user from Store
                    DropUser(_connSourceStore, user);
                    // Drop login from server
                    DropLogin(user);

                    // Delete records from Vault USERS
                    DeleteRecords(_connSourceVault, "USERS", user.SageUserId);
                    // Delete records from Vault USER365
                    DeleteRecords(_connSourceVault, "USER365", user.SageUserId);
                    // Delete records from Store S_USERS
                    DeleteRecords(_connSourceStore, "S_USERS", user.SageUserId);
                    // Delete records from Store USERWIN
                    DeleteRecords(_connSourceStore, "USERWIN", user.SageUserId);

                    AppendLog(1, "Deleting user " + user.SageUserId + " completed.");
                }
                _iIndent--;
                AppendLog("Deleting users from " + grpSourceEnvironment.Text + " " + lblSourceServer.Text + " " + cbSourceServer.Text + " complete.");
            }
            catch (Exception ex)
            {
                // The first exception ends the whole loop; users already handled stay deleted and
                // the rest are not touched.
                AppendLog(1, ex.Message);
            }
            finally
            {
                // Each connection is set back to null after disconnecting, so the next run starts
                // with fresh fields.
                SqlLib.Disconnect(_connSourceMaster);
                _connSourceMaster = null;
                SqlLib.Disconnect(_connSourceVault);
                _connSourceVault = null;
                SqlLib.Disconnect(_connSourceStore);
                _connSourceStore = null;
                // Resets whatever nesting the run left, including the level ConnectToServers added
                // and any level left by an exception in the loop.
                _iIndent = 0;
                LogFooter(btnDelete.Text + " users " + Properties.Resources.COMPLETED + ".");
                EnableForm();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void userGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PathUserGuide is taken relative to the folder the program started from.
            var sUserGuide = Path.Combine(Application.StartupPath, Properties.Settings.Default.PathUserGuide);
            if (File.Exists(sUserGuide))
            {
                Process.Start(sUserGuide);
            }
            else
            {
                // ShowError uses the MSG_TITLE_ERROR resource as its caption and no owner window.
                ShowError(sUserGuide + " does not exist.");

            }
        }

        private void licenseInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var license = new License(_licenseData, Properties.Settings.Default.URLLatestFeatures);
            if (license.ShowDialog(Owner) == DialogResult.OK)
            {
                // Saved only on OK; SaveLicense writes whatever _licenseData then holds.
                SaveLicense();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var aboutBox = new AboutBox();
            aboutBox.ShowDialog(Owner);
        }

        private void lansaTraHomePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the URL from settings to Process.Start, which hands it to the shell to open.
            Process.Start(Properties.Settings.Default.URLLansaTra);
        }

        // Simple error message.

        private void ShowError(string text)
        {
            MessageBox.Show(text, Properties.Resources.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region License

        private static string AppendPath(params string[] elements)
        {
            var sPath = string.Empty;

            foreach (var sElement in elements)
            {
                // Each element is trimmed, and leading empty elements are skipped because the
                // first non-empty part starts the path: (" ", "C:\Data ", "lic.xml") gives
                // "C:\Data\lic.xml".
                var sPart = sElement.Trim();
                sPath = !string.IsNullOrEmpty(sPath) ? Path.Combine(sPath, sPart) : sPart;
            }

            return sPath;
        }

        // Returned the location of the license information file.
        private string LicenseFilePath
        {
            get
            {
                // The folder comes from CommonApplicationData built from the company and product
                // names; the file name comes from the LICENSE_FILE setting.
                var oCommonAppDataInfo = new CommonApplicationData(Application.CompanyName, Application.ProductName);
                return AppendPath(oCommonAppDataInfo.ApplicationFolderPath, Properties.Settings.Default.LICENSE_FILE);
            }
        }

        // Save the license information for future runs.
        private bool SaveLicense()
        {
            try
            {
                // StreamWriter replaces any existing license file rather than appending to it.
                using (var writer = new StreamWriter(LicenseFilePath))
                {
                    var licenseFile = new LicenseFile();
                    var serializerSettings = new XmlSerializer(licenseFile.GetType());
                    licenseFile.Licensee = _licenseData.Licensee;
                    licenseFile.ClientID = _licenseData.ClientID;
                    licenseFile.LicenseKey = _licenseData.LicenseKey;
                    serializerSettings.Serialize(writer, licenseFile);
                    // Returning inside the using block still disposes the writer, which flushes
                    // the XML to disk.
                    return true;
                }
            }
            catch (Exception )
            {
                // Any failure, such as an unwritable folder, shows one message and returns false.
                ShowError(string.Format(Properties.Resources.MSG_LICENSE_SAVE_FAILED, Application.ProductName));
            }

            return false;
        }

        // Ask user if they want to enter a new license.
        private DialogResult ExpiredLicensePrompt()
        {
            // No returns straight away; Yes opens the License dialog.
            var result = MessageBox.Show("Your license for " + Application.ProductName + " has expired. Do you want to enter a new license.", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return result;
            }

            var license = new License(_licenseData, Properties.Settings.Default.URLLatestFeatures);
            // Yes here means the License dialog ended with anything but Cancel; the caller then
            // saves and checks expiry again.
            result = license.ShowDialog(Owner) != DialogResult.Cancel ? DialogResult.Yes : DialogResult.No;
            return result;
        }

        private DialogResult ExpiringLicensePrompt(int iDaysToExpire)
        {
            string sMessage;
            // The wording follows the day count: 0 gives "today", 1 gives "in 1 day", and 5 gives
            // "in 5 days".
            switch (iDaysToExpire)
            {
                case 0:
                    sMessage = "Your license for " + Application.ProductName + " is going to expire today. Do you want to enter a new license.";
                    break;
                case 1:
                    sMessage = "Your license for " + Application.ProductName + " is going to expire in " + iDaysToExpire + " day. Do you want to enter a new license.";
                    break;
                default:
                    sMessage = "Your license for " + Application.ProductName + " is going to expire in " + iDaysToExpire + " days. Do you want to enter a new license.";
                    break;
            }

            var result = MessageBox.Show(sMessage, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return result;
            }

            var license = new License(_licenseData, Properties.Settings.Default.URLLatestFeatures);
            result = license.ShowDialog(Owner) != DialogResult.Cancel ? DialogResult.Yes : DialogResult.No;
            return result;
        }

        // Read the license information.
        private License.LicenseData ReadLicense()
        {
            var license = new License.LicenseData();
            // The product code is added before the file is read, so even a license with no file
            // carries it.
            license.AddProductCode(PRODUCT_CODE_SOX_USER_MANAGEMENT);

            // With no license file, the empty LicenseData is returned, and ValidateLicense then
            // asks for a license.
            if (File.Exists(LicenseFilePath))
            {
                var licenseFile = new LicenseFile();
                using (var reader = new StreamReader(LicenseFilePath))
                {
                    try
                    {
                        var serializerSettings = new XmlSerializer(licenseFile.GetType());
                        licenseFile = (LicenseFile)serializerSettings.Deserialize(reader);
                        if (licenseFile != null)
                        {
                            license.Licensee = licenseFile.Licensee;
                            license.ClientID = licenseFile.ClientID;
                            license.LicenseKey = licenseFile.LicenseKey;
                        }
                    }
                    catch (Exception)
                    {
                        // An unreadable file is treated like a missing one: a fresh LicenseData
                        // with only the product code.
                        license = new License.LicenseData();
                        license.AddProductCode(PRODUCT_CODE_SOX_USER_MANAGEMENT);
                    }
                }
            }

            return license;
        }

        private bool ValidateLicense()
        {
            _licenseData = ReadLicense();

            Logger.LogDebug("Validating license.");
            // The loop repeats until the data reports activation. Each pass needs the dialog not
            // to be cancelled and the save to succeed; otherwise validation fails.
            while (!_licenseData.Activated())
            {
                Logger.LogDebug("License is not valid. Prompting user for new license.");
                var license = new License(_licenseData, Properties.Settings.Default.URLLatestFeatures);
                if (license.ShowDialog(Owner) == DialogResult.Cancel)
                {
                    Logger.LogDebug("User canceled entering a new license.");
                    return false;
                }

                Logger.LogDebug("Saving license.");
                if (!SaveLicense())
                {
                    Logger.LogDebug("Saving license failed.");
                    return false;
                }
            }

            // Valid license.
            if (_licenseData.Expired(0))
            {
                Logger.LogDebug("License has expired. Prompting user for new license.");
                // Ends with false unless the user supplies a license and it saves; after a save,
                // continue checks expiry again.
                while (_licenseData.Expired(0))
                {
                    var result = ExpiredLicensePrompt();
                    if (result == DialogResult.Yes)
                    {
                        Logger.LogDebug("Saving license.");
                        if (SaveLicense())
                        {
                            continue;
                        }
                        Logger.LogDebug("Saving license failed.");
                    }
                    else
                    {
                        Logger.LogDebug("User canceled entering a new license.");
                    }

                    return false;
                }
            }
            else
            {
                // Will expire.
                int iDaysToExpire;
                // This branch runs for a license that is not yet expired but for which Expired
                // reports true with the grace period; iDaysToExpire then drives the prompt text.
                if (_licenseData.Expired(LICENSE_GRACE_PERIOD, out iDaysToExpire))
                {
                    Logger.LogDebug("License has expired. Prompting user for new license.");
                    // Expiry is checked again here, picking the expired wording if the license
                    // lapsed since the first check.
                    var result = _licenseData.Expired(0) ? ExpiredLicensePrompt() : ExpiringLicensePrompt(iDaysToExpire);
                    if (result == DialogResult.Yes)
                    {
                        Logger.LogDebug("Saving license.");
                        if (!SaveLicense())
                        {
                            Logger.LogDebug("Saving license failed.");
                            return false;
                        }
                    }
                    else
                    {
                        // Declining while the license is only expiring does not fail validation,
                        // as long as the check below finds it still unexpired.
                        Logger.LogDebug("User canceled entering a new license.");
                    }

                    // Repeats the expired loop in case the user's entry, or the date, left the
                    // license expired.
                    if (_licenseData.Expired(0))
                    {
                        Logger.LogDebug("License has expired. Prompting user for new license.");
                        while (_licenseData.Expired(0))
                        {
                            result = ExpiredLicensePrompt();
                            if (result == DialogResult.Yes)
                            {
                                Logger.LogDebug("Saving license.");
                                if (SaveLicense())
                                {
                                    continue;
                                }
                                Logger.LogDebug("Saving license failed.");
                            }
                            else
                            {
                                Logger.LogDebug("User canceled entering a new license.");
                            }
                            
                            return false;
                        }
                    }
                }
            }

            Logger.LogDebug("License is valid.");

            return true;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            Logger.LogDebug("Show main form.");

            // Paints the form before any modal license dialog appears over it.
            Refresh();

            if (!ValidateLicense())
            {
                // The form closes when no valid license was obtained.
                Close();
                return;
            }

            Logger.LogDebug("Show main form complete.");
        }

        #endregion License

        // Fill whichever of server and databases is blank from the shared folder's Vault .INI file;
        // what the user typed stays.
        private void CompleteSettings()
        {
            // Returns quietly when no folder is set; an unreadable .INI file has already been
            // reported by GetVaultSettings.
            if (string.IsNullOrWhiteSpace(txtSourceSharedFolder.Text)) return;
            var oVaultSettings = GetVaultSettings(VaultIniFile(txtSourceSharedFolder.Text));
            if (oVaultSettings == null) return;
            if (string.IsNullOrWhiteSpace(cbSourceServer.Text)) cbSourceServer.Text = oVaultSettings.ServerName;
            if (string.IsNullOrWhiteSpace(txtSourceVaultDatabase.Text)) txtSourceVaultDatabase.Text = oVaultSettings.VaultDatabaseName;
            if (string.IsNullOrWhiteSpace(txtSourceStoreDatabase.Text)) txtSourceStoreDatabase.Text = oVaultSettings.StoreDatabaseName;
        }

        // Copy the log to the clipboard.
        private void btnCopy_Click(object sender, EventArgs e)
        {
            DisableForm();
            // Copy to clipboard
            try
            {
                // Clipboard failures are ignored; the log stays in the text box.
                Clipboard.SetText(txtLog.Text);
            }
            catch { }
            finally
            {
                EnableForm();
            }
        }

        private void GetLogins()
        {
            try
            {
                // A new list on every run, so users from an earlier run are never deleted twice.
                _users = new List<UserInformation>();

                foreach (Login login in _sourceServer.Logins)
                {
                    // Windows logins are skipped even if their names carry the prefix.
                    if (login.Name.StartsWith(UserInformation.LoginPrefix) && login.LoginType == LoginType.SqlLogin)
                    {
                        UserInformation user = new UserInformation { SourceLogin = login.Name };
                        // An empty derived id or either built-in login keeps a login out of the
                        // list. Both built-in logins yield non-empty ids, "ADMIN" and "GUEST", so
                        // the Is... checks are what protect them.
                        if (!string.IsNullOrWhiteSpace(user.SageUserId) && !user.IsSqlAdminLogin && !user.IsSqlGuestLogin)
                        {
                            _users.Add(user);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while listing logins is rethrown with the server name.
                // btnDelete_Click logs it before anything is dropped.
                throw new Exception("Cannot get logins from " + lblSourceServer.Text + " " + _sourceServer.Name + ". Error=" + ex.Message);
            }
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the program's build date and is shown without an owner window.
            var checkForUpdates = new CheckForUpdates(Helper.BuildDate);
            checkForUpdates.ShowDialog();
        }
    }
}
