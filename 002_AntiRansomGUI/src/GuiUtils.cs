/*
 * Shows modal Metro-styled message boxes (information, warning, error, or a yes/no question) over
 * the given owner window, and opens the online help page through Utils.OpenUrl. The methods are
 * static and keep no state, so forms can call them in any order.
 */
using System.Windows.Forms;
using MetroFramework;
using AntiRansom;

namespace AntiRansomGUI
{
	class GuiUtils
	{
        public static void ShowInfo(IWin32Window owner, string message)
        {
            MetroMessageBox.Show(owner, message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarning(IWin32Window owner, string message)
        {
            MetroMessageBox.Show(owner, message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(IWin32Window owner, string message)
        {
            MetroMessageBox.Show(owner, message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool ShowConfirmation(IWin32Window owner, string question)
        {
			// Passing the title explicitly binds this call to the three-parameter overload, so it
			// does not call itself again.
			return ShowConfirmation (owner, question, "Bestätigung");
        }

        public static bool ShowConfirmation(IWin32Window owner, string question, string title = null)
        {
            if (title == null) title = "Bestätigung";
            return MetroMessageBox.Show(owner, question, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void ShowOnlineHelp()
        {
            Utils.OpenUrl("https://antiransom.example/help/");
        }
    }
}
