/*
 * Lets the user pick one photo from a file dialog (button, click or double-click on the picture)
 * or by dropping a file, and shows a scaled preview under a title label. Each file path goes
 * through mDateiname and LadeFotoFromFile, which rebuilds the preview and raises FotoSelected.
 * Setting FotoBitmap directly only rebuilds the preview and raises no event. The full bitmap stays
 * in mFotoBitmap, while mPreviewBitmap is a separate, smaller copy that this control creates and
 * disposes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kinoposter
{
    public partial class UCFotoAuswahl : UserControl
    {
        private Bitmap mFotoBitmap;
        private Bitmap mPreviewBitmap;
        private string mTitel;
        private string mDateiname;

        public UCFotoAuswahl()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Description("Bezeichnung des Fotos")]
        public string Titel
        {
            get { return mTitel; }
            set
            {
                mTitel = value;
                lblTitel.Text = mTitel;
            }
        }

        /// <summary>
        /// Setting null clears the preview; this path never raises FotoSelected.
        /// </summary>
        public Bitmap FotoBitmap
        {
            get { return mFotoBitmap; }
            set
            {
                mFotoBitmap = value;
                ErzeugePreviewBitmap();
                pbxFoto.Image = mPreviewBitmap;
            }
        }

        /// <summary>
        /// Setting loads the file at once; if loading fails, the error box appears and the previous
        /// bitmap and preview stay shown.
        /// </summary>
        public string Dateiname
        {
            get { return mDateiname; }
            set
            {
                mDateiname = value;
                LadeFotoFromFile();
            }
        }

        public void Auswaehlen()
        {
            btnDurchsuchen.PerformClick();
        }

        /// <summary>
        /// Clearing the name already empties the bitmap and raises FotoSelected; the second
        /// assignment then builds an empty preview again.
        /// </summary>
        public void Loeschen()
        {
            Dateiname = null;
            FotoBitmap = null;
        }

        /// <summary>
        /// Fits the photo into the box's client area while keeping its aspect ratio. Example: with
        /// a 130×100 client area and a 400×200 photo, the box aspect 1.3 is below the photo aspect
        /// 2.0, so the width becomes 130 and the height 130/400*200 = 65.
        /// </summary>
        private void ErzeugePreviewBitmap()
        {
            // the earlier preview is taken from the box and disposed; the callers show the new one
            pbxFoto.Image = null;
            mPreviewBitmap?.Dispose();
            if (mFotoBitmap == null)
            {
                mPreviewBitmap = null;
                return;
            }
            // When the box is relatively wider than the photo, the height is the limit; otherwise
            // the width is.
            double pbxAspect = (double)pbxFoto.ClientSize.Width / pbxFoto.ClientSize.Height;
            double fotoAspect = (double)mFotoBitmap.Width / mFotoBitmap.Height;
            int newWidth, newHeight;
            if (pbxAspect > fotoAspect)
            {
                newHeight = pbxFoto.ClientSize.Height;
                newWidth = (int)((double)newHeight / mFotoBitmap.Height * mFotoBitmap.Width);
            }
            else
            {
                newWidth = pbxFoto.ClientSize.Width;
                newHeight = (int)((double)newWidth / mFotoBitmap.Width * mFotoBitmap.Height);
            }
            // The preview is exactly the fitted size, and the box's CenterImage mode centres it.
            mPreviewBitmap = new Bitmap(newWidth, newHeight);
            Graphics g = Graphics.FromImage(mPreviewBitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(mFotoBitmap,
                        new Rectangle(0, 0, mPreviewBitmap.Width, mPreviewBitmap.Height),
                        new Rectangle(0, 0, mFotoBitmap.Width, mFotoBitmap.Height),
                        GraphicsUnit.Pixel);
            g.Dispose();
        }

        /// <summary>
        /// A null name clears the photo; a file that cannot be opened as a bitmap shows an error
        /// and returns before the preview and event.
        /// </summary>
        private void LadeFotoFromFile()
        {
            if (mDateiname != null)
            {
                try
                {
                    mFotoBitmap = new Bitmap(mDateiname);
                }
                catch
                {
                    MessageBox.Show("Datei hat kein gültiges Bildformat.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else mFotoBitmap = null;
            ErzeugePreviewBitmap();
            pbxFoto.Image = mPreviewBitmap;
            // Raised after a successful load and also after clearing.
            if (FotoSelected != null) FotoSelected(this, new EventArgs());
        }

        private void btnDurchsuchen_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the name, photo and preview unchanged.
            if (openFileDialogFotoauswahl.ShowDialog() == DialogResult.OK)
            {
                mDateiname = openFileDialogFotoauswahl.FileName;
                LadeFotoFromFile();
            }
        }

        [System.ComponentModel.Description("Das ausgelöste Ereignis, wenn ein Foto über den Filedialog ausgewählt wurde")]
        public event EventHandler FotoSelected;

        private void pbxFoto_DoubleClick(object sender, EventArgs e)
        {
            btnDurchsuchen.PerformClick();
        }

        private void UCFotoAuswahl_DragEnter(object sender, DragEventArgs e)
        {
            // Bitmap data is accepted for the cursor, but the drop handler loads only files.
            if (e.Data.GetDataPresent(DataFormats.Bitmap) ||
                e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else e.Effect = DragDropEffects.None;
        }

        private void UCFotoAuswahl_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                // Only the first dropped file is loaded.
                if (files.Length == 0) return;
                mDateiname = files[0];
                LadeFotoFromFile();
            }
            Invalidate();
        }
    }
}
