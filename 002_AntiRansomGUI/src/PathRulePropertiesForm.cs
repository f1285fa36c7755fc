/*
 * Shows a modal dialog that collects a rule type, a path and a description, and turns them into a
 * new PathRule when the user confirms. NewPathRule builds the form, gives it the main form's style
 * manager, shows it over the main form, and reads the three getters only after an OK result.
 * Cancelling returns null.
 */
namespace AntiRansomGUI
{
    using AntiRansom;
    using MetroFramework.Forms;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class PathRulePropertiesForm : MetroForm
    {
        public PathRulePropertiesForm()
        {
            this.InitializeComponent();
        }

        private RuleType GetRuleType()
        {
            // Index 0 is the first designer item, "Zulassen"; any other index, including -1, yields Disallowed.
            return ((this.ruleTypeComboBox.SelectedIndex == 0) ? RuleType.Unrestricted : RuleType.Disallowed);
        }

        private string GetPath()
        {
            return this.pathTextBox.Text;
        }

        private string GetDescription()
        {
            return this.descriptionTextBox.Text;
        }

        public static PathRule NewPathRule()
        {
            using (PathRulePropertiesForm form = new PathRulePropertiesForm())
            {
                form.StyleManager = Program.MainForm.StyleManager;
                if (form.ShowDialog(Program.MainForm) == System.Windows.Forms.DialogResult.OK)
                {
                    // The rule id is a new GUID in braced "B" format. The path text goes into
                    // ItemData unchanged, even when it is empty.
                    return new PathRule { RuleId = Guid.NewGuid().ToString("B"), RuleType = form.GetRuleType(), ItemData = form.GetPath(), Description = form.GetDescription() };
                }
                return null;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The result is set here because the designer gives the OK button no DialogResult,
            // unlike the cancel button.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void PathRulePropertiesForm_Load(object sender, EventArgs e)
        {
            // Defaults to Unrestricted; otherwise the index starts at -1, which maps to Disallowed.
            this.ruleTypeComboBox.SelectedIndex = 0;
        }
    }
}
