namespace AntiRansomGUI
{
    partial class UpdateControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new MetroFramework.Controls.MetroLabel();
            this.currentVersionLabel = new MetroFramework.Controls.MetroLabel();
            this.latestVersionLabel = new MetroFramework.Controls.MetroLabel();
            this.statusLabel = new MetroFramework.Controls.MetroLabel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.checkButton = new MetroFramework.Controls.MetroButton();
            this.installButton = new MetroFramework.Controls.MetroButton();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(513, 29);
            this.titleLabel.Text = "Update";
            // 
            // currentVersionLabel
            // 
            this.currentVersionLabel.Location = new System.Drawing.Point(10, 50);
            this.currentVersionLabel.Name = "currentVersionLabel";
            this.currentVersionLabel.Size = new System.Drawing.Size(490, 19);
            this.currentVersionLabel.Text = "Installierte Version: n/a";
            // 
            // latestVersionLabel
            // 
            this.latestVersionLabel.Location = new System.Drawing.Point(10, 80);
            this.latestVersionLabel.Name = "latestVersionLabel";
            this.latestVersionLabel.Size = new System.Drawing.Size(490, 19);
            this.latestVersionLabel.Text = "Verfügbare Version: n/a";
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(10, 120);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(490, 19);
            this.statusLabel.Text = "Noch nicht geprüft.";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.checkButton);
            this.buttonPanel.Controls.Add(this.installButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 318);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(513, 40);
            // 
            // checkButton
            // 
            this.checkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkButton.Location = new System.Drawing.Point(301, 9);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(100, 23);
            this.checkButton.Text = "Jetzt prüfen";
            this.checkButton.UseSelectable = true;
            this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
            // 
            // installButton
            // 
            this.installButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.installButton.Enabled = false;
            this.installButton.Location = new System.Drawing.Point(407, 9);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(100, 23);
            this.installButton.Text = "Installieren";
            this.installButton.UseSelectable = true;
            this.installButton.Click += new System.EventHandler(this.installButton_Click);
            // 
            // UpdateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.latestVersionLabel);
            this.Controls.Add(this.currentVersionLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.buttonPanel);
            this.Name = "UpdateControl";
            this.Size = new System.Drawing.Size(513, 358);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroLabel titleLabel;
        private MetroFramework.Controls.MetroLabel currentVersionLabel;
        private MetroFramework.Controls.MetroLabel latestVersionLabel;
        private MetroFramework.Controls.MetroLabel statusLabel;
        private System.Windows.Forms.Panel buttonPanel;
        private MetroFramework.Controls.MetroButton checkButton;
        private MetroFramework.Controls.MetroButton installButton;
    }
}
