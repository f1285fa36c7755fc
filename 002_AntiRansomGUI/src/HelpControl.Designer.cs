namespace AntiRansomGUI
{
    partial class HelpControl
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
            this.helpTextBox = new System.Windows.Forms.TextBox();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.onlineHelpButton = new MetroFramework.Controls.MetroButton();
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
            this.titleLabel.Text = "Hilfe";
            // 
            // helpTextBox
            // 
            this.helpTextBox.BackColor = System.Drawing.Color.White;
            this.helpTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTextBox.Location = new System.Drawing.Point(0, 29);
            this.helpTextBox.Multiline = true;
            this.helpTextBox.Name = "helpTextBox";
            this.helpTextBox.ReadOnly = true;
            this.helpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.helpTextBox.Size = new System.Drawing.Size(513, 289);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.onlineHelpButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 318);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(513, 40);
            // 
            // onlineHelpButton
            // 
            this.onlineHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.onlineHelpButton.Location = new System.Drawing.Point(407, 9);
            this.onlineHelpButton.Name = "onlineHelpButton";
            this.onlineHelpButton.Size = new System.Drawing.Size(100, 23);
            this.onlineHelpButton.Text = "Online-Hilfe";
            this.onlineHelpButton.UseSelectable = true;
            this.onlineHelpButton.Click += new System.EventHandler(this.onlineHelpButton_Click);
            // 
            // HelpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.helpTextBox);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.buttonPanel);
            this.Name = "HelpControl";
            this.Size = new System.Drawing.Size(513, 358);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroLabel titleLabel;
        private System.Windows.Forms.TextBox helpTextBox;
        private System.Windows.Forms.Panel buttonPanel;
        private MetroFramework.Controls.MetroButton onlineHelpButton;
    }
}
