using System;
using System.IO;
using System.Windows.Forms;

namespace AntiRansomGUI
{
    /// <summary>
    /// Shows the help text that ships with the program (Help.txt); the online help is a click away.
    /// </summary>
    public partial class HelpControl : UserControl
    {
        public HelpControl()
        {
            InitializeComponent();
        }

        public void LoadHelpPage()
        {
            using (var stream = typeof(HelpControl).Assembly.GetManifestResourceStream("AntiRansomGUI.Help.txt"))
            using (var reader = new StreamReader(stream))
                helpTextBox.Lines = reader.ReadToEnd().Replace("\r", "").Split('\n');
        }

        private void onlineHelpButton_Click(object sender, EventArgs e)
        {
            GuiUtils.ShowOnlineHelp();
        }
    }
}
