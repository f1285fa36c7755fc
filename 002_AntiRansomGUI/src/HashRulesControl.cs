/*
 * Shows the programs allowed by content hash in a list view and sends the user's allow and remove
 * actions to the shared AntiRansomApp instance. The buttons never touch the list themselves: rows
 * come and go only through AddRule and RemoveRule, which the HashRuleAdded and HashRuleRemoved
 * events call. Each row keeps its HashRule in Tag, and the remove button and RemoveRule read it
 * back from there.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using AntiRansom;

namespace AntiRansomGUI
{
    /// <summary>
    /// Lists the programs allowed by their content (hash rules) and lets the user allow and remove
    /// programs; follows the rules added or removed anywhere through AntiRansomApp.
    /// </summary>
    public partial class HashRulesControl : UserControl
    {
        public HashRulesControl()
        {
            InitializeComponent();
            // Invoke runs the handler on this control's UI thread and blocks until it finishes, so
            // the event may come from any thread.
            AntiRansomApp.Instance.HashRuleAdded += (s, ea) => Invoke(new Action(() => AddRule(ea.Rule)));
            AntiRansomApp.Instance.HashRuleRemoved += (s, ea) => Invoke(new Action(() => RemoveRule(ea.Rule)));
        }

        public void Clear()
        {
            listView.Items.Clear();
        }

        public void AddRule(HashRule rule)
        {
            // BitConverter gives dash-separated pairs that Replace then joins, e.g. {0x0A, 0xFF}
            // gives "0A-FF" and then "0AFF"; null ItemData becomes an empty hash column.
            var hash = BitConverter.ToString(rule.ItemData ?? new byte[0]).Replace("-", "");
            // "N0" puts in the current culture's group separators, e.g. 1234567 shows as
            // "1.234.567" under German settings.
            listView.Items.Add(new ListViewItem(new[] { rule.Description, rule.ItemSize.ToString("N0"), hash }) { Tag = rule });
        }

        void RemoveRule(HashRule rule)
        {
            // Rows are matched by Id, not by reference, so the rule object from an event need not
            // be the one in Tag. ToList collects the matches first so removing them does not
            // change the collection while it is enumerated.
            foreach (var item in listView.Items.Cast<ListViewItem>().Where(i => ((HashRule)i.Tag).Id == rule.Id).ToList())
                listView.Items.Remove(item);
        }

        /// <summary>
        /// Allows the program by its MD5; the service refuses one that is allowed already.
        /// </summary>
        internal void AllowProgram(string filename)
        {
            // The whole file is streamed through MD5. Read errors are not caught here; only the
            // AddHashRule call is inside the try.
            byte[] hash;
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(filename))
                hash = md5.ComputeHash(stream);

            // The hash is stored twice, as raw bytes and as Base64. ItemSize is the file length in
            // bytes, and Description is the bare file name.
            var rule = new HashRule
            {
                RuleId = Guid.NewGuid().ToString("B"),
                RuleType = RuleType.Unrestricted,
                ItemData = hash,
                HashBase64 = Utils.Base64Encode(hash),
                ItemSize = new FileInfo(filename).Length,
                Description = Path.GetFileName(filename),
            };
            try
            {
                AntiRansomApp.Instance.AddHashRule(rule);
            }
            catch (Exception ex)
            {
                GuiUtils.ShowError(this, ex.Message);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Title = "Anwendung zulassen", Filter = "Anwendungen (*.exe)|*.exe|Alle Dateien (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    AllowProgram(dialog.FileName);
            }
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used.
            if (listView.SelectedItems.Count == 0)
                return;
            var rule = (HashRule)listView.SelectedItems[0].Tag;
            if (!GuiUtils.ShowConfirmation(this, string.Format("Möchten Sie '{0}' nicht mehr zulassen?", rule.Description)))
                return;
            try
            {
                AntiRansomApp.Instance.DeleteHashRule(rule);
            }
            catch (Exception ex)
            {
                GuiUtils.ShowError(this, ex.Message);
            }
        }
    }
}
