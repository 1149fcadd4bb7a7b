/*
 * Exports the poster as a JPEG and compares where the text's dark pixels and the photo's colour
 * appear with the on-screen view. Export coordinates are five times the view coordinates, as the
 * test's scaling assumes. After both a successful and a failed export, no progress window may stay
 * open, and the elements must draw into the same view bitmap and rectangles as before. The licence
 * test walks through the info, request and entry dialogs, answering each through a callback that
 * reads or fills its controls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Kinoposter;
using Xunit;
using static Kinoposter.Tests.Hilfsmittel;

namespace Kinoposter.Tests
{
    public class ExportLizenzTests
    {
        /// <summary>
        /// The bounds of the dark pixels in an area, in the area's scale divided by teiler.
        /// </summary>
        static Rectangle DunkleGrenzen(Bitmap bmp, Rectangle bereich, int teiler)
        {
            // Starts with inverted bounds; with no dark pixel at all the result keeps int.MaxValue
            // and -1 edges and has a negative width, so a comparison with it fails.
            int links = int.MaxValue, oben = int.MaxValue, rechts = -1, unten = -1;
            for (int x = bereich.Left; x < bereich.Right; x++)
            {
                for (int y = bereich.Top; y < bereich.Bottom; y++)
                {
                    if (IstDunkel(bmp.GetPixel(x, y)))
                    {
                        links = Math.Min(links, x); oben = Math.Min(oben, y);
                        rechts = Math.Max(rechts, x); unten = Math.Max(unten, y);
                    }
                }
            }
            // Edges are inclusive pixel positions divided by teiler; for example dark export
            // pixels from x 1000 to 1499 with teiler 5 give 200 to 299, a width of 99.
            return Rectangle.FromLTRB(links / teiler, oben / teiler, rechts / teiler, unten / teiler);
        }

        [Fact]
        public void JpgExport_SchreibtDasPosterInVollerGroesseWieInDerAnsicht()
        {
            string datei = TempDatei(".jpg");
            using (frmMain form = Starte())
            {
                PosterText objektname = Element<PosterText>(form, PosterElementArt.Objektname);
                // Large dark text and a blue photo give both regions content that can be measured.
                objektname.Text = "Kino";
                objektname.Schriftgrad = 120;
                Auswahl(form, "fawFilmfoto1").Dateiname = Foto(Color.Blue);
                PosterFoto film1 = Element<PosterFoto>(form, PosterElementArt.Filmfoto, 1);
                // The view bitmap and the photo rectangle are kept so they can be compared after
                // the export.
                Bitmap ansicht = objektname.PosterBitmap;
                Rectangle textAnsicht = DunkleGrenzen(ansicht, objektname.ClippingOuterRectangle, 1);
                Rectangle foto = film1.ClippingOuterRectangle;

                // The save dialog is answered with the temporary path and the success message with
                // OK before the export runs.
                BeantworteDatei(Feld<SaveFileDialog>(form, "sfdJpgExport"), datei);
                Func<string> meldung = BeantworteMeldung(DialogResult.OK);
                Klick(form, "tbnJpgExport_Click");

                Assert.Equal("Posterbild wurde exportiert!", meldung());
                foreach (Form offen in Application.OpenForms)
                {
                    Assert.IsNotType<FormProgress>(offen);
                }
                // the elements draw into the view again
                Assert.Same(ansicht, objektname.PosterBitmap);
                Assert.Equal(foto, film1.ClippingOuterRectangle);

                using (Bitmap export = new Bitmap(datei))
                {
                    Assert.Equal(new Size(4725, 7085), export.Size);
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, export.RawFormat.Guid);
                    Rectangle bereich = new Rectangle(objektname.ClippingOuterRectangle.Location, objektname.ClippingOuterRectangle.Size);
                    // The view region is scaled by 5 into the export and the result divided by 5
                    // again, so both bounds are in view pixels; the small tolerances allow for
                    // JPEG artefacts and rounding.
                    Rectangle textExport = DunkleGrenzen(export, new Rectangle(bereich.X * 5, bereich.Y * 5, bereich.Width * 5, bereich.Height * 5), 5);
                    Assert.InRange(textExport.Left - textAnsicht.Left, -3, 3);
                    Assert.InRange(textExport.Width - textAnsicht.Width, -4, 4);
                    Assert.InRange(textExport.Height - textAnsicht.Height, -4, 4);
                    // Sampled at the horizontal middle, three quarters down the photo; JPEG shifts
                    // colours, so only a clearly blue pixel is required.
                    Color mitte = export.GetPixel((foto.Left + foto.Width / 2) * 5, (foto.Top + foto.Height * 3 / 4) * 5);
                    Assert.True(mitte.B > 200 && mitte.R < 60, mitte.ToString());
                }

                // an export that cannot be written leaves the view as it was
                Assert.ThrowsAny<Exception>(() => Builder(form).ExportToJpg(Path.Combine(datei, "x.jpg")));
                foreach (Form offen in Application.OpenForms)
                {
                    Assert.IsNotType<FormProgress>(offen);
                }
                Assert.Same(ansicht, objektname.PosterBitmap);
                Assert.Equal(foto, film1.ClippingOuterRectangle);
            }
            // Runs after the form is disposed.
            File.Delete(datei);
        }

        [Fact]
        public void Lizenzdialoge_InfoZeigtDemoversionSchluesselWirdGespeichertUndGeprueft()
        {
            string lizenzdatei = Application.UserAppDataPath + "\\kinoposter.lic";
            // The test needs a machine with no licence file yet.
            Assert.False(File.Exists(lizenzdatei));
            using (frmMain form = Starte())
            {
                string lizenz = null;
                Beantworte(f => { lizenz = Feld<Label>(f, "lblLizenz").Text; return DialogResult.OK; });
                Klick(form, "mniInfo_Click");
                Assert.Equal("Demoversion", lizenz);

                string registerKey = null;
                Beantworte(f => { registerKey = Feld<TextBox>(f, "txtRegisterKey").Text; return DialogResult.OK; });
                Klick(form, "mniLizenzAnfordern_Click");
                // The request dialog shows 32 lowercase hex digits, equal to
                // Registrierung.RegisterKey.
                Assert.Matches(new Regex("^[0-9a-f]{32}$"), registerKey);
                Assert.Equal(Registrierung.RegisterKey, registerKey);

                string leer = null, ungueltig = null;
                bool offenNachLeer = false;
                // The filter applies this callback to the licence dialog only; the message boxes
                // it raises are answered by BeantworteMeldung. Returning null leaves the dialog to
                // close on its own.
                Beantworte(f => !IstMeldung(f), f =>
                {
                    Func<string> meldung = BeantworteMeldung(DialogResult.OK);
                    Feld<Button>(f, "btnOK").PerformClick();
                    leer = meldung();
                    // After OK with an empty key the dialog must still be visible and no file
                    // written.
                    offenNachLeer = f.Visible && !File.Exists(lizenzdatei);
                    Feld<TextBox>(f, "txtLicenseKey").Text = "kein-hex";
                    meldung = BeantworteMeldung(DialogResult.OK);
                    Feld<Button>(f, "btnOK").PerformClick();
                    ungueltig = meldung();
                    return null;
                });
                Klick(form, "mniLizenzEingeben_Click");
                try
                {
                    Assert.True(offenNachLeer);
                    Assert.Contains("kein Lizenzschlüssel", leer);
                    Assert.Contains("Demoversion", ungueltig);
                    // The invalid key is still written as the file's first line, and the program
                    // stays unlicensed.
                    Assert.Equal("kein-hex", File.ReadAllLines(lizenzdatei)[0]);
                    Assert.False(Registrierung.IstLizensiert);
                }
                finally
                {
                    // Deleting the file in finally keeps later steps from seeing a licence file.
                    File.Delete(lizenzdatei);
                }

                // Cancel saves nothing
                Beantworte(f => { Feld<TextBox>(f, "txtLicenseKey").Text = "0123"; return DialogResult.Cancel; });
                Klick(form, "mniLizenzEingeben_Click");
                Assert.False(File.Exists(lizenzdatei));
            }
        }
    }
}
