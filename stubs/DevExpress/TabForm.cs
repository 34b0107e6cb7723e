// Stand-in for DevExpress.XtraBars' tab form (commercial, not served by any registry here):
// a plain Windows Forms tab form with only the members that frmAna and its designer use.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void OuterFormCreatingEventHandler(object sender, OuterFormCreatingEventArgs e);

    public class OuterFormCreatingEventArgs : EventArgs
    {
        public TabForm Form { get; set; }
    }

    public class TabForm : Form
    {
        public TabFormControl TabFormControl { get; set; }
    }

    public class TabFormContentContainer : Panel
    {
    }

    /// <summary>A page: its header in the strip, and the container of its content.</summary>
    public class TabFormPage : Button
    {
        public TabFormContentContainer ContentContainer { get; set; }

        public TabFormPage()
        {
            AutoSize = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            TabFormControl strip = Parent as TabFormControl;
            Form form = FindForm();
            if (strip != null && form != null && !form.Bounds.Contains(PointToScreen(e.Location)))
                strip.SayfayiAyir(this);
        }
    }

    public class TabFormPageCollection : Collection<TabFormPage>
    {
        private readonly TabFormControl strip;

        public TabFormPageCollection(TabFormControl strip)
        {
            this.strip = strip;
        }

        protected override void InsertItem(int index, TabFormPage page)
        {
            base.InsertItem(index, page);
            page.Click += strip.SayfaBasligi_Click;
            strip.Controls.Add(page);
        }

        protected override void RemoveItem(int index)
        {
            SayfayiKaldir(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (TabFormPage page in this)
                SayfayiKaldir(page);
            base.ClearItems();
        }

        private void SayfayiKaldir(TabFormPage page)
        {
            page.Click -= strip.SayfaBasligi_Click;
            strip.Controls.Remove(page);
            if (page.ContentContainer != null && page.ContentContainer.Parent != null)
                page.ContentContainer.Parent.Controls.Remove(page.ContentContainer);
        }
    }

    /// <summary>The strip at the top with one header per page.</summary>
    public class TabFormControl : FlowLayoutPanel
    {
        private TabFormPage selectedPage;

        public event OuterFormCreatingEventHandler OuterFormCreating;

        public TabFormPageCollection Pages { get; }

        public TabFormControl()
        {
            Pages = new TabFormPageCollection(this);
            Dock = DockStyle.Top;
            Height = 32;
            BackColor = SystemColors.ControlDark;
        }

        public TabFormPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                foreach (TabFormPage page in Pages)
                {
                    page.BackColor = page == value ? SystemColors.Window : SystemColors.Control;
                    if (page.ContentContainer != null)
                        page.ContentContainer.Visible = page == value;
                }
                if (value != null && value.ContentContainer != null)
                    value.ContentContainer.BringToFront();
            }
        }

        internal void SayfaBasligi_Click(object sender, EventArgs e)
        {
            SelectedPage = (TabFormPage)sender;
            OnClick(e);
        }

        internal void SayfayiAyir(TabFormPage page)
        {
            OuterFormCreatingEventArgs e = new OuterFormCreatingEventArgs();
            OuterFormCreating?.Invoke(this, e);
            // With no handler setting a form, this stub leaves the page in place; DevExpress then
            // creates the outer form itself.
            if (e.Form == null)
                return;
            Pages.Remove(page);
            if (Pages.Count > 0 && selectedPage == page)
                SelectedPage = Pages[0];
            e.Form.Controls.Add(page.ContentContainer);
            e.Form.TabFormControl.Pages.Add(page);
            e.Form.TabFormControl.SelectedPage = page;
            e.Form.Show();
        }
    }
}
