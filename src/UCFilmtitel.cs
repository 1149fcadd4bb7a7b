/*
 * Shows a fixed set of film titles as a large-icon list and reports which one the user picks.
 * LoadFilmtitel reads an XML resource and, for each child node, adds one preview image and one
 * list item whose Tag holds the node's numeric ID. FilmtitelID reads or sets the selection through
 * that Tag. Changed fires when an item becomes selected, so LoadFilmtitel must run before any
 * selection can exist.
 */
using System;
using System.Windows.Forms;
using Kinoposter.Properties;
using System.Drawing;
using System.Xml;

namespace Kinoposter
{
    public partial class UCFilmtitel : UserControl
    {
        public UCFilmtitel()
        {
            InitializeComponent();
        }

        public void LoadFilmtitel()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(Resources.Filmtitelsammlung);
            int item = 0;
            foreach (XmlNode xmldataNode in xmldoc.DocumentElement.ChildNodes)
            {
                int id = int.Parse(xmldataNode.Attributes["ID"].Value);
                string name = xmldataNode.Attributes["Name"].Value;
                imlFilmtitel.Images.Add((Bitmap)Resources.ResourceManager.GetObject(string.Format("DerFilm{0}_pvw", id)));
                // The image index is the running counter, which matches the image just added at
                // the same position; for example, the third node uses image 2.
                lvwFilmtitel.Items.Add(id.ToString(), item).Tag = id;
                item++;
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected or when the Tag is not an int; with MultiSelect off,
        /// at most one item is selected.
        /// </summary>
        public int FilmtitelID
        {
            get
            {
                if (lvwFilmtitel.SelectedItems.Count > 0)
                {
                    try { return (int)lvwFilmtitel.SelectedItems[0].Tag; }
                    catch { return 0; }
                }
                return 0;
            }
            set
            {
                // Selects only items whose Tag equals value and clears all others, so an unknown
                // ID leaves nothing selected.
                foreach (ListViewItem lvi in lvwFilmtitel.Items)
                    if ((int)lvi.Tag == value) lvi.Selected = true;
                    else lvi.Selected = false;
            }
        }

        private void lvwFilmtitel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving the selection also raises the event for the deselection; this return keeps
            // Changed limited to a new selection.
            if (lvwFilmtitel.SelectedItems.Count == 0) return;
            if (Changed != null) Changed(this, new EventArgs());
        }

        public event EventHandler Changed;
    }
}
