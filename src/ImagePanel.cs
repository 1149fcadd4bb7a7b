using System.ComponentModel;
using System.Windows.Forms;

namespace Kinoposter
{
    /// <summary>
    /// Panel der Posteranzeige. PosterBuilder zeichnet die Posterbitmap in seinem Paint-Handler;
    /// doppelt gepuffert, damit das Neuzeichnen beim Verschieben nicht flackert.
    /// </summary>
    public class ImagePanel : Panel
    {
        public ImagePanel(IContainer container)
        {
            container.Add(this);
            DoubleBuffered = true;
        }
    }
}
