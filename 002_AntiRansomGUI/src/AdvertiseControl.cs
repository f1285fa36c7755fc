using System;
using System.Windows.Forms;
using AntiRansom;

namespace AntiRansomGUI
{
    /// <summary>
    /// Provides a usercontrol that shows commonwealth ad for anti-ransom
    /// </summary>
    public partial class AdvertiseControl : UserControl
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public AdvertiseControl()
        {
            // Docks the 70-pixel partner panel at the bottom and lets the banner fill the other
            // 288 of the 358-pixel height; the Click handlers below are attached only here.
            InitializeComponent();
        }

        /// <summary>
        /// loads the banner image
        /// </summary>
        public void LoadBannerImage()
        {
        }

        /// <summary>
        /// onclick event handler for banner image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bannerImage_Click(object sender, EventArgs e)
        {
            Utils.OpenUrl("https://www.product.example");
        }

        /// <summary>
        /// first partner logo onclick event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void alvarioLogoPictureBox_Click(object sender, EventArgs e)
        {
            // This logo is anchored bottom-left and the other bottom-right, so each address stays
            // with the logo on its side when resized.
            Utils.OpenUrl("https://www.partner-one.example");
        }

        /// <summary>
        /// second partner logo onclick event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seLogoPictureBox_Click(object sender, EventArgs e)
        {
            Utils.OpenUrl("https://www.partner-two.example/");
        }
    }
}
