/*
 * Shows the programs the client reports as disallowed, keeping a list of BlockedApp entries in
 * step with the list view. Entries arrive from AntiRansomApp's ApplicationDisallowed event and
 * leave through the remove button. Each change raises ApplicationAdded or ApplicationRemoved after
 * both the list and the view are updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AntiRansomGUI
{
    /// <summary>
    /// Lists the programs the service reported as blocked, each file once.
    /// </summary>
    public partial class BlockedApplicationsControl : UserControl
    {
        /// <summary>
        /// Parallel to listView.Items: each item's Tag holds its BlockedApp, which lets removal
        /// find the entry.
        /// </summary>
        readonly List<BlockedApp> blockedApps = new List<BlockedApp>();

        public event EventHandler ApplicationAdded;
        public event EventHandler ApplicationRemoved;

        /// <summary>
        /// Counts the entries in the list, which matches the number of rows shown.
        /// </summary>
        public int Count
        {
            get { return blockedApps.Count; }
        }

        public BlockedApplicationsControl()
        {
            InitializeComponent();
            // The event comes from the client's thread; the list is changed on the UI thread.
            AntiRansomApp.Instance.ApplicationDisallowed += (s, ea) => Invoke(new Action(() => AddApplication(ea.ProgramFileName)));
        }

        void AddApplication(string filename)
        {
            // Compared by exact string, so the same path in different letter case counts as two
            // programs.
            if (blockedApps.Any(app => app.FullFileName == filename))
                return;
            var blockedApp = new BlockedApp(filename);
            blockedApps.Add(blockedApp);
            listView.Items.Add(new ListViewItem(blockedApp.FullFileName) { Tag = blockedApp });
            ApplicationAdded?.Invoke(this, EventArgs.Empty);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;
            var item = listView.SelectedItems[0];
            // Removes the entry through the Tag so the list and the view stay the same length.
            blockedApps.Remove((BlockedApp)item.Tag);
            listView.Items.Remove(item);
            ApplicationRemoved?.Invoke(this, EventArgs.Empty);
        }
    }
}
