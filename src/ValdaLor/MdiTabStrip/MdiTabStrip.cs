/*
 * Keeps a tool strip of tab buttons in step with the MDI children of the form it sits on. Once the
 * strip has a parent form, it hooks that form's ControlAdded and MdiChildActivate events. It also
 * finds the MdiClient among the form's controls, now or when it is added later, and hooks the
 * client's ControlAdded and ControlRemoved events. Each added child gets a button tagged with that
 * child. Removal finds the button by its tag, and activation re-checks the buttons by comparing
 * their tags with the active child.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    // The tabs of an MDI form's child windows: a tab a child, the active child's tab checked; a click on a tab
    // activates its window, and the tab goes when its window closes.
    public class MdiTabStrip : ToolStrip
    {
        private Form mdiForm;
        private MdiClient mdiClient;

        public MdiTabStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public event EventHandler<MdiTabStripTabEventArgs> MdiTabAdded;

        public event EventHandler<MdiTabStripTabEventArgs> MdiTabRemoved;

        public ToolStripItemCollection Tabs
        {
            get { return Items; }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Unhooking the previous parent keeps a strip moved to another form from reacting to
            // the old one.
            if (mdiForm != null)
            {
                mdiForm.ControlAdded -= OnFormControlAdded;
                mdiForm.MdiChildActivate -= OnMdiChildActivate;
            }
            mdiForm = Parent as Form;
            if (mdiForm == null)
                return;
            mdiForm.ControlAdded += OnFormControlAdded;
            mdiForm.MdiChildActivate += OnMdiChildActivate;
            // Controls already on the form go through the same handler, so an MdiClient that came
            // first is still hooked.
            foreach (Control control in mdiForm.Controls)
                OnFormControlAdded(mdiForm, new ControlEventArgs(control));
        }

        // The MDI client comes when the form's IsMdiContainer is set, which may be after the strip is added.
        private void OnFormControlAdded(object sender, ControlEventArgs e)
        {
            // The second test keeps the same client from being hooked twice, which would give two
            // tabs per child.
            if (!(e.Control is MdiClient) || e.Control == mdiClient)
                return;
            mdiClient = (MdiClient)e.Control;
            mdiClient.ControlAdded += OnChildAdded;
            mdiClient.ControlRemoved += OnChildRemoved;
        }

        private void OnChildAdded(object sender, ControlEventArgs e)
        {
            Form child = (Form)e.Control;
            ToolStripButton tab = new ToolStripButton(child.Text) { Tag = child };
            tab.Click += (s, a) => child.Activate();
            child.TextChanged += (s, a) => tab.Text = child.Text;
            Items.Add(tab);
            MdiTabAdded?.Invoke(this, new MdiTabStripTabEventArgs());
        }

        private void OnChildRemoved(object sender, ControlEventArgs e)
        {
            foreach (ToolStripItem tab in Items)
                if (tab.Tag == e.Control)
                {
                    Items.Remove(tab);
                    // Only the first tab whose tag is the closed child is removed, and returning
                    // at once stops the loop over the collection it just changed.
                    tab.Dispose();
                    MdiTabRemoved?.Invoke(this, new MdiTabStripTabEventArgs());
                    return;
                }
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            foreach (ToolStripButton tab in Items)
                tab.Checked = tab.Tag == mdiForm.ActiveMdiChild;
        }
    }
}
