using System.ComponentModel;
using System.Windows.Forms;

namespace LansaTra.FastUserDeletion
{
    public partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.grpSourceEnvironment = new System.Windows.Forms.GroupBox();
            this.txtSourceStoreDatabase = new System.Windows.Forms.TextBox();
            this.lblSourceStoreDatabase = new System.Windows.Forms.Label();
            this.btnSourceVerify = new System.Windows.Forms.Button();
            this.txtSourceVaultDatabase = new System.Windows.Forms.TextBox();
            this.lblSourceVaultDatabase = new System.Windows.Forms.Label();
            this.cbSourceServer = new System.Windows.Forms.ComboBox();
            this.txtSourceServerPassword = new System.Windows.Forms.TextBox();
            this.txtSourceServerLoginId = new System.Windows.Forms.TextBox();
            this.lblSourceServerPassword = new System.Windows.Forms.Label();
            this.lblSourceServerLoginId = new System.Windows.Forms.Label();
            this.lblSourceServer = new System.Windows.Forms.Label();
            this.lblSourceSharedFolder = new System.Windows.Forms.Label();
            this.btnSourceSharedFolder = new System.Windows.Forms.Button();
            this.txtSourceSharedFolder = new System.Windows.Forms.TextBox();
            this.lblSettingsFile = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lansaTraHomePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopy = new System.Windows.Forms.Button();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSourceEnvironment.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSourceEnvironment
            // 
            this.grpSourceEnvironment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSourceEnvironment.Controls.Add(this.txtSourceStoreDatabase);
            this.grpSourceEnvironment.Controls.Add(this.lblSourceStoreDatabase);
            this.grpSourceEnvironment.Controls.Add(this.btnSourceVerify);
            this.grpSourceEnvironment.Controls.Add(this.txtSourceVaultDatabase);
            this.grpSourceEnvironment.Controls.Add(this.lblSourceVaultDatabase);
            this.grpSourceEnvironment.Controls.Add(this.cbSourceServer);
            this.grpSourceEnvironment.Controls.Add(this.txtSourceServerPassword);
            this.grpSourceEnvironment.Controls.Add(this.txtSourceServerLoginId);
            this.grpSourceEnvironment.Controls.Add(this.lblSourceServerPassword);
            this.grpSourceEnvironment.Controls.Add(this.lblSourceServerLoginId);
            this.grpSourceEnvironment.Controls.Add(this.lblSourceServer);
            this.grpSourceEnvironment.Controls.Add(this.lblSourceSharedFolder);
            this.grpSourceEnvironment.Controls.Add(this.btnSourceSharedFolder);
            this.grpSourceEnvironment.Controls.Add(this.txtSourceSharedFolder);
            this.grpSourceEnvironment.Controls.Add(this.lblSettingsFile);
            this.grpSourceEnvironment.Location = new System.Drawing.Point(18, 42);
            this.grpSourceEnvironment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.grpSourceEnvironment.Name = "grpSourceEnvironment";
            this.grpSourceEnvironment.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.grpSourceEnvironment.Size = new System.Drawing.Size(988, 295);
            this.grpSourceEnvironment.TabIndex = 1;
            this.grpSourceEnvironment.TabStop = false;
            this.grpSourceEnvironment.Text = "Sage 300 Environment";
            // 
            // txtSourceStoreDatabase
            // 
            this.txtSourceStoreDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSourceStoreDatabase.Location = new System.Drawing.Point(189, 249);
            this.txtSourceStoreDatabase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSourceStoreDatabase.Name = "txtSourceStoreDatabase";
            this.txtSourceStoreDatabase.Size = new System.Drawing.Size(148, 26);
            this.txtSourceStoreDatabase.TabIndex = 11;
            // 
            // lblSourceStoreDatabase
            // 
            this.lblSourceStoreDatabase.AutoSize = true;
            this.lblSourceStoreDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceStoreDatabase.Location = new System.Drawing.Point(10, 249);
            this.lblSourceStoreDatabase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceStoreDatabase.Name = "lblSourceStoreDatabase";
            this.lblSourceStoreDatabase.Size = new System.Drawing.Size(126, 20);
            this.lblSourceStoreDatabase.TabIndex = 10;
            this.lblSourceStoreDatabase.Text = "Store Database";
            this.lblSourceStoreDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSourceVerify
            // 
            this.btnSourceVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSourceVerify.Location = new System.Drawing.Point(346, 118);
            this.btnSourceVerify.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSourceVerify.Name = "btnSourceVerify";
            this.btnSourceVerify.Size = new System.Drawing.Size(111, 35);
            this.btnSourceVerify.TabIndex = 13;
            this.btnSourceVerify.Text = "Verify";
            this.btnSourceVerify.UseVisualStyleBackColor = true;
            this.btnSourceVerify.Click += new System.EventHandler(this.btnSourceVerify_Click);
            // 
            // txtSourceVaultDatabase
            // 
            this.txtSourceVaultDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSourceVaultDatabase.Location = new System.Drawing.Point(188, 206);
            this.txtSourceVaultDatabase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSourceVaultDatabase.Name = "txtSourceVaultDatabase";
            this.txtSourceVaultDatabase.Size = new System.Drawing.Size(148, 26);
            this.txtSourceVaultDatabase.TabIndex = 9;
            // 
            // lblSourceVaultDatabase
            // 
            this.lblSourceVaultDatabase.AutoSize = true;
            this.lblSourceVaultDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceVaultDatabase.Location = new System.Drawing.Point(9, 206);
            this.lblSourceVaultDatabase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceVaultDatabase.Name = "lblSourceVaultDatabase";
            this.lblSourceVaultDatabase.Size = new System.Drawing.Size(124, 20);
            this.lblSourceVaultDatabase.TabIndex = 8;
            this.lblSourceVaultDatabase.Text = "Vault Database";
            this.lblSourceVaultDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSourceServer
            // 
            this.cbSourceServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbSourceServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSourceServer.FormattingEnabled = true;
            this.cbSourceServer.Location = new System.Drawing.Point(188, 72);
            this.cbSourceServer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbSourceServer.Name = "cbSourceServer";
            this.cbSourceServer.Size = new System.Drawing.Size(433, 28);
            this.cbSourceServer.TabIndex = 3;
            this.cbSourceServer.SelectionChangeCommitted += new System.EventHandler(this.cbServerName_SelectionChangeCommitted);
            this.cbSourceServer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbServer_KeyDown);
            // 
            // txtSourceServerPassword
            // 
            this.txtSourceServerPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSourceServerPassword.Location = new System.Drawing.Point(188, 162);
            this.txtSourceServerPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSourceServerPassword.Name = "txtSourceServerPassword";
            this.txtSourceServerPassword.PasswordChar = '*';
            this.txtSourceServerPassword.Size = new System.Drawing.Size(148, 26);
            this.txtSourceServerPassword.TabIndex = 7;
            // 
            // txtSourceServerLoginId
            // 
            this.txtSourceServerLoginId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSourceServerLoginId.Location = new System.Drawing.Point(188, 118);
            this.txtSourceServerLoginId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSourceServerLoginId.Name = "txtSourceServerLoginId";
            this.txtSourceServerLoginId.Size = new System.Drawing.Size(148, 26);
            this.txtSourceServerLoginId.TabIndex = 5;
            // 
            // lblSourceServerPassword
            // 
            this.lblSourceServerPassword.AutoSize = true;
            this.lblSourceServerPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceServerPassword.Location = new System.Drawing.Point(9, 166);
            this.lblSourceServerPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceServerPassword.Name = "lblSourceServerPassword";
            this.lblSourceServerPassword.Size = new System.Drawing.Size(83, 20);
            this.lblSourceServerPassword.TabIndex = 6;
            this.lblSourceServerPassword.Text = "Password";
            this.lblSourceServerPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSourceServerLoginId
            // 
            this.lblSourceServerLoginId.AutoSize = true;
            this.lblSourceServerLoginId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceServerLoginId.Location = new System.Drawing.Point(9, 123);
            this.lblSourceServerLoginId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceServerLoginId.Name = "lblSourceServerLoginId";
            this.lblSourceServerLoginId.Size = new System.Drawing.Size(72, 20);
            this.lblSourceServerLoginId.TabIndex = 4;
            this.lblSourceServerLoginId.Text = "Login ID";
            this.lblSourceServerLoginId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSourceServer
            // 
            this.lblSourceServer.AutoSize = true;
            this.lblSourceServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceServer.Location = new System.Drawing.Point(9, 77);
            this.lblSourceServer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceServer.Name = "lblSourceServer";
            this.lblSourceServer.Size = new System.Drawing.Size(141, 20);
            this.lblSourceServer.TabIndex = 2;
            this.lblSourceServer.Text = "Server [\\Instance]";
            this.lblSourceServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSourceSharedFolder
            // 
            this.lblSourceSharedFolder.AutoSize = true;
            this.lblSourceSharedFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceSharedFolder.Location = new System.Drawing.Point(9, 34);
            this.lblSourceSharedFolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceSharedFolder.Name = "lblSourceSharedFolder";
            this.lblSourceSharedFolder.Size = new System.Drawing.Size(114, 20);
            this.lblSourceSharedFolder.TabIndex = 0;
            this.lblSourceSharedFolder.Text = "Shared Folder";
            // 
            // btnSourceSharedFolder
            // 
            this.btnSourceSharedFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSourceSharedFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSourceSharedFolder.Location = new System.Drawing.Point(868, 28);
            this.btnSourceSharedFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSourceSharedFolder.Name = "btnSourceSharedFolder";
            this.btnSourceSharedFolder.Size = new System.Drawing.Size(111, 35);
            this.btnSourceSharedFolder.TabIndex = 12;
            this.btnSourceSharedFolder.Text = "Browse...";
            this.btnSourceSharedFolder.UseVisualStyleBackColor = true;
            this.btnSourceSharedFolder.Click += new System.EventHandler(this.btnSourceSharedFolder_Click);
            // 
            // txtSourceSharedFolder
            // 
            this.txtSourceSharedFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSourceSharedFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSourceSharedFolder.Location = new System.Drawing.Point(188, 29);
            this.txtSourceSharedFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSourceSharedFolder.Name = "txtSourceSharedFolder";
            this.txtSourceSharedFolder.Size = new System.Drawing.Size(670, 26);
            this.txtSourceSharedFolder.TabIndex = 1;
            this.txtSourceSharedFolder.Validating += new System.ComponentModel.CancelEventHandler(this.txtSourceSharedFolder_Validating);
            // 
            // lblSettingsFile
            // 
            this.lblSettingsFile.AutoSize = true;
            this.lblSettingsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingsFile.Location = new System.Drawing.Point(-154, 52);
            this.lblSettingsFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSettingsFile.Name = "lblSettingsFile";
            this.lblSettingsFile.Size = new System.Drawing.Size(102, 20);
            this.lblSettingsFile.TabIndex = 3;
            this.lblSettingsFile.Text = "Settings File";
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.BackColor = System.Drawing.SystemColors.Window;
            this.txtLog.Location = new System.Drawing.Point(16, 346);
            this.txtLog.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(986, 282);
            this.txtLog.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(876, 646);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 35);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(18, 646);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(130, 35);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1023, 35);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(54, 29);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(141, 34);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userGuideToolStripMenuItem,
            this.licenseInformationToolStripMenuItem,
            this.toolStripSeparator1,
            this.lansaTraHomePageToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(65, 29);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // userGuideToolStripMenuItem
            // 
            this.userGuideToolStripMenuItem.Name = "userGuideToolStripMenuItem";
            this.userGuideToolStripMenuItem.Size = new System.Drawing.Size(272, 34);
            this.userGuideToolStripMenuItem.Text = "User Guide";
            this.userGuideToolStripMenuItem.Click += new System.EventHandler(this.userGuideToolStripMenuItem_Click);
            // 
            // licenseInformationToolStripMenuItem
            // 
            this.licenseInformationToolStripMenuItem.Name = "licenseInformationToolStripMenuItem";
            this.licenseInformationToolStripMenuItem.Size = new System.Drawing.Size(272, 34);
            this.licenseInformationToolStripMenuItem.Text = "License Information";
            this.licenseInformationToolStripMenuItem.Click += new System.EventHandler(this.licenseInformationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(269, 6);
            // 
            // lansaTraHomePageToolStripMenuItem
            // 
            this.lansaTraHomePageToolStripMenuItem.Name = "lansaTraHomePageToolStripMenuItem";
            this.lansaTraHomePageToolStripMenuItem.Size = new System.Drawing.Size(272, 34);
            this.lansaTraHomePageToolStripMenuItem.Text = "LansaTra Home Page";
            this.lansaTraHomePageToolStripMenuItem.Click += new System.EventHandler(this.lansaTraHomePageToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(272, 34);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopy.Location = new System.Drawing.Point(158, 646);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(150, 35);
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(272, 34);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 698);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.grpSourceEnvironment);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Form1";
            this.Text = "Fast User Deletion";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.grpSourceEnvironment.ResumeLayout(false);
            this.grpSourceEnvironment.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal Label lblSourceSharedFolder;
        internal Button btnSourceSharedFolder;
        internal TextBox txtSourceSharedFolder;
        internal Label lblSettingsFile;
        internal Button btnSourceVerify;
        private GroupBox grpSourceEnvironment;
        private ComboBox cbSourceServer;
        private TextBox txtSourceServerPassword;
        private TextBox txtSourceServerLoginId;
        private Label lblSourceServerPassword;
        private Label lblSourceServerLoginId;
        private Label lblSourceServer;
        private TextBox txtSourceVaultDatabase;
        private Label lblSourceVaultDatabase;
        private TextBox txtLog;
        private Button btnClose;
        private Button btnDelete;
        private TextBox txtSourceStoreDatabase;
        private Label lblSourceStoreDatabase;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem userGuideToolStripMenuItem;
        private ToolStripMenuItem licenseInformationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem lansaTraHomePageToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Button btnCopy;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
    }
}
