/*
 * Once the dialog is on screen, the Shown handler fills a sorted list with the SQL Server
 * instances that the network reports. The user then picks one or types a name. Picking an item
 * copies it into the text box. Every text change enables OK only when the trimmed text is
 * non-empty, so ServerName, read after OK, is never blank.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Lists the SQL Server instances found on the network and lets one be picked or typed.
    /// </summary>
    public partial class BrowseForServers : Form
    {
        public BrowseForServers()
        {
            InitializeComponent();
        }

        public string ServerName
        {
            get { return txtServerName.Text.Trim(); }
        }

        private void BrowseForServers_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The search runs on the UI thread, so the dialog does not respond until
                // GetDataSources returns; the wait cursor covers that span.
                foreach (DataRow row in SqlDataSourceEnumerator.Instance.GetDataSources().Rows)
                {
                    var instance = row["InstanceName"].ToString();
                    // A default instance has an empty InstanceName and is listed by server name
                    // alone; a named instance is listed as, for example, HOST\INST.
                    lstServers.Items.Add(string.IsNullOrEmpty(instance) ? row["ServerName"].ToString() : row["ServerName"] + "\\" + instance);
                }
            }
            catch (Exception)
            {
                // Where the network cannot be searched, a server can still be typed.
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // This runs after the catch as well, so a failed search also shows the prompt to type
            // a name.
            lblFound.Text = lstServers.Items.Count == 0
                ? "No SQL Server instances were found. Type the name of the server."
                : "SQL Server instances found: " + lstServers.Items.Count + ".";
        }

        private void lstServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstServers.SelectedItem != null)
            {
                txtServerName.Text = lstServers.SelectedItem.ToString();
            }
        }

        private void txtServerName_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = ServerName.Length > 0;
        }
    }
}
