// Stand-in for DevExpress.XtraBars.Ribbon (DevExpress is served by no registry here): a form with a ribbon that
// docks at the top and shows the item links of its pages' groups as plain buttons.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonControl : FlowLayoutPanel, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            ExpandCollapseItem = new BarButtonItem();
            Items = new List<BarItem>();
            Pages = new List<RibbonPage>();
            RepositoryItems = new List<RepositoryItem>();
        }

        public BarItem ExpandCollapseItem { get; private set; }

        public List<BarItem> Items { get; private set; }

        public int MaxItemId { get; set; }

        public List<RibbonPage> Pages { get; private set; }

        public List<RepositoryItem> RepositoryItems { get; private set; }

        public void BeginInit() { }

        /// <summary>
        /// Unlike DevExpress's tabbed ribbon, this stub's EndInit replaces its controls with one
        /// button per item link of every page's groups. Enabled is copied once, so later changes to
        /// an item's Enabled or Caption don't reach its button.
        /// </summary>
        public void EndInit()
        {
            Controls.Clear();
            foreach (RibbonPage page in Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    foreach (BarItem item in group.ItemLinks)
                    {
                        Button button = new Button();
                        button.Name = item.Name;
                        button.Text = item.Caption;
                        button.Image = item.ImageOptions.LargeImage ?? item.ImageOptions.Image;
                        button.TextImageRelation = TextImageRelation.ImageAboveText;
                        button.AutoSize = true;
                        button.Enabled = item.Enabled;
                        button.Click += (sender, e) => item.PerformClick();
                        Controls.Add(button);
                    }
                }
            }
        }
    }

    public class RibbonPage
    {
        public RibbonPage()
        {
            Groups = new List<RibbonPageGroup>();
        }

        public List<RibbonPageGroup> Groups { get; private set; }

        public string Name { get; set; }

        public string Text { get; set; }
    }

    public class RibbonPageGroup
    {
        public RibbonPageGroup()
        {
            ItemLinks = new List<BarItem>();
        }

        public List<BarItem> ItemLinks { get; private set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public bool AllowTextClipping { get; set; }
    }
}
