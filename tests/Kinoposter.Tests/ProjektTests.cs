/*
 * Tests the main window's project commands (new, save, save as and open) and the SimpleSerializer
 * that writes and reads the project XML. The command tests call toolbar and menu handlers by
 * reflection, answer their file dialogs with BeantworteDatei, and then inspect the window title,
 * the poster elements and the saved file. The round-trip test saves from one window through
 * ProjektManager.Save and opens the file in a second, fresh window, so each value it checks must
 * have come from the file. The serializer test uses a class that has a SimpleSerialize property of
 * each kind and checks writing, reading, and that empty elements change nothing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Kinoposter;
using SimpleSerializing;
using Xunit;
using static Kinoposter.Tests.Hilfsmittel;

namespace Kinoposter.Tests
{
    public class ProjektTests
    {
        [Fact]
        public void Neu_BringtTextUndHintergrundInDenStartzustand()
        {
            using (frmMain form = Starte())
            {
                PosterText objektname = Element<PosterText>(form, PosterElementArt.Objektname);
                objektname.Text = "Geändert";
                Builder(form).Hintergrund = new PosterHintergrund { Farbe = Color.Red };
                // The pixel at (900, 1000) shows the bare background: it reads exactly the
                // background colour, red here and Silver after Neu.
                Assert.Equal(Color.Red.ToArgb(), objektname.PosterBitmap.GetPixel(900, 1000).ToArgb());

                // Neu is expected to reset the object name text and the background colour, and to
                // draw the poster again.
                Klick(form, "tbnNeu_Click");

                Assert.Equal("Objektname", objektname.Text);
                Assert.Equal(Color.Silver.ToArgb(), Builder(form).Hintergrund.Farbe.ToArgb());
                Assert.Equal(Color.Silver.ToArgb(), objektname.PosterBitmap.GetPixel(900, 1000).ToArgb());
            }
        }

        [Fact]
        public void SpeichernUndSpeichernUnter_SchreibenDasProjektUnterDemGewaehltenNamen()
        {
            string datei1 = TempDatei(".kpt");
            string datei2 = TempDatei(".kpt");
            string foto = Foto(Color.Blue);
            using (frmMain form = Starte())
            {
                Element<PosterText>(form, PosterElementArt.Objektname).Text = "Erster Stand";
                Auswahl(form, "fawFilmfoto3").Dateiname = foto;
                // Armed before Speichern, which opens the save dialog for a project that has no
                // file name yet.
                BeantworteDatei(Feld<SaveFileDialog>(form, "sfdProjekt"), datei1);
                Klick(form, "tbnSpeichern_Click");
                // The title shows the file name without its directory.
                Assert.Equal("Kinoposter - " + Path.GetFileName(datei1), form.Text);

                Element<PosterText>(form, PosterElementArt.Objektname).Text = "Zweiter Stand";
                BeantworteDatei(Feld<SaveFileDialog>(form, "sfdProjekt"), datei2);
                // Speichern unter asks for a new name even though the project already has one.
                Klick(form, "mniSpeichernUnter_Click");
                Assert.Equal("Kinoposter - " + Path.GetFileName(datei2), form.Text);
            }
            XmlDocument erster = new XmlDocument();
            erster.Load(datei1);
            // The first PosterText node must still hold the first text, since the second text went
            // only to datei2.
            Assert.Equal("Erster Stand", erster.SelectSingleNode("/Kinoposter/PosterBuilder/PosterElemente/PosterText/Text").InnerText);
            XmlNodeList dateien = erster.SelectNodes("/Kinoposter/Fotodateien/DateiListe/String");
            // The file list holds 28 strings in a fixed order; the path set on fawFilmfoto3 is
            // expected at index 4.
            Assert.Equal(28, dateien.Count);
            Assert.Equal(foto, dateien[4].InnerText);
            Assert.Contains("Zweiter Stand", File.ReadAllText(datei2));
        }

        [Fact]
        public void Oeffnen_StelltTexteFarbenRahmenFilmtitelHintergrundbildUndFotosWiederHer()
        {
            string datei = TempDatei(".kpt");
            string foto = Foto(Color.Blue);
            // A 40 by 60 background image with one orange pixel at (1, 1), checked after reloading
            // to show the image data itself was stored.
            using (Bitmap bild = new Bitmap(40, 60))
            using (frmMain form = Starte())
            {
                PosterText ort = Element<PosterText>(form, PosterElementArt.Ort);
                ort.Text = "Bremen";
                ort.Fontname = "Liberation Serif";
                ort.Schriftgrad = 48;
                ort.FontStil = FontStyle.Bold | FontStyle.Italic;
                ort.Farbe = Color.Green;
                ort.TextLocation = new Point(3400, 4300);
                PosterTitelbildRahmen rahmen = Element<PosterTitelbildRahmen>(form, PosterElementArt.TitelbildRahmen);
                rahmen.RahmenID = 2;
                rahmen.Farbe = Color.Navy;
                Element<PosterFilmtitel>(form, PosterElementArt.DerFilm).FilmtitelID = 7;
                bild.SetPixel(1, 1, Color.Orange);
                Builder(form).Hintergrund = new PosterHintergrund
                {
                    Farbverlauf = true, Farbe = Color.Yellow, FarbeVon = Color.Yellow, FarbeNach = Color.Purple,
                    Bild = bild, BildTransparenz = 60
                };
                Auswahl(form, "fawNostalgiefoto").Dateiname = foto;
                // Saves directly through ProjektManager, with no dialog and no change to the
                // title.
                Feld<ProjektManager>(form, "mProjektManager").Save(datei);
            }
            // A second window, so nothing from the first can carry over in memory.
            using (frmMain form = Starte())
            {
                BeantworteDatei(Feld<OpenFileDialog>(form, "ofdProjekt"), datei);
                Klick(form, "tbnOeffnen_Click");

                Assert.Equal("Kinoposter - " + Path.GetFileName(datei), form.Text);
                PosterText ort = Element<PosterText>(form, PosterElementArt.Ort);
                // Compares six values as arrays in one assertion; colours go through ToArgb
                // because Color equality also compares the named-colour state, which a colour read
                // back from a file may not have.
                Assert.Equal(new object[] { "Bremen", "Liberation Serif", 48, FontStyle.Bold | FontStyle.Italic, Color.Green.ToArgb(), new Point(3400, 4300) },
                             new object[] { ort.Text, ort.Fontname, ort.Schriftgrad, ort.FontStil, ort.Farbe.ToArgb(), ort.TextLocation });
                PosterTitelbildRahmen rahmen = Element<PosterTitelbildRahmen>(form, PosterElementArt.TitelbildRahmen);
                Assert.Equal(2, rahmen.RahmenID);
                Assert.Equal(Color.Navy.ToArgb(), rahmen.Farbe.ToArgb());
                Assert.Equal(7, Element<PosterFilmtitel>(form, PosterElementArt.DerFilm).FilmtitelID);

                PosterHintergrund hintergrund = Builder(form).Hintergrund;
                Assert.True(hintergrund.Farbverlauf);
                Assert.Equal(Color.Purple.ToArgb(), hintergrund.FarbeNach.ToArgb());
                Assert.Equal(Color.Orange.ToArgb(), hintergrund.Bild.GetPixel(1, 1).ToArgb());
                // the background editor shows the project's background
                UCHintergrund waehler = Feld<UCHintergrund>(form, "ucFarbwaehlerHintergrund");
                // Checks the background editor control as well as the builder, so opening must
                // also hand the background on to the editor.
                Assert.Equal(new object[] { true, Color.Yellow.ToArgb(), Color.Purple.ToArgb(), 60 },
                             new object[] { waehler.Farbverlauf, waehler.FarbeVon.ToArgb(), waehler.FarbeNach.ToArgb(), waehler.BildTransparenz });
                Assert.Equal(60, hintergrund.BildTransparenz);
                Assert.True(hintergrund.Farbverlauf);

                Assert.Equal(foto, Auswahl(form, "fawNostalgiefoto").Dateiname);
                // A selector with no photo in the project stays null after opening.
                Assert.Null(Auswahl(form, "fawTitelfoto").Dateiname);
                Assert.NotNull(Element<PosterFoto>(form, PosterElementArt.Nostalgiefoto).FotoBitmap);
            }
        }

        public class Innen
        {
            [SimpleSerialize]
            public string Name { get; set; } = "";
        }

        /// <summary>
        /// Holds one SimpleSerialize property of each kind: value types, a string, get-only lists
        /// with three preset items, a get-only nested object, properties that start null, and one
        /// unmarked property that must not be written.
        /// </summary>
        public class Alles
        {
            [SimpleSerialize] public int Zahl { get; set; }
            [SimpleSerialize] public float Bruch { get; set; }
            [SimpleSerialize] public bool Schalter { get; set; }
            [SimpleSerialize] public Color Farbe { get; set; }
            [SimpleSerialize] public Point Punkt { get; set; }
            [SimpleSerialize] public FontStyle Stil { get; set; }
            [SimpleSerialize] public string Text { get; set; } = "";
            [SimpleSerialize] public List<int> Zahlen { get; } = new List<int> { 0, 0, 0 };
            [SimpleSerialize] public List<Innen> Liste { get; } = new List<Innen> { new Innen() };
            [SimpleSerialize] public Innen Objekt { get; } = new Innen();
            [SimpleSerialize] public string Ohne { get; set; }
            [SimpleSerialize] public Innen Spaeter { get; set; }
            [SimpleSerialize] public List<string> Namen { get; } = new List<string> { "", "", "" };
            public int NichtMarkiert { get; set; }
        }

        [Fact]
        public void SimpleSerializer_SchreibtUndLiestJedenTypUndLaesstLeereElementeStehen()
        {
            Alles quelle = new Alles
            {
                Zahl = -42, Bruch = 2.5f, Schalter = true, Farbe = Color.FromArgb(10, 20, 30, 40),
                Punkt = new Point(12, -5), Stil = FontStyle.Bold | FontStyle.Underline, Text = "a < b & c",
                NichtMarkiert = 9, Ohne = "gesetzt", Spaeter = new Innen { Name = "neu" }
            };
            // A null in the middle of a string list; after reading it is expected back as an empty
            // string.
            quelle.Namen[0] = "a"; quelle.Namen[1] = null; quelle.Namen[2] = "c";
            quelle.Zahlen[0] = 1; quelle.Zahlen[2] = 3;
            quelle.Liste[0].Name = "in der Liste";
            quelle.Objekt.Name = "verschachtelt";
            XmlDocument doc = new XmlDocument();
            XmlElement wurzel = doc.CreateElement("Wurzel");
            doc.AppendChild(wurzel);
            // Serialize writes under wurzel an element named after the class, which is why the
            // XPath below starts with Alles.
            new SimpleSerializer(doc).Serialize(quelle, wurzel);
            Assert.Null(wurzel.SelectSingleNode("Alles/NichtMarkiert"));

            XmlDocument gelesen = new XmlDocument();
            // Reloads from the XML text, so the read goes through real parsing, and the < and & in
            // Text through escaping.
            gelesen.LoadXml(doc.OuterXml);
            // A fresh object with default values, so every value asserted below has to come from
            // the XML.
            Alles ziel = new Alles();
            new SimpleSerializer(gelesen).Deserialize(ziel, gelesen.DocumentElement);
            Assert.Equal(new object[] { -42, 2.5f, true, quelle.Farbe.ToArgb(), new Point(12, -5), FontStyle.Bold | FontStyle.Underline, "a < b & c" },
                         new object[] { ziel.Zahl, ziel.Bruch, ziel.Schalter, ziel.Farbe.ToArgb(), ziel.Punkt, ziel.Stil, ziel.Text });
            Assert.Equal(new[] { 1, 0, 3 }, ziel.Zahlen);
            Assert.Equal("in der Liste", ziel.Liste[0].Name);
            Assert.Equal("verschachtelt", ziel.Objekt.Name);
            // NichtMarkiert has no attribute, so nothing was written for it and the default 0
            // stays.
            Assert.Equal(0, ziel.NichtMarkiert);
            // values for properties that are null in the new object, and a null item in a list
            Assert.Equal("gesetzt", ziel.Ohne);
            Assert.Equal("neu", ziel.Spaeter.Name);
            Assert.Equal(new[] { "a", "", "c" }, ziel.Namen);

            // an empty element leaves the value as it is
            XmlDocument leer = new XmlDocument();
            // An empty Text element and a self-closing Zahl element; both are expected to keep the
            // values already in ziel.
            leer.LoadXml("<Wurzel><Alles><Text></Text><Zahl /></Alles></Wurzel>");
            new SimpleSerializer(leer).Deserialize(ziel, leer.DocumentElement);
            Assert.Equal("a < b & c", ziel.Text);
            Assert.Equal(-42, ziel.Zahl);
        }
    }
}
