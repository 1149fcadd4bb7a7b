/*
 * Checks design changes by reading pixels of the rendered poster at fixed points. The Ort
 * element's PosterBitmap is treated as the whole poster. Background tests cover a solid colour, a
 * gradient started by choosing the end colour, swapping its ends, a dropped JPEG, its transparency
 * and its removal, and the picker showing the poster's colour after start. Further tests colour
 * the band of the second title picture frame while the first stays uncoloured, and choose a film
 * title from the collection. Exact ARGB comparisons are used for solid fills and Aehnlich for
 * gradient corners and mixed colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kinoposter;
using Xunit;
using static Kinoposter.Tests.Hilfsmittel;

namespace Kinoposter.Tests
{
    public class DesignTests
    {
        // free spots of the poster: top left, middle right, bottom right
        static readonly Point ObenLinks = new Point(5, 5);
        /// <summary>
        /// A spot the tests treat as covered by no element, so its pixel shows the background
        /// alone.
        /// </summary>
        static readonly Point Frei = new Point(900, 1000);
        static readonly Point UntenRechts = new Point(940, 1410);

        [Fact]
        public void Hintergrund_FarbeVerlaufTauschenBildUndTransparenz()
        {
            using (frmMain form = Starte())
            {
                // Switches to the second tab before its controls are used.
                Feld<TabControl>(form, "tbcPosterdesign").SelectedIndex = 1;
                UCHintergrund waehler = Feld<UCHintergrund>(form, "ucFarbwaehlerHintergrund");
                Bitmap poster = Element<PosterText>(form, PosterElementArt.Ort).PosterBitmap;

                WaehleFarbe(waehler, "pnlFarbeVon", Color.Yellow);
                // A solid background is compared exactly, down to the ARGB value.
                Assert.Equal(Color.Yellow.ToArgb(), poster.GetPixel(Frei.X, Frei.Y).ToArgb());

                // the end colour turns the gradient on: from top left to bottom right
                WaehleFarbe(waehler, "pnlFarbeNach", Color.Blue);
                Assert.True(waehler.Farbverlauf);
                // Gradient corners are only close to the end colours, so Aehnlich is used instead
                // of an exact match.
                Assert.True(Aehnlich(Color.Yellow, poster.GetPixel(ObenLinks.X, ObenLinks.Y)));
                Assert.True(Aehnlich(Color.Blue, poster.GetPixel(UntenRechts.X, UntenRechts.Y)));

                Feld<Button>(waehler, "btnFarbenTauschen").PerformClick();
                Assert.True(Aehnlich(Color.Blue, poster.GetPixel(ObenLinks.X, ObenLinks.Y)));
                Assert.True(Aehnlich(Color.Yellow, poster.GetPixel(UntenRechts.X, UntenRechts.Y)));

                // a dropped picture covers the poster, resetting the colours to silver; a JPEG has
                // no alpha channel
                string bild = TempDatei(".jpg");
                // The helper's picture is saved again as a JPEG, so the dropped file has no alpha
                // channel.
                using (Bitmap png = new Bitmap(Foto(Color.Green)))
                {
                    png.Save(bild, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                DataObject daten = new DataObject(DataFormats.FileDrop, new[] { bild });
                // The drop handler is invoked directly with a file-drop data object holding the
                // one path.
                Klick(waehler, "UCHintergrund_DragDrop", waehler, new DragEventArgs(daten, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // The drop switches the gradient off, and the picture is then seen at the free
                // spot.
                Assert.False(Builder(form).Hintergrund.Farbverlauf);
                Assert.True(Aehnlich(Color.Green, poster.GetPixel(Frei.X, Frei.Y)));

                // half transparent: green over silver
                Feld<TrackBar>(waehler, "trbTransparenz").Value = 50;
                Color gemischt = poster.GetPixel(Frei.X, Frei.Y);
                // The expected colour averages green (0, 128, 0) and silver (192, 192, 192)
                // channel by channel: (0 + 192) / 2 = 96, (128 + 192) / 2 = 160, (0 + 192) / 2 =
                // 96.
                Assert.True(Aehnlich(Color.FromArgb(96, 160, 96), gemischt), gemischt.ToString());

                Feld<Button>(waehler, "btnBildLoeschen").PerformClick();
                Assert.Null(Builder(form).Hintergrund.Bild);
                // With the picture removed, the silver left from the drop shows again exactly.
                Assert.Equal(Color.Silver.ToArgb(), poster.GetPixel(Frei.X, Frei.Y).ToArgb());
            }
        }

        [Fact]
        public void Hintergrundwaehler_ZeigtNachDemStartDieFarbeDesPosters()
        {
            using (frmMain form = Starte())
            {
                UCHintergrund waehler = Feld<UCHintergrund>(form, "ucFarbwaehlerHintergrund");
                Bitmap poster = Element<PosterText>(form, PosterElementArt.Ort).PosterBitmap;
                Color farbe = Builder(form).Hintergrund.Farbe;
                Assert.Equal(Color.Silver.ToArgb(), farbe.ToArgb());
                // Both picker ends equal the poster colour, so turning on the gradient below
                // changes no pixel.
                Assert.Equal(farbe.ToArgb(), waehler.FarbeVon.ToArgb());
                Assert.Equal(farbe.ToArgb(), waehler.FarbeNach.ToArgb());

                // ticking the gradient keeps the poster silver
                Ereignis(Feld<CheckBox>(waehler, "cbxFarbverlauf"), "OnClick", EventArgs.Empty);
                Assert.True(Builder(form).Hintergrund.Farbverlauf);
                Assert.Equal(Color.Silver.ToArgb(), poster.GetPixel(Frei.X, Frei.Y).ToArgb());
            }
        }

        [Fact]
        public void Titelbildrahmen_FaerbbarerRahmenNimmtDieFarbeZwischenAussenUndInnen()
        {
            using (frmMain form = Starte())
            {
                Feld<TabControl>(form, "tbcPosterdesign").SelectedIndex = 1;
                UCTitelbildrahmen auswahl = Feld<UCTitelbildrahmen>(form, "ucTitelbildrahmen");
                PosterTitelbildRahmen rahmen = Element<PosterTitelbildRahmen>(form, PosterElementArt.TitelbildRahmen);
                // The frame collection holds exactly numbers 1 and 2, in that order.
                Assert.Equal(new[] { 1, 2 }, RahmenList.Instance.RahmenListe.ConvertAll(r => r.Nr));
                // the band between Aussen (150) and Innen (300) of frame 2, left of the opening
                Point band = Postertemplate.ScaleToAusgabePoint(new Point(970 - 700 + 220, 3000));
                Point mitte = Postertemplate.ScaleToAusgabePoint(new Point(970, 3000));

                auswahl.RahmenID = 2;
                Assert.Equal(2, rahmen.RahmenID);
                // The colour is chosen in the picker nested inside the frame selector and must
                // reach the frame element.
                WaehleFarbe(Feld<UCHintergrund>(auswahl, "ucFarbwaehler"), "pnlFarbeVon", Color.Red);
                Assert.Equal(Color.Red.ToArgb(), rahmen.Farbe.ToArgb());
                Assert.True(IstRot(rahmen.PosterBitmap.GetPixel(band.X, band.Y)));
                // the photo opening stays silver
                Assert.Equal(Color.Silver.ToArgb(), rahmen.PosterBitmap.GetPixel(mitte.X, mitte.Y).ToArgb());

                // frame 1 cannot be coloured
                auswahl.RahmenID = 1;
                Assert.Equal(1, rahmen.RahmenID);
                // After switching to frame 1, the same band point is plain silver.
                Assert.Equal(Color.Silver.ToArgb(), rahmen.PosterBitmap.GetPixel(band.X, band.Y).ToArgb());
            }
        }

        [Fact]
        public void Filmtitel_AusDerSammlungGewaehlt_WirdImBereichDerFilmGezeichnet()
        {
            using (frmMain form = Starte())
            {
                Feld<TabControl>(form, "tbcPosterdesign").SelectedIndex = 1;
                PosterFilmtitel filmtitel = Element<PosterFilmtitel>(form, PosterElementArt.DerFilm);
                Rectangle bereich = filmtitel.ClippingOuterRectangle;
                // The centre of the film title region is sampled before and after the change.
                Point mitte = new Point(bereich.Left + bereich.Width / 2, bereich.Top + bereich.Height / 2);
                Color titel1 = filmtitel.PosterBitmap.GetPixel(mitte.X, mitte.Y);

                Feld<UCFilmtitel>(form, "ucFilmtitel").FilmtitelID = 5;

                Assert.Equal(5, filmtitel.FilmtitelID);
                Color titel5 = filmtitel.PosterBitmap.GetPixel(mitte.X, mitte.Y);
                Assert.NotEqual(titel1.ToArgb(), titel5.ToArgb());
                // The test requires the resource image's pixel at (10, 10) to match the drawn
                // centre pixel exactly.
                Assert.Equal(Properties.Resources.DerFilm5.GetPixel(10, 10).ToArgb(), titel5.ToArgb());
            }
        }
    }
}
