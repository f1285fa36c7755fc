namespace AntiRansomGUI
{
    partial class AdvertiseControl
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
            this.bannerImagePictureBox = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.alvarioLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.seLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bannerImagePictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alvarioLogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bannerImagePictureBox
            // 
            this.bannerImagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bannerImagePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bannerImagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bannerImagePictureBox.ErrorImage = null;
            this.bannerImagePictureBox.Image = global::AntiRansomGUI.Properties.Resources.banner_500x260;
            this.bannerImagePictureBox.InitialImage = null;
            this.bannerImagePictureBox.Location = new System.Drawing.Point(0, 0);
            this.bannerImagePictureBox.Name = "bannerImagePictureBox";
            this.bannerImagePictureBox.Size = new System.Drawing.Size(513, 288);
            this.bannerImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bannerImagePictureBox.TabIndex = 11;
            this.bannerImagePictureBox.TabStop = false;
            this.bannerImagePictureBox.Click += new System.EventHandler(this.bannerImage_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.alvarioLogoPictureBox);
            this.panel1.Controls.Add(this.seLogoPictureBox);
            this.panel1.Controls.Add(this.metroLabel11);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 288);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(513, 70);
            this.panel1.TabIndex = 12;
            // 
            // alvarioLogoPictureBox
            // 
            this.alvarioLogoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.alvarioLogoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alvarioLogoPictureBox.ErrorImage = null;
            this.alvarioLogoPictureBox.Image = global::AntiRansomGUI.Properties.Resources.alvario_logo_224x35;
            this.alvarioLogoPictureBox.InitialImage = null;
            this.alvarioLogoPictureBox.Location = new System.Drawing.Point(14, 30);
            this.alvarioLogoPictureBox.Name = "alvarioLogoPictureBox";
            this.alvarioLogoPictureBox.Size = new System.Drawing.Size(224, 35);
            this.alvarioLogoPictureBox.TabIndex = 15;
            this.alvarioLogoPictureBox.TabStop = false;
            this.alvarioLogoPictureBox.Click += new System.EventHandler(this.alvarioLogoPictureBox_Click);
            // 
            // seLogoPictureBox
            // 
            this.seLogoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.seLogoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.seLogoPictureBox.ErrorImage = null;
            this.seLogoPictureBox.Image = global::AntiRansomGUI.Properties.Resources.se_logo_224x35;
            this.seLogoPictureBox.InitialImage = null;
            this.seLogoPictureBox.Location = new System.Drawing.Point(276, 30);
            this.seLogoPictureBox.Name = "seLogoPictureBox";
            this.seLogoPictureBox.Size = new System.Drawing.Size(224, 35);
            this.seLogoPictureBox.TabIndex = 16;
            this.seLogoPictureBox.TabStop = false;
            this.seLogoPictureBox.Click += new System.EventHandler(this.seLogoPictureBox_Click);
            // 
            // metroLabel11
            // 
            this.metroLabel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroLabel11.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel11.Location = new System.Drawing.Point(0, 0);
            this.metroLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(513, 29);
            this.metroLabel11.TabIndex = 17;
            this.metroLabel11.Text = "Ein Produkt der Entwicklungspartnerschaft";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AdvertiseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bannerImagePictureBox);
            this.Controls.Add(this.panel1);
            this.Name = "AdvertiseControl";
            this.Size = new System.Drawing.Size(513, 358);
            ((System.ComponentModel.ISupportInitialize)(this.bannerImagePictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alvarioLogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLogoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox bannerImagePictureBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox alvarioLogoPictureBox;
        private System.Windows.Forms.PictureBox seLogoPictureBox;
        private MetroFramework.Controls.MetroLabel metroLabel11;
    }
}
