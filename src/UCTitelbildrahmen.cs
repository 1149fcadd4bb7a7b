/*
 * Lets the user pick a title-image frame from a list of preview images and, for colourable frames,
 * a colour or gradient, exposing both through properties. LoadRahmen fills the list from
 * RahmenList; each item's Tag holds "number/colourable", which selection handling and RahmenID
 * parse back. Both list selection changes and colour picker changes funnel into one handler that
 * raises Changed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Kinoposter
{
    public partial class UCTitelbildrahmen : UserControl
    {
        public event EventHandler Changed;

        public UCTitelbildrahmen()
        {
            InitializeComponent();
            // Colour edits reuse the selection handler, so they also raise Changed, but only while
            // a frame is selected.
            ucFarbwaehler.Changed += new EventHandler(lvwRahmen_SelectedIndexChanged);
        }

        public void LoadRahmen()
        {
            // i tracks the index of the image just added, so each item points to its own preview
            // in imlRahmen.
            int i = 0;
            foreach (Rahmen r in RahmenList.Instance.RahmenListe)
            {
                //Bilder laden
                imlRahmen.Images.Add(r.PreviewImage);
                //Item laden
                ListViewItem item = lvwRahmen.Items.Add(r.Nr.ToString(), i);
                // Tag format "Nr/Faerbbar", for example frame 3 that can be coloured gives
                // "3/True"; bool.ToString yields text that bool.Parse reads back.
                item.Tag = r.Nr.ToString() + "/" + r.Faerbbar.ToString();
                i++;
            }
        }

        private void lvwRahmen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes also fire while the old item is deselected and nothing is selected
            // yet; those calls do nothing.
            if (lvwRahmen.SelectedItems.Count == 0)
            {
                return;
            }

            string[] tagValues = lvwRahmen.SelectedItems[0].Tag.ToString().Split('/');
            // The colour picker is shown only for frames whose second tag part is "True".
            pnlFarbwaehler.Visible = bool.Parse(tagValues[1]);

            if (Changed != null)
            {
                Changed(this, new EventArgs());
            }
        }

        private void ucFarbwaehler_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.OnHelpRequested(hlpevent);
        }

        //Gibt die ID des aktuell ausgewählten Rahmens zurück
        //oder setzt den Rahmen anhand der ID
        public int RahmenID
        {
            get
            {
                // Returns 0 when nothing is selected or the first tag part is not an integer.
                if (lvwRahmen.SelectedItems.Count > 0)
                {
                    string[] tagValues = lvwRahmen.SelectedItems[0].Tag.ToString().Split('/');
                    int rahmenId;
                    try
                    {
                        rahmenId = int.Parse(tagValues[0]);
                    }
                    catch
                    {
                        rahmenId = 0;
                    }
                    return rahmenId;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Selects every item whose number equals value and deselects the rest, which
                // triggers the selection handler and Changed; with no match, nothing stays
                // selected.
                foreach (ListViewItem item in lvwRahmen.Items)
                {
                    string[] tagValues = item.Tag.ToString().Split('/');
                    if (int.Parse(tagValues[0]) == value)
                    {
                        item.Selected = true;
                    }
                    else
                    {
                        item.Selected = false;
                    }
                }
            }
        }

        public bool Farbverlauf
        {
            // The colour properties pass straight through to the embedded colour picker.
            get { return ucFarbwaehler.Farbverlauf; }
            set { ucFarbwaehler.Farbverlauf = value; }
        }

        public Color Farbe
        {
            get { return ucFarbwaehler.Farbe; }
            set
            {
                ucFarbwaehler.Farbe = value;
            }
        }

        public Color FarbeVon
        {
            get { return ucFarbwaehler.FarbeVon; }
            set { ucFarbwaehler.FarbeVon = value; }
        }

        public Color FarbeNach
        {
            get { return ucFarbwaehler.FarbeNach; }
            set { ucFarbwaehler.FarbeNach = value; }
        }
    }
}
