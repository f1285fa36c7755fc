namespace AntiRansomGUI
{
    partial class MainForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.appLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.appNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayIconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.antiRansomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusPictureBox = new System.Windows.Forms.PictureBox();
            this.metroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.updateTile = new MetroFramework.Controls.MetroTile();
            this.blockedAppsTile = new MetroFramework.Controls.MetroTile();
            this.progressSpinner = new MetroFramework.Controls.MetroProgressSpinner();
            this.helpTile = new MetroFramework.Controls.MetroTile();
            this.activateProtectionTile = new MetroFramework.Controls.MetroTile();
            this.applyRulesTile = new MetroFramework.Controls.MetroTile();
            this.hashRulesTile = new MetroFramework.Controls.MetroTile();
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.pathRulesTile = new MetroFramework.Controls.MetroTile();
            this.progressLabel = new MetroFramework.Controls.MetroLabel();
            this.viewPanel = new MetroFramework.Controls.MetroPanel();
            this.tilePanel = new MetroFramework.Controls.MetroPanel();
            this.waitingForConnectionPanel = new MetroFramework.Controls.MetroPanel();
            this.cancelConnectionButton = new MetroFramework.Controls.MetroButton();
            this.metroProgressSpinner1 = new MetroFramework.Controls.MetroProgressSpinner();
            this.waitingForConnectionLabel = new MetroFramework.Controls.MetroLabel();
            this.versionLabel = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.appLogoPictureBox)).BeginInit();
            this.trayIconContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.tilePanel.SuspendLayout();
            this.waitingForConnectionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // appLogoPictureBox
            // 
            this.appLogoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.appLogoPictureBox.ErrorImage = null;
            this.appLogoPictureBox.Image = global::AntiRansomGUI.Properties.Resources.app_logo_356x47;
            this.appLogoPictureBox.InitialImage = null;
            this.appLogoPictureBox.Location = new System.Drawing.Point(11, 13);
            this.appLogoPictureBox.Name = "appLogoPictureBox";
            this.appLogoPictureBox.Size = new System.Drawing.Size(356, 47);
            this.appLogoPictureBox.TabIndex = 11;
            this.appLogoPictureBox.TabStop = false;
            this.appLogoPictureBox.Click += new System.EventHandler(this.appLogoPictureBox_Click);
            // 
            // appNotifyIcon
            // 
            this.appNotifyIcon.ContextMenuStrip = this.trayIconContextMenuStrip;
            this.appNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("appNotifyIcon.Icon")));
            this.appNotifyIcon.Text = "AntiRansom";
            this.appNotifyIcon.Visible = true;
            this.appNotifyIcon.BalloonTipClicked += new System.EventHandler(this.appNotifyIcon_BalloonTipClicked);
            this.appNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.appNotifyIcon_MouseClick);
            // 
            // trayIconContextMenuStrip
            // 
            this.trayIconContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.antiRansomToolStripMenuItem,
            this.statusToolStripMenuItem,
            this.toolStripMenuItem1,
            this.showToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.trayIconContextMenuStrip.Name = "trayIconContextMenuStrip";
            this.trayIconContextMenuStrip.Size = new System.Drawing.Size(218, 126);
            // 
            // antiRansomToolStripMenuItem
            // 
            this.antiRansomToolStripMenuItem.Enabled = false;
            this.antiRansomToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.antiRansomToolStripMenuItem.Name = "antiRansomToolStripMenuItem";
            this.antiRansomToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.antiRansomToolStripMenuItem.Text = "SOLTERIX ANTI RANSOM";
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Enabled = false;
            this.statusToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            this.statusToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.statusToolStripMenuItem.Text = "Status: n/a";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(214, 6);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.showToolStripMenuItem.Text = "Anzeigen";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.helpToolStripMenuItem.Text = "Hilfe";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(214, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.exitToolStripMenuItem.Text = "Beenden";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // statusPictureBox
            // 
            this.statusPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.statusPictureBox.ErrorImage = null;
            this.statusPictureBox.Image = global::AntiRansomGUI.Properties.Resources.anti_ransom_inactive_72;
            this.statusPictureBox.InitialImage = null;
            this.statusPictureBox.Location = new System.Drawing.Point(187, 9);
            this.statusPictureBox.Name = "statusPictureBox";
            this.statusPictureBox.Size = new System.Drawing.Size(72, 72);
            this.statusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.statusPictureBox.TabIndex = 15;
            this.statusPictureBox.TabStop = false;
            // 
            // metroStyleManager
            // 
            this.metroStyleManager.Owner = this;
            this.metroStyleManager.Style = MetroFramework.MetroColorStyle.Red;
            // 
            // updateTile
            // 
            this.updateTile.ActiveControl = null;
            this.updateTile.Location = new System.Drawing.Point(185, 187);
            this.updateTile.Name = "updateTile";
            this.updateTile.Size = new System.Drawing.Size(90, 90);
            this.updateTile.TabIndex = 17;
            this.updateTile.Text = "Update";
            this.updateTile.TileImage = global::AntiRansomGUI.Properties.Resources.Update;
            this.metroToolTip.SetToolTip(this.updateTile, "Prüfen ob Anwendungsaktualisierungen verfügbar sind");
            this.updateTile.UseSelectable = true;
            this.updateTile.UseTileImage = true;
            this.updateTile.Click += new System.EventHandler(this.updateTile_Click);
            // 
            // blockedAppsTile
            // 
            this.blockedAppsTile.ActiveControl = null;
            this.blockedAppsTile.Location = new System.Drawing.Point(3, 101);
            this.blockedAppsTile.Name = "blockedAppsTile";
            this.blockedAppsTile.Size = new System.Drawing.Size(176, 80);
            this.blockedAppsTile.TabIndex = 18;
            this.blockedAppsTile.Text = "Blockierte Anwendungen";
            this.blockedAppsTile.TileImage = global::AntiRansomGUI.Properties.Resources.DisallowedApplication;
            this.metroToolTip.SetToolTip(this.blockedAppsTile, "Blockierte Anwendungen anzeigen");
            this.blockedAppsTile.UseSelectable = true;
            this.blockedAppsTile.UseTileImage = true;
            this.blockedAppsTile.Click += new System.EventHandler(this.blockedAppsTile_Click);
            // 
            // progressSpinner
            // 
            this.progressSpinner.Location = new System.Drawing.Point(23, 405);
            this.progressSpinner.Maximum = 100;
            this.progressSpinner.Name = "progressSpinner";
            this.progressSpinner.Size = new System.Drawing.Size(19, 19);
            this.progressSpinner.TabIndex = 19;
            this.progressSpinner.UseSelectable = true;
            this.progressSpinner.Value = 80;
            this.progressSpinner.Visible = false;
            // 
            // helpTile
            // 
            this.helpTile.ActiveControl = null;
            this.helpTile.Location = new System.Drawing.Point(281, 187);
            this.helpTile.Name = "helpTile";
            this.helpTile.Size = new System.Drawing.Size(90, 90);
            this.helpTile.TabIndex = 20;
            this.helpTile.Text = "Hilfe";
            this.helpTile.TileImage = global::AntiRansomGUI.Properties.Resources.Help;
            this.metroToolTip.SetToolTip(this.helpTile, "Hilfe zu RENRIREN ANTI RANSOM");
            this.helpTile.UseSelectable = true;
            this.helpTile.UseTileImage = true;
            this.helpTile.Click += new System.EventHandler(this.helpTile_Click);
            // 
            // activateProtectionTile
            // 
            this.activateProtectionTile.ActiveControl = null;
            this.activateProtectionTile.Enabled = false;
            this.activateProtectionTile.Location = new System.Drawing.Point(3, 5);
            this.activateProtectionTile.Name = "activateProtectionTile";
            this.activateProtectionTile.Size = new System.Drawing.Size(176, 90);
            this.activateProtectionTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.activateProtectionTile.TabIndex = 21;
            this.activateProtectionTile.Text = "Warte auf Verbindung ...";
            this.activateProtectionTile.TileImage = global::AntiRansomGUI.Properties.Resources.Connecting;
            this.activateProtectionTile.UseSelectable = true;
            this.activateProtectionTile.UseTileImage = true;
            this.activateProtectionTile.Click += new System.EventHandler(this.activateProtectionTile_Click);
            // 
            // applyRulesTile
            // 
            this.applyRulesTile.ActiveControl = null;
            this.applyRulesTile.Location = new System.Drawing.Point(185, 5);
            this.applyRulesTile.Name = "applyRulesTile";
            this.applyRulesTile.Size = new System.Drawing.Size(186, 90);
            this.applyRulesTile.Style = MetroFramework.MetroColorStyle.Silver;
            this.applyRulesTile.TabIndex = 22;
            this.applyRulesTile.Text = "Änderungen übernehmen";
            this.applyRulesTile.TileImage = global::AntiRansomGUI.Properties.Resources.Reload;
            this.metroToolTip.SetToolTip(this.applyRulesTile, "Änderungen übernehmen");
            this.applyRulesTile.UseSelectable = true;
            this.applyRulesTile.UseTileImage = true;
            this.applyRulesTile.Click += new System.EventHandler(this.applyRulesTile_Click);
            // 
            // hashRulesTile
            // 
            this.hashRulesTile.ActiveControl = null;
            this.hashRulesTile.Location = new System.Drawing.Point(185, 101);
            this.hashRulesTile.Name = "hashRulesTile";
            this.hashRulesTile.Size = new System.Drawing.Size(186, 80);
            this.hashRulesTile.TabIndex = 23;
            this.hashRulesTile.Text = "Zugelassene Anwendungen";
            this.hashRulesTile.TileImage = global::AntiRansomGUI.Properties.Resources.AllowedAplication;
            this.metroToolTip.SetToolTip(this.hashRulesTile, "Zugelassenen Anwendungen anzeigen");
            this.hashRulesTile.UseSelectable = true;
            this.hashRulesTile.UseTileImage = true;
            this.hashRulesTile.Click += new System.EventHandler(this.hashRulesTile_Click);
            // 
            // metroToolTip
            // 
            this.metroToolTip.AutoPopDelay = 5000;
            this.metroToolTip.InitialDelay = 100;
            this.metroToolTip.ReshowDelay = 100;
            this.metroToolTip.Style = MetroFramework.MetroColorStyle.Red;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // pathRulesTile
            // 
            this.pathRulesTile.ActiveControl = null;
            this.pathRulesTile.Location = new System.Drawing.Point(3, 187);
            this.pathRulesTile.Name = "pathRulesTile";
            this.pathRulesTile.Size = new System.Drawing.Size(176, 90);
            this.pathRulesTile.TabIndex = 26;
            this.pathRulesTile.Text = "Pfad Richtlinien";
            this.pathRulesTile.TileImage = global::AntiRansomGUI.Properties.Resources.PathRules;
            this.metroToolTip.SetToolTip(this.pathRulesTile, "Pfad Richtlinien anzeigen");
            this.pathRulesTile.UseSelectable = true;
            this.pathRulesTile.UseTileImage = true;
            this.pathRulesTile.Click += new System.EventHandler(this.pathRulesTile_Click);
            // 
            // progressLabel
            // 
            this.progressLabel.Location = new System.Drawing.Point(48, 405);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(346, 19);
            this.progressLabel.Style = MetroFramework.MetroColorStyle.White;
            this.progressLabel.TabIndex = 24;
            this.progressLabel.Text = "Bitte warten ...";
            this.progressLabel.Visible = false;
            // 
            // viewPanel
            // 
            this.viewPanel.BackColor = System.Drawing.Color.LightGray;
            this.viewPanel.HorizontalScrollbarBarColor = true;
            this.viewPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.viewPanel.HorizontalScrollbarSize = 10;
            this.viewPanel.Location = new System.Drawing.Point(400, 65);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Padding = new System.Windows.Forms.Padding(1);
            this.viewPanel.Size = new System.Drawing.Size(564, 366);
            this.viewPanel.TabIndex = 25;
            this.viewPanel.UseCustomBackColor = true;
            this.viewPanel.VerticalScrollbarBarColor = true;
            this.viewPanel.VerticalScrollbarHighlightOnWheel = false;
            this.viewPanel.VerticalScrollbarSize = 10;
            this.viewPanel.Visible = false;
            // 
            // tilePanel
            // 
            this.tilePanel.Controls.Add(this.applyRulesTile);
            this.tilePanel.Controls.Add(this.statusPictureBox);
            this.tilePanel.Controls.Add(this.helpTile);
            this.tilePanel.Controls.Add(this.updateTile);
            this.tilePanel.Controls.Add(this.blockedAppsTile);
            this.tilePanel.Controls.Add(this.hashRulesTile);
            this.tilePanel.Controls.Add(this.pathRulesTile);
            this.tilePanel.Controls.Add(this.activateProtectionTile);
            this.tilePanel.HorizontalScrollbarBarColor = true;
            this.tilePanel.HorizontalScrollbarHighlightOnWheel = false;
            this.tilePanel.HorizontalScrollbarSize = 10;
            this.tilePanel.Location = new System.Drawing.Point(10, 100);
            this.tilePanel.Name = "tilePanel";
            this.tilePanel.Size = new System.Drawing.Size(380, 290);
            this.tilePanel.TabIndex = 2;
            this.tilePanel.VerticalScrollbarBarColor = true;
            this.tilePanel.VerticalScrollbarHighlightOnWheel = false;
            this.tilePanel.VerticalScrollbarSize = 10;
            // 
            // waitingForConnectionPanel
            // 
            this.waitingForConnectionPanel.Controls.Add(this.cancelConnectionButton);
            this.waitingForConnectionPanel.Controls.Add(this.metroProgressSpinner1);
            this.waitingForConnectionPanel.Controls.Add(this.waitingForConnectionLabel);
            this.waitingForConnectionPanel.HorizontalScrollbarBarColor = true;
            this.waitingForConnectionPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.waitingForConnectionPanel.HorizontalScrollbarSize = 10;
            this.waitingForConnectionPanel.Location = new System.Drawing.Point(422, 13);
            this.waitingForConnectionPanel.Name = "waitingForConnectionPanel";
            this.waitingForConnectionPanel.Size = new System.Drawing.Size(380, 290);
            this.waitingForConnectionPanel.TabIndex = 26;
            this.waitingForConnectionPanel.VerticalScrollbarBarColor = true;
            this.waitingForConnectionPanel.VerticalScrollbarHighlightOnWheel = false;
            this.waitingForConnectionPanel.VerticalScrollbarSize = 10;
            // 
            // cancelConnectionButton
            // 
            this.cancelConnectionButton.Location = new System.Drawing.Point(115, 191);
            this.cancelConnectionButton.Name = "cancelConnectionButton";
            this.cancelConnectionButton.Size = new System.Drawing.Size(150, 23);
            this.cancelConnectionButton.TabIndex = 27;
            this.cancelConnectionButton.Text = "Abbrechen";
            this.cancelConnectionButton.UseSelectable = true;
            this.cancelConnectionButton.Click += new System.EventHandler(this.cancelConnectionButton_Click);
            // 
            // metroProgressSpinner1
            // 
            this.metroProgressSpinner1.Location = new System.Drawing.Point(165, 119);
            this.metroProgressSpinner1.Maximum = 100;
            this.metroProgressSpinner1.Name = "metroProgressSpinner1";
            this.metroProgressSpinner1.Size = new System.Drawing.Size(50, 50);
            this.metroProgressSpinner1.TabIndex = 26;
            this.metroProgressSpinner1.UseSelectable = true;
            this.metroProgressSpinner1.Value = 80;
            // 
            // waitingForConnectionLabel
            // 
            this.waitingForConnectionLabel.Location = new System.Drawing.Point(5, 83);
            this.waitingForConnectionLabel.Name = "waitingForConnectionLabel";
            this.waitingForConnectionLabel.Size = new System.Drawing.Size(370, 19);
            this.waitingForConnectionLabel.Style = MetroFramework.MetroColorStyle.White;
            this.waitingForConnectionLabel.TabIndex = 25;
            this.waitingForConnectionLabel.Text = "Warte auf Verbindung zum System Dienst ...";
            this.waitingForConnectionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // versionLabel
            // 
            this.versionLabel.FontSize = MetroFramework.MetroLabelSize.Small;
            this.versionLabel.Location = new System.Drawing.Point(11, 62);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(356, 19);
            this.versionLabel.Style = MetroFramework.MetroColorStyle.White;
            this.versionLabel.TabIndex = 27;
            this.versionLabel.Text = "Version: n/a";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 454);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.waitingForConnectionPanel);
            this.Controls.Add(this.tilePanel);
            this.Controls.Add(this.viewPanel);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.progressSpinner);
            this.Controls.Add(this.appLogoPictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Resizable = false;
            this.Tag = " ";
            this.TextAlign = MetroFramework.Forms.MetroFormTextAlign.Right;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.appLogoPictureBox)).EndInit();
            this.trayIconContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.tilePanel.ResumeLayout(false);
            this.waitingForConnectionPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox appLogoPictureBox;
        private System.Windows.Forms.NotifyIcon appNotifyIcon;
        private System.Windows.Forms.ContextMenuStrip trayIconContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem antiRansomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.PictureBox statusPictureBox;
        private MetroFramework.Components.MetroStyleManager metroStyleManager;
        private MetroFramework.Controls.MetroTile blockedAppsTile;
        private MetroFramework.Controls.MetroTile updateTile;
        private MetroFramework.Controls.MetroProgressSpinner progressSpinner;
        private MetroFramework.Controls.MetroTile helpTile;
        private MetroFramework.Controls.MetroTile activateProtectionTile;
        private MetroFramework.Controls.MetroTile applyRulesTile;
        private MetroFramework.Controls.MetroTile hashRulesTile;
        private MetroFramework.Components.MetroToolTip metroToolTip;
        private MetroFramework.Controls.MetroLabel progressLabel;
        private MetroFramework.Controls.MetroPanel viewPanel;
        private MetroFramework.Controls.MetroTile pathRulesTile;
        private MetroFramework.Controls.MetroPanel tilePanel;
        private MetroFramework.Controls.MetroPanel waitingForConnectionPanel;
        private MetroFramework.Controls.MetroButton cancelConnectionButton;
        private MetroFramework.Controls.MetroProgressSpinner metroProgressSpinner1;
        private MetroFramework.Controls.MetroLabel waitingForConnectionLabel;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem;
        private MetroFramework.Controls.MetroLabel versionLabel;
    }
}
