/*
 * xUnit tests of how the main form starts: with no argument, with a saved project file as
 * argument, and without a license. Each test builds a form through Starte and reads its controls
 * and poster elements. It then checks the rendered poster bitmap by counting matching pixels
 * inside one element's outer clipping rectangle, so the assertions test drawn output rather than
 * only property values. The project test saves from one form instance, disposes it, and opens the
 * saved file in a second one.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Kinoposter;
using Xunit;
using static Kinoposter.Tests.Hilfsmittel;

namespace Kinoposter.Tests
{
    public class StartTests
    {
        [Fact]
        public void OhneArgument_ZeigtLeeresPosterReiterUndFotoauswahl()
        {
            using (frmMain form = Starte())
            {
                Assert.Equal("Kinoposter", form.Text);
                TabControl reiter = Feld<TabControl>(form, "tbcPosterdesign");
                Assert.Equal(new[] { "Fotos", "Design", "Texte", "Klappe", "Foto anpassen" },
                             new[] { reiter.TabPages[0].Text, reiter.TabPages[1].Text, reiter.TabPages[2].Text, reiter.TabPages[3].Text, reiter.TabPages[4].Text });
                // The photo selection panel is expected to hold exactly 28 controls right after
                // start.
                Assert.Equal(28, Feld<FlowLayoutPanel>(form, "flpFotoauswahl").Controls.Count);

                PosterText objektname = Element<PosterText>(form, PosterElementArt.Objektname);
                Bitmap poster = objektname.PosterBitmap;
                Assert.Equal(new Size(945, 1417), poster.Size);
                // background silver, the start text in its area
                Assert.Equal(Color.Silver.ToArgb(), poster.GetPixel(900, 1000).ToArgb());
                // More than 20 dark pixels inside the Objektname area show that the start text was
                // actually rendered, not just stored.
                Assert.True(Zaehle(poster, objektname.ClippingOuterRectangle, IstDunkel) > 20);
            }
        }

        [Fact]
        public void MitProjektdatei_LaedtProjektUndZeigtNamenImTitel()
        {
            // The temporary project file is written by the first form, read by the second and
            // deleted only after both are disposed.
            string datei = TempDatei(".kpt");
            using (frmMain form = Starte())
            {
                Element<PosterText>(form, PosterElementArt.Objektname).Text = "Kino am See";
                // The save happens after the text change, so the file carries "Kino am See" for
                // the second form to show.
                Feld<ProjektManager>(form, "mProjektManager").Save(datei);
            }
            using (frmMain form = Starte(datei))
            {
                // The title carries only the file name, without its directory.
                Assert.Equal("Kinoposter - " + Path.GetFileName(datei), form.Text);
                PosterText objektname = Element<PosterText>(form, PosterElementArt.Objektname);
                Assert.Equal("Kino am See", objektname.Text);
                // the background editor took the project's background: still opaque silver
                Assert.Equal(Color.Silver.ToArgb(), Builder(form).Hintergrund.Farbe.ToArgb());
                Assert.Equal(Color.Silver.ToArgb(), objektname.PosterBitmap.GetPixel(900, 1000).ToArgb());
            }
            File.Delete(datei);
        }

        [Fact]
        public void OhneLizenz_TraegtJedesFotoDasRoteDemo()
        {
            // The test presumes an unlicensed run and fails outright if a license is present.
            Assert.False(Registrierung.IstLizensiert);
            using (frmMain form = Starte())
            {
                PosterTitelfoto titelfoto = Element<PosterTitelfoto>(form, PosterElementArt.Titelfoto);
                Auswahl(form, "fawTitelfoto").Dateiname = Foto(Color.Blue);
                Bitmap poster = titelfoto.PosterBitmap;
                Rectangle bereich = titelfoto.ClippingOuterRectangle;
                // More than half of the area's pixels being strongly blue shows that the chosen
                // photo fills the Titelfoto area.
                Assert.True(Zaehle(poster, bereich, c => c.B > 200 && c.R < 60) > bereich.Width * bereich.Height / 2);
                // More than 50 red pixels on top of the blue photo show the demo marking drawn
                // over it.
                Assert.True(Zaehle(poster, bereich, IstRot) > 50);
            }
        }
    }
}
