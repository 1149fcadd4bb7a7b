/*
 * Edits a background made of a start and end colour, a gradient switch, and an optional image with
 * a transparency slider running from 0 to 100 and starting at 100. The colours live only in the
 * two panels' BackColor and the image only in pbxBild, so the properties read and write those
 * controls directly. Each user edit raises Changed; of the setters, only BildTransparenz does so,
 * through the slider's ValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Kinoposter
{
    public partial class UCHintergrund : UserControl
    {
        public UCHintergrund()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The group box text is padded with one space on each side, which Trim removes again;
        /// "Film" is shown as " Film ".
        /// </summary>
        public string Titel
        {
            get { return gpbFarbwaehler.Text.Trim(); }
            set { gpbFarbwaehler.Text = " "+value+" "; }
        }

        public bool Farbverlauf
        {
            get { return cbxFarbverlauf.Checked; }
            set { cbxFarbverlauf.Checked = value; }
        }

        /// <summary>
        /// Reads the start colour but writes both panels, giving one flat colour.
        /// </summary>
        public Color Farbe
        {
            get { return pnlFarbeVon.BackColor; }
            set
            {
                pnlFarbeVon.BackColor = value;
                pnlFarbeNach.BackColor = value;
            }
        }

        public Color FarbeVon
        {
            get { return pnlFarbeVon.BackColor; }
            set { pnlFarbeVon.BackColor = value; }
        }

        public Color FarbeNach
        {
            get { return pnlFarbeNach.BackColor; }
            set { pnlFarbeNach.BackColor = value; }
        }

        /// <summary>
        /// Setting an image resets both colours to silver and turns the gradient off, while
        /// clearing it leaves the colours; the delete button is enabled only while an image is
        /// shown.
        /// </summary>
        public Bitmap Bild
        {
            get { return pbxBild.Image as Bitmap; }
            set
            {
                pbxBild.Image = value;
                btnBildLoeschen.Enabled = (pbxBild.Image != null);
                if (value != null)
                {
                    Farbe = Color.Silver;
                    Farbverlauf = false;
                }
            }
        }

        /// <summary>
        /// Valid values are 0 to 100, the slider's range; TrackBar throws for values outside it.
        /// </summary>
        public int BildTransparenz
        {
            get { return trbTransparenz.Value; }
            set { trbTransparenz.Value = value; }
        }

        private void pnlFarbe_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                (sender as Panel).BackColor = colorDialog.Color;
                // Choosing an end colour implies a gradient, so the checkbox is ticked.
                if (sender == pnlFarbeNach)
                {
                    cbxFarbverlauf.Checked = true;
                }
                if (Changed != null) Changed(this, new EventArgs());
            }
        }

        private void btnFarbenTauschen_Click(object sender, EventArgs e)
        {
            Color tempcolor = pnlFarbeVon.BackColor;
            pnlFarbeVon.BackColor = pnlFarbeNach.BackColor;
            pnlFarbeNach.BackColor = tempcolor;
            if (Changed != null) Changed(this, new EventArgs());
        }

        private void cbxFarbverlauf_Click(object sender, EventArgs e)
        {
            if (Changed != null) Changed(this, new EventArgs());
        }

        private void HelpIsRequested(object sender, HelpEventArgs hlpevent)
        {
            // Passes help requests from the group box on to this control's own HelpRequested.
            OnHelpRequested(hlpevent);
        }

        private void btnBildWaehlen_Click(object sender, EventArgs e)
        {
            if (ofdBild.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A load failure, or an exception from a Changed handler, ends in the message
                    // below.
                    Bild = new Bitmap(ofdBild.FileName);
                    if (Changed != null) Changed(this, new EventArgs());
                }
                catch
                {
                    MessageBox.Show("Bild konnte nicht geladen werden!");
                }
            }
        }

        private void btnBildLoeschen_Click(object sender, EventArgs e)
        {
            Bild = null;
            if (Changed != null) Changed(this, new EventArgs());
        }

        private void pbxBild_Click(object sender, EventArgs e)
        {
            btnBildWaehlen.PerformClick();
        }

        public event EventHandler Changed;

        private void UCHintergrund_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Bitmap) ||
                e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else e.Effect = DragDropEffects.None;
        }

        private void UCHintergrund_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is tried; bitmap data passes DragEnter but is not loaded
            // here.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                try
                {
                    Bild = new Bitmap(files[0]);
                    if (Changed != null) Changed(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// This also fires when BildTransparenz is set from code.
        /// </summary>
        private void trbTransparenz_ValueChanged(object sender, EventArgs e)
        {
            if (Changed != null) Changed(this, new EventArgs());
        }
    }
}
