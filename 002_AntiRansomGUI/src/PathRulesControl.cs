/*
 * Lists the service's path rules and sends add and remove requests to the shared AntiRansomApp
 * instance. As in the hash list, the buttons leave the list alone: rows change only when the
 * PathRuleAdded and PathRuleRemoved events call AddRule and RemoveRule on the UI thread. Each row
 * keeps its PathRule in Tag for removal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AntiRansom;

namespace AntiRansomGUI
{
    /// <summary>
    /// Lists the service's path rules and lets the user add and remove them; follows the rules
    /// added or removed anywhere through AntiRansomApp.
    /// </summary>
    public partial class PathRulesControl : UserControl
    {
        public PathRulesControl()
        {
            InitializeComponent();
            AntiRansomApp.Instance.PathRuleAdded += (s, ea) => Invoke(new Action(() => AddRule(ea.Rule)));
            AntiRansomApp.Instance.PathRuleRemoved += (s, ea) => Invoke(new Action(() => RemoveRule(ea.Rule)));
        }

        public void Clear()
        {
            listView.Items.Clear();
        }

        public void AddRule(PathRule rule)
        {
            // The names are those of the path rule dialog.
            var type = rule.RuleType == RuleType.Unrestricted ? "Zulassen" : "Verweigern";
            // ItemData holds the rule's path and goes in the path column.
            listView.Items.Add(new ListViewItem(new[] { type, rule.ItemData, rule.Description }) { Tag = rule });
        }

        void RemoveRule(PathRule rule)
        {
            // Rows are matched by Id and copied with ToList before removal, so a rule from the
            // event removes every row with that Id.
            foreach (var item in listView.Items.Cast<ListViewItem>().Where(i => ((PathRule)i.Tag).Id == rule.Id).ToList())
                listView.Items.Remove(item);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            var rule = PathRulePropertiesForm.NewPathRule();
            // A null rule means the dialog produced no rule, so nothing is sent.
            if (rule == null)
                return;
            try
            {
                AntiRansomApp.Instance.AddPathRule(rule);
            }
            catch (Exception ex)
            {
                GuiUtils.ShowError(this, ex.Message);
            }
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;
            var rule = (PathRule)listView.SelectedItems[0].Tag;
            // The confirmation names the rule's path, not its description.
            if (!GuiUtils.ShowConfirmation(this, string.Format("Möchten Sie die Pfad Richtlinie für '{0}' entfernen?", rule.ItemData)))
                return;
            try
            {
                AntiRansomApp.Instance.DeletePathRule(rule);
            }
            catch (Exception ex)
            {
                GuiUtils.ShowError(this, ex.Message);
            }
        }
    }
}
