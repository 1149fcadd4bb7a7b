/*
 * Drives the main window's photo features and checks both the photo selectors' file names and the
 * pixels drawn into each PosterFoto's area of the poster bitmap. The tests reach private handlers,
 * fields and protected mouse methods by reflection through Hilfsmittel. Each test starts a fresh
 * window with Starte, writes solid-colour or two-colour PNG files with Foto, and disposes the
 * window when its using block ends. Most colour checks count matching pixels over an area and
 * require only a share of it, so smoothed or scaled edges do not fail a test.
 */
using System.Drawing;
using System.Windows.Forms;
using Kinoposter;
using Xunit;
using static Kinoposter.Tests.Hilfsmittel;

namespace Kinoposter.Tests
{
    public class FotoTests
    {
        /// <summary>
        /// Wide margins so that scaled or smoothed pixels of Color.Blue (0, 0, 255) still pass,
        /// while a green or sepia pixel does not.
        /// </summary>
        static bool IstBlau(Color c)
        {
            return c.B > 200 && c.R < 60 && c.G < 60;
        }

        /// <summary>
        /// Matches Color.Lime (0, 255, 0) after scaling; the G bound of 100 sits lower than the
        /// blue bound so that slightly darkened greens still count.
        /// </summary>
        static bool IstGruen(Color c)
        {
            return c.G > 100 && c.R < 60 && c.B < 60;
        }

        [Fact]
        public void KlickAufLeerenFotobereich_OeffnetDieFotoauswahlUndZeichnetDasFoto()
        {
            // One colour fills both halves, so the whole 400 by 300 photo is blue and any crop of
            // it is blue.
            string foto = Foto(Color.Blue);
            using (frmMain form = Starte())
            {
                // Puts the tab control on a known index before the click, so the assertion below
                // shows which tab the click selects.
                Feld<TabControl>(form, "tbcPosterdesign").SelectedIndex = 2;
                PosterFoto nostalgie = Element<PosterFoto>(form, PosterElementArt.Nostalgiefoto);
                // Must be armed before the click: the file dialog is modal, so the click blocks
                // until the timer fires, types the path and presses Open.
                BeantworteDatei(Feld<OpenFileDialog>(Auswahl(form, "fawNostalgiefoto"), "openFileDialogFotoauswahl"), foto);
                // Mitte turns the centre of the element's bitmap rectangle into panel coordinates,
                // the coordinates the panel's mouse method receives.
                Maus(form.Controls["pnlPoster"], "OnMouseClick", Mitte(form, nostalgie));

                Assert.Equal("tbpFotos", Feld<TabControl>(form, "tbcPosterdesign").SelectedTab.Name);
                Assert.Equal(foto, Auswahl(form, "fawNostalgiefoto").Dateiname);
                Rectangle bereich = nostalgie.ClippingOuterRectangle;
                // More than three quarters of the area must be blue; for a 200 by 100 area that
                // means more than 15000 of its 20000 pixels.
                Assert.True(Zaehle(nostalgie.PosterBitmap, bereich, IstBlau) > bereich.Width * bereich.Height * 3 / 4);
            }
        }

        [Fact]
        public void FotoAufAuswahlGezogen_WirdInSeinenBereichGezeichnet()
        {
            string foto = Foto(Color.Blue);
            using (frmMain form = Starte())
            {
                UCFotoAuswahl auswahl = Auswahl(form, "fawFilmfoto7");
                // FileDrop data carries a string array of paths; here it holds one path.
                DataObject daten = new DataObject(DataFormats.FileDrop, new[] { foto });
                // Calls the private DragDrop handler directly with auswahl as sender; the three
                // zeros are key state and the x and y of the drop.
                Klick(auswahl, "UCFotoAuswahl_DragDrop", auswahl, new DragEventArgs(daten, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

                PosterFoto film7 = Element<PosterFoto>(form, PosterElementArt.Filmfoto, 7);
                Assert.Equal(foto, auswahl.Dateiname);
                Rectangle bereich = film7.ClippingOuterRectangle;
                // Asks only for more than half of the area, a looser bound than the click test
                // uses.
                Assert.True(Zaehle(film7.PosterBitmap, bereich, IstBlau) > bereich.Width * bereich.Height / 2);
                // the neighbours stay empty
                Assert.Null(Element<PosterFoto>(form, PosterElementArt.Filmfoto, 6).FotoBitmap);
            }
        }

        [Fact]
        public void FotoAnpassen_DrehtZoomtUndVerschiebtDenAusschnitt()
        {
            using (frmMain form = Starte())
            {
                // A 600 by 300 photo whose left half (x 0 to 299) is blue and right half (x 300 to
                // 599) green; setting Dateiname directly skips the file dialog.
                Auswahl(form, "fawFilmfoto1").Dateiname = Foto(Color.Blue, Color.Lime, 600, 300);
                PosterFoto film1 = Element<PosterFoto>(form, PosterElementArt.Filmfoto, 1);
                Control panel = form.Controls["pnlPoster"];
                // Clicking a filled photo is expected to open the adjust tab with film1 as the
                // photo being edited.
                Maus(panel, "OnMouseClick", Mitte(form, film1));
                UCFotoTransform transform = Feld<UCFotoTransform>(form, "ucFotoTransform");
                Assert.Equal("tbpFotoAnpassung", Feld<TabControl>(form, "tbcPosterdesign").SelectedTab.Name);
                Assert.Same(film1, transform.EditPosterFoto);

                Rectangle bereich = film1.ClippingOuterRectangle;
                // Samples every second pixel of the area into one string, so a redraw that changes
                // the crop shows up as a different string.
                string vorher = Pixel(film1.PosterBitmap, bereich);
                // Setting Value raises ValueChanged at once, so WinkelDifferenz can be checked on
                // the next line without any message loop.
                Feld<NumericUpDown>(transform, "nudWinkel").Value = 30;
                Assert.Equal(30, film1.WinkelDifferenz);
                string gedreht = Pixel(film1.PosterBitmap, bereich);
                Assert.NotEqual(vorher, gedreht);

                // Turns the angle back to 0 so the zoom and drag checks work on an unrotated crop.
                Feld<NumericUpDown>(transform, "nudWinkel").Value = 0;
                Feld<NumericUpDown>(transform, "nudZoom").Value = 300;
                // The zoom field works in percent: 300 gives a ScaleFaktor of 300 / 100 = 3.
                Assert.Equal(3f, film1.ScaleFaktor);
                // zoomed into the left, blue part of the crop
                Assert.True(Zaehle(film1.PosterBitmap, bereich, IstBlau) > bereich.Width * bereich.Height * 3 / 4);

                // dragging to the left moves the crop to the right, into the green half
                Point start = Mitte(form, film1);
                // Down, move and up must come in this order for the panel to treat them as one
                // drag of 60 panel pixels to the left.
                Maus(panel, "OnMouseDown", start);
                Maus(panel, "OnMouseMove", new Point(start.X - 60, start.Y));
                Maus(panel, "OnMouseUp", new Point(start.X - 60, start.Y));
                // The green half starts at x 300 of the 600-wide photo, so an X beyond 300 puts
                // the crop's origin inside the green half.
                Assert.True(film1.FotoAusgabeLocation.X > 300);
                Assert.True(Zaehle(film1.PosterBitmap, bereich, IstGruen) > bereich.Width * bereich.Height * 3 / 4);
            }
        }

        [Fact]
        public void FotosAufDemPosterGetauscht_TauschenAuchDieAuswahl()
        {
            string blau = Foto(Color.Blue);
            string gruen = Foto(Color.Lime);
            using (frmMain form = Starte())
            {
                Auswahl(form, "fawFilmfoto1").Dateiname = blau;
                Auswahl(form, "fawFilmfoto2").Dateiname = gruen;
                PosterFoto film1 = Element<PosterFoto>(form, PosterElementArt.Filmfoto, 1);
                PosterFoto film2 = Element<PosterFoto>(form, PosterElementArt.Filmfoto, 2);
                Control panel = form.Controls["pnlPoster"];

                // Pressing on film1 and releasing on film2 is expected to swap the two photos,
                // both on the poster and in the selectors.
                Maus(panel, "OnMouseDown", Mitte(form, film1));
                Maus(panel, "OnMouseMove", Mitte(form, film2));
                Maus(panel, "OnMouseUp", Mitte(form, film2));

                Assert.Equal(gruen, Auswahl(form, "fawFilmfoto1").Dateiname);
                Assert.Equal(blau, Auswahl(form, "fawFilmfoto2").Dateiname);
                // A single pixel 3 inside the lower left corner is enough to tell blue from green;
                // Bottom is exclusive, so Bottom - 3 lies inside the area.
                Assert.True(IstGruen(film1.PosterBitmap.GetPixel(film1.ClippingOuterRectangle.Left + 3, film1.ClippingOuterRectangle.Bottom - 3)));
                Assert.True(IstBlau(film2.PosterBitmap.GetPixel(film2.ClippingOuterRectangle.Left + 3, film2.ClippingOuterRectangle.Bottom - 3)));
            }
        }

        [Fact]
        public void FotoLoeschen_UeberKnopfUndKontextmenue_LeertPosterUndAuswahl()
        {
            string foto = Foto(Color.Blue);
            using (frmMain form = Starte())
            {
                Auswahl(form, "fawFilmfoto4").Dateiname = foto;
                Auswahl(form, "fawTitelfoto").Dateiname = foto;
                PosterFoto film4 = Element<PosterFoto>(form, PosterElementArt.Filmfoto, 4);
                PosterFoto titel = Element<PosterFoto>(form, PosterElementArt.Titelfoto);
                Control panel = form.Controls["pnlPoster"];

                // "Foto löschen" on the tab Foto anpassen
                Maus(panel, "OnMouseClick", Mitte(form, film4));
                Feld<Button>(Feld<UCFotoTransform>(form, "ucFotoTransform"), "btnFotoLoeschen").PerformClick();
                Assert.Null(film4.FotoBitmap);
                Assert.Null(Auswahl(form, "fawFilmfoto4").Dateiname);
                Rectangle bereich = film4.ClippingOuterRectangle;
                // No blue pixel may remain, so the area must have been drawn again without the
                // photo.
                Assert.Equal(0, Zaehle(film4.PosterBitmap, bereich, IstBlau));

                // right click on the title photo: the context menu opens only over a photo
                Maus(panel, "OnMouseClick", Mitte(form, titel), MouseButtons.Right);
                // The two Opening calls below differ only in the screen cursor position, so
                // whether the menu opens depends on what lies under the cursor.
                Cursor.Position = panel.PointToScreen(Mitte(form, titel));
                // Cancel starts false; over a photo the handler is expected to leave it false.
                System.ComponentModel.CancelEventArgs oeffnen = new System.ComponentModel.CancelEventArgs();
                Klick(form, "cmsPoster_Opening", null, oeffnen);
                Assert.False(oeffnen.Cancel);
                Feld<ToolStripMenuItem>(form, "mniFotoLoeschen").PerformClick();
                Assert.Null(titel.FotoBitmap);
                Assert.Null(Auswahl(form, "fawTitelfoto").Dateiname);

                // film4 was emptied above, so here the cursor is over an empty photo area and the
                // menu is expected to be cancelled.
                Cursor.Position = panel.PointToScreen(Mitte(form, film4));
                oeffnen = new System.ComponentModel.CancelEventArgs();
                Klick(form, "cmsPoster_Opening", null, oeffnen);
                Assert.True(oeffnen.Cancel);
            }
        }

        [Fact]
        public void NostalgiefotoChamois_FaerbtEinUndWiederAus()
        {
            using (frmMain form = Starte())
            {
                Auswahl(form, "fawNostalgiefoto").Dateiname = Foto(Color.Blue);
                PosterFoto nostalgie = Element<PosterFoto>(form, PosterElementArt.Nostalgiefoto);
                CheckBox chamois = Feld<CheckBox>(form, "cbxNostalgieChamois");
                Rectangle r = nostalgie.ClippingOuterRectangle;
                // A point 5 pixels inside the lower left corner of the nostalgia photo, sampled
                // before and after each switch.
                Point p = new Point(r.Left + 5, r.Bottom - 5);

                // Setting Checked does not raise Click, so each change is followed by an explicit
                // call of the Click handler.
                chamois.Checked = true;
                Klick(form, "cbxNostalgieChamois_Click");
                Color sepia = nostalgie.PosterBitmap.GetPixel(p.X, p.Y);
                // In a sepia tone red and green both exceed blue, the reverse of the blue photo.
                Assert.True(sepia.R > sepia.B && sepia.G > sepia.B);

                chamois.Checked = false;
                Klick(form, "cbxNostalgieChamois_Click");
                // Unticking is expected to restore the photo's original blue, not leave the tint
                // behind.
                Assert.True(IstBlau(nostalgie.PosterBitmap.GetPixel(p.X, p.Y)));
            }
        }
    }
}
