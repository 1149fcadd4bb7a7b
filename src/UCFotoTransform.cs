using System;
using System.Windows.Forms;

namespace Kinoposter
{
    /// <summary>
    /// Reiter "Foto anpassen": das auf dem Poster angeklickte Foto drehen, zoomen oder löschen
    /// </summary>
    public partial class UCFotoTransform : UserControl
    {
        private PosterFoto mEditPosterFoto;
        // während die Werte des Fotos in die Bedienelemente geladen werden, nichts zurückschreiben
        private bool mLaden;

        public UCFotoTransform()
        {
            InitializeComponent();
        }

        public event EventHandler FotoGeloescht;

        /// <summary>
        /// Das bearbeitete Foto; null erlaubt, dann tun die Bedienelemente nichts
        /// </summary>
        public PosterFoto EditPosterFoto
        {
            get { return mEditPosterFoto; }
            set
            {
                mEditPosterFoto = value;
                if (mEditPosterFoto == null) return;
                mLaden = true;
                nudWinkel.Value = mEditPosterFoto.WinkelDifferenz;
                nudZoom.Value = (decimal)(mEditPosterFoto.ScaleFaktor * 100f);
                mLaden = false;
            }
        }

        private void Werte_ValueChanged(object sender, EventArgs e)
        {
            if (mLaden || mEditPosterFoto == null) return;
            mEditPosterFoto.WinkelDifferenz = (int)nudWinkel.Value;
            // auch nach dem Drehen neu skalieren, damit der Ausschnitt im Foto bleibt
            mEditPosterFoto.ScaleFaktor = (float)nudZoom.Value / 100f;
        }

        private void btnFotoLoeschen_Click(object sender, EventArgs e)
        {
            if (mEditPosterFoto == null) return;
            mEditPosterFoto.FotoBitmap = null;
            if (FotoGeloescht != null) FotoGeloescht(this, new EventArgs());
        }

        private void HelpIsRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 der Bedienelemente an das eigene HelpRequested weitergeben
            OnHelpRequested(hlpevent);
        }
    }
}
