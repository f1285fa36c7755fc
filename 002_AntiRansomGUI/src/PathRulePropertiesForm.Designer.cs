namespace AntiRansomGUI
{
    using MetroFramework;
    using MetroFramework.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PathRulePropertiesForm
    {
        private System.ComponentModel.IContainer components = null;
        private MetroButton cancelButton;
        private MetroTextBox descriptionTextBox;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private MetroLabel metroLabel3;
        private MetroButton okButton;
        private MetroTextBox pathTextBox;
        private MetroComboBox ruleTypeComboBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pathTextBox = new MetroTextBox();
            this.ruleTypeComboBox = new MetroComboBox();
            this.metroLabel1 = new MetroLabel();
            this.metroLabel2 = new MetroLabel();
            this.okButton = new MetroButton();
            this.cancelButton = new MetroButton();
            this.metroLabel3 = new MetroLabel();
            this.descriptionTextBox = new MetroTextBox();
            base.SuspendLayout();
            this.pathTextBox.CustomButton.Image = null;
            this.pathTextBox.CustomButton.Location = new System.Drawing.Point(0x199, 1);
            this.pathTextBox.CustomButton.Name = "";
            this.pathTextBox.CustomButton.Size = new System.Drawing.Size(0x15, 0x15);
            this.pathTextBox.CustomButton.Style = MetroColorStyle.Blue;
            this.pathTextBox.CustomButton.TabIndex = 1;
            this.pathTextBox.CustomButton.Theme = MetroThemeStyle.Light;
            this.pathTextBox.CustomButton.UseSelectable = true;
            this.pathTextBox.CustomButton.Visible = false;
            this.pathTextBox.Lines = new string[0];
            this.pathTextBox.Location = new System.Drawing.Point(0x77, 0x72);
            this.pathTextBox.MaxLength = 0x7fff;
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.PasswordChar = '\0';
            this.pathTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.pathTextBox.SelectedText = "";
            this.pathTextBox.SelectionLength = 0;
            this.pathTextBox.SelectionStart = 0;
            this.pathTextBox.Size = new System.Drawing.Size(0x1af, 0x17);
            this.pathTextBox.TabIndex = 0;
            this.pathTextBox.UseSelectable = true;
            this.pathTextBox.WaterMarkColor = Color.FromArgb(0x6d, 0x6d, 0x6d);
            this.pathTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.ruleTypeComboBox.FormattingEnabled = true;
            this.ruleTypeComboBox.ItemHeight = 0x17;
            this.ruleTypeComboBox.Items.AddRange(new object[] { "Zulassen", "Verweigern" });
            this.ruleTypeComboBox.Location = new System.Drawing.Point(0x77, 70);
            this.ruleTypeComboBox.Name = "ruleTypeComboBox";
            this.ruleTypeComboBox.Size = new System.Drawing.Size(0x79, 0x1d);
            this.ruleTypeComboBox.TabIndex = 4;
            this.ruleTypeComboBox.UseSelectable = true;
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(0x17, 0x4a);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(0x20, 0x13);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "Typ:";
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(0x17, 0x74);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(0x27, 0x13);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "Pfad:";
            this.okButton.Location = new System.Drawing.Point(0x18a, 0xc7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseSelectable = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(0x1db, 0xc7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.UseSelectable = true;
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(0x17, 0x9b);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(90, 0x13);
            this.metroLabel3.TabIndex = 7;
            this.metroLabel3.Text = "Beschreibung:";
            this.descriptionTextBox.CustomButton.Image = null;
            this.descriptionTextBox.CustomButton.Location = new System.Drawing.Point(0x199, 1);
            this.descriptionTextBox.CustomButton.Name = "";
            this.descriptionTextBox.CustomButton.Size = new System.Drawing.Size(0x15, 0x15);
            this.descriptionTextBox.CustomButton.Style = MetroColorStyle.Blue;
            this.descriptionTextBox.CustomButton.TabIndex = 1;
            this.descriptionTextBox.CustomButton.Theme = MetroThemeStyle.Light;
            this.descriptionTextBox.CustomButton.UseSelectable = true;
            this.descriptionTextBox.CustomButton.Visible = false;
            this.descriptionTextBox.Lines = new string[0];
            this.descriptionTextBox.Location = new System.Drawing.Point(0x77, 0x99);
            this.descriptionTextBox.MaxLength = 0x7fff;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.PasswordChar = '\0';
            this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.descriptionTextBox.SelectedText = "";
            this.descriptionTextBox.SelectionLength = 0;
            this.descriptionTextBox.SelectionStart = 0;
            this.descriptionTextBox.Size = new System.Drawing.Size(0x1af, 0x17);
            this.descriptionTextBox.TabIndex = 1;
            this.descriptionTextBox.UseSelectable = true;
            this.descriptionTextBox.WaterMarkColor = Color.FromArgb(0x6d, 0x6d, 0x6d);
            this.descriptionTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            base.AcceptButton = this.okButton;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.cancelButton;
            base.ClientSize = new System.Drawing.Size(0x23d, 0xf5);
            base.Controls.Add(this.metroLabel3);
            base.Controls.Add(this.descriptionTextBox);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.metroLabel2);
            base.Controls.Add(this.metroLabel1);
            base.Controls.Add(this.ruleTypeComboBox);
            base.Controls.Add(this.pathTextBox);
            base.Name = "PathRulePropertiesForm";
            base.Resizable = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pfad Richtlinie";
            base.Load += new EventHandler(this.PathRulePropertiesForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
