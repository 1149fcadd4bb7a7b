/*
 * Edits one poster text element and writes each change straight into it. Assigning EditPosterText
 * fills the text box, font list, size spinner, style boxes and colour picker from the element
 * while mLaden is set, so the change handlers skip writing back during that load. After that, each
 * handler copies its control's value into the element. The two fit buttons compute a new font size
 * from how far the text may extend and set it through the size spinner, which in turn writes it to
 * the element. F1 on the child controls is passed on as this control's own help request.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kinoposter.Properties;

namespace Kinoposter
{
    /// <summary>
    /// Editor eines Textelements (Reiter Texte und Klappe); jede Änderung geht sofort an das Element
    /// </summary>
    public partial class UCPostertext : UserControl
    {
        /// <summary>
        /// The element every handler writes into; EditPosterText must be assigned before the user
        /// touches a control, since the handlers use it without a null check.
        /// </summary>
        private PosterText mEditPosterText;
        // während die Werte des Elements in die Bedienelemente geladen werden, nichts zurückschreiben
        private bool mLaden;

        public UCPostertext()
        {
            InitializeComponent();
            btnFitHorizontal.Image = Resources.TextFitHorizontal;
            btnFitVertikal.Image = Resources.TextFitVertikal;
            cbxFont.LoadFonts();
        }

        public PosterText EditPosterText
        {
            get { return mEditPosterText; }
            set
            {
                mEditPosterText = value;
                // Raised before any control is filled: setting Text, Value and Checked below fires
                // the change handlers, and this flag makes them return so that loading alone
                // writes nothing into the element.
                mLaden = true;
                txtText.Text = mEditPosterText.Text;
                cbxFont.Text = mEditPosterText.Fontname;
                nudSchriftgrad.Value = mEditPosterText.Schriftgrad;
                // Each box shows one bit of the style flags; for example Bold | Underline ticks
                // Fett and Unterstrichen and leaves Kursiv clear.
                cbxFett.Checked = (mEditPosterText.FontStil & FontStyle.Bold) != 0;
                cbxKursiv.Checked = (mEditPosterText.FontStil & FontStyle.Italic) != 0;
                cbxUnterstrichen.Checked = (mEditPosterText.FontStil & FontStyle.Underline) != 0;
                ucSchriftfarbe.Farbe = mEditPosterText.Farbe;
                // Without a gradient, the picker's from and to colours stay as they were before;
                // only Farbe and the gradient flag come from the element.
                if (mEditPosterText.Farbverlauf)
                {
                    ucSchriftfarbe.FarbeVon = mEditPosterText.FarbeVon;
                    ucSchriftfarbe.FarbeNach = mEditPosterText.FarbeNach;
                }
                ucSchriftfarbe.Farbverlauf = mEditPosterText.Farbverlauf;
                mLaden = false;
            }
        }

        private void txtText_TextChanged(object sender, EventArgs e)
        {
            if (mLaden) return;
            mEditPosterText.Text = txtText.Text;
        }

        private void cbxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLaden) return;
            mEditPosterText.Fontname = cbxFont.Text;
        }

        private void nudSchriftgrad_ValueChanged(object sender, EventArgs e)
        {
            if (mLaden) return;
            mEditPosterText.Schriftgrad = (int)nudSchriftgrad.Value;
        }

        private void FontStil_Click(object sender, EventArgs e)
        {
            // Rebuilds the whole style from all three boxes instead of toggling one bit, so
            // whichever box was clicked, the element ends up with exactly the ticked styles.
            FontStyle fontStil = FontStyle.Regular;
            if (cbxFett.Checked) fontStil |= FontStyle.Bold;
            if (cbxKursiv.Checked) fontStil |= FontStyle.Italic;
            if (cbxUnterstrichen.Checked) fontStil |= FontStyle.Underline;
            mEditPosterText.FontStil = fontStil;
        }

        private void ucSchriftfarbe_Changed(object sender, EventArgs e)
        {
            // All four colour values are copied on any change of the picker, whichever of them
            // actually changed.
            mEditPosterText.Farbe = ucSchriftfarbe.Farbe;
            mEditPosterText.FarbeVon = ucSchriftfarbe.FarbeVon;
            mEditPosterText.FarbeNach = ucSchriftfarbe.FarbeNach;
            mEditPosterText.Farbverlauf = ucSchriftfarbe.Farbverlauf;
        }

        /// <summary>
        /// Schriftgrad so wählen, dass der Text von seiner TextLocation bis zum rechten bzw. unteren
        /// Rand des Bereichs reicht; die Textgröße wächst mit dem Schriftgrad
        /// </summary>
        private void TextEinpassen(bool horizontal)
        {
            // The text is measured at its current font size; the new size is scaled linearly from
            // this, as the summary assumes.
            Size textSize = mEditPosterText.GetTextSize(mEditPosterText.Text);
            Rectangle bereich = mEditPosterText.ClippingOuterRectangle;
            // TextLocation is passed through Postertemplate.ScaleToAusgabePoint before it is
            // compared with the region's edges below.
            Point start = Postertemplate.ScaleToAusgabePoint(mEditPosterText.TextLocation);
            // Guards the division in the next line; an empty measurement leaves the font size
            // unchanged.
            if (textSize.Width == 0 || textSize.Height == 0) return;
            // Ratio of the room left to the current extent; for example a region right edge of
            // 1000, start X of 600 and text width 200 give 400 / 200 = 2.
            float faktor = horizontal ? (float)(bereich.Right - start.X) / textSize.Width : (float)(bereich.Bottom - start.Y) / textSize.Height;
            // Scaling truncates toward zero: size 40 at factor 2 gives 80, and at factor 1.49
            // gives 59 (59.6 cut off). A start beyond the edge gives a negative factor and size.
            int schriftgrad = (int)(mEditPosterText.Schriftgrad * faktor);
            // Clamped to the spinner's range, so a negative or oversized result becomes Minimum or
            // Maximum. Setting Value raises ValueChanged when the value differs, and that handler
            // stores the size in the element.
            nudSchriftgrad.Value = Math.Max(nudSchriftgrad.Minimum, Math.Min(nudSchriftgrad.Maximum, schriftgrad));
        }

        private void btnFitHorizontal_Click(object sender, EventArgs e)
        {
            TextEinpassen(true);
        }

        private void btnFitVertikal_Click(object sender, EventArgs e)
        {
            TextEinpassen(false);
        }

        private void HelpIsRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 der Bedienelemente an das eigene HelpRequested weitergeben
            OnHelpRequested(hlpevent);
        }
    }
}
