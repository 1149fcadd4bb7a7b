/*
 * Drives the started main window through the Hilfsmittel helpers, which reach controls and private
 * fields by name and invoke handlers and mouse events directly. The tests check zooming and its
 * scrollbars, and hover and click selection of poster elements with the tab and editor each kind
 * opens. They also check that menu help and F1 reach the help path, that resizing rescales the
 * example picture and its link area, and that the save prompt on closing handles Yes, No and
 * Cancel. Message boxes are answered in advance with BeantworteMeldung, whose returned function
 * later yields the shown text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Kinoposter;
using Xunit;
using static Kinoposter.Tests.Hilfsmittel;

namespace Kinoposter.Tests
{
    public class AnsichtTests
    {
        [Fact]
        public void Zoom_VergroessertAbHundertProzentMitBildlaufleisten()
        {
            using (frmMain form = Starte())
            {
                PosterBuilder builder = Builder(form);
                ToolStripComboBox zoom = Feld<ToolStripComboBox>(form, "cbxZoom");
                Control panel = form.Controls["pnlPoster"];
                VScrollBar vertikal = Feld<VScrollBar>(builder, "mVertScrollbar");
                // The panel's bottom-right corner serves as a probe: its poster coordinate at 100
                // % is the reference for the zoomed mappings below.
                Point rechtsUnten = new Point(panel.Width, panel.Height);
                Point ganz = builder.PanelPointToBitmapPoint(rechtsUnten);

                zoom.Text = "200 %";
                Assert.Equal(2f, builder.Zoomfaktor);
                Assert.True(vertikal.Visible && Feld<HScrollBar>(builder, "mHorizScrollbar").Visible);
                Point halb = builder.PanelPointToBitmapPoint(rechtsUnten);
                // At 200 % the same panel corner reaches only half as far into the poster; for
                // example a reference X of 940 must map to 468 to 472.
                Assert.InRange(halb.X, ganz.X / 2 - 2, ganz.X / 2 + 2);

                // scrolling to the end shows the bottom of the poster
                vertikal.Value = 100;
                Klick(builder, "ScrollbarScroll", vertikal, new ScrollEventArgs(ScrollEventType.EndScroll, 100));
                // The panel's lower edge must now map to a poster Y between 1414 and 1417.
                Assert.InRange(builder.PanelPointToBitmapPoint(rechtsUnten).Y, 1417 - 3, 1417);

                zoom.Text = "50 %";
                // A zoom below 100 % is not applied; the factor stays at the previous 2.
                Assert.Equal(2f, builder.Zoomfaktor);

                zoom.Text = "100 %";
                Assert.Equal(1f, builder.Zoomfaktor);
                // At 100 % the scrollbars are hidden again.
                Assert.False(vertikal.Visible);
            }
        }

        [Fact]
        public void MausUeberUndKlickAufElement_RahmenUndPassenderReiterMitEditor()
        {
            using (frmMain form = Starte())
            {
                PosterBuilder builder = Builder(form);
                Control panel = form.Controls["pnlPoster"];
                TabControl reiter = Feld<TabControl>(form, "tbcPosterdesign");
                PosterText lichtspielhaus = Element<PosterText>(form, PosterElementArt.Lichtspielhaus);

                // Mouse events take panel coordinates; Mitte gives the panel point over the
                // element's centre.
                Maus(panel, "OnMouseMove", Mitte(form, lichtspielhaus));
                Assert.Equal(lichtspielhaus.ClippingOuterRectangle, Feld<Rectangle>(builder, "mElementRahmenMouseOver"));
                // BitmapPointToPanelPoint turns poster point (900, 1000), where no element is hit,
                // into panel coordinates; the hover frame is then cleared to zero width.
                Maus(panel, "OnMouseMove", builder.BitmapPointToPanelPoint(new Point(900, 1000)));
                Assert.Equal(0, Feld<Rectangle>(builder, "mElementRahmenMouseOver").Width);

                Maus(panel, "OnMouseClick", Mitte(form, lichtspielhaus));
                Assert.Equal(lichtspielhaus.ClippingOuterRectangle, Feld<Rectangle>(builder, "mElementRahmenEdit"));
                Assert.Equal("tbpTexte", reiter.SelectedTab.Name);
                // The Texte tab's editor list holds a UCPostertext bound to the very same element
                // instance.
                Assert.Same(lichtspielhaus, ((UCPostertext)Feld<FlowLayoutPanel>(form, "flpTexteEdit").Controls[0]).EditPosterText);

                Maus(panel, "OnMouseClick", Mitte(form, Element<PosterText>(form, PosterElementArt.Gratulation)));
                Assert.Equal("tbpKlappe", reiter.SelectedTab.Name);
                // Clicking another element replaces the editors, so exactly one remains in the
                // Klappe list.
                Assert.Single(Feld<FlowLayoutPanel>(form, "flpKlappeEdit").Controls);

                Maus(panel, "OnMouseClick", Mitte(form, Element<PosterFilmtitel>(form, PosterElementArt.DerFilm)));
                Assert.Equal("tbpDesign", reiter.SelectedTab.Name);
            }
        }

        [Fact]
        public void Hilfe_MenueFragezeichenUndF1LaufenBisZurHilfe()
        {
            using (frmMain form = Starte())
            {
                // Mono's help viewer is missing; its message names the help file it was asked for
                Func<string> meldung = BeantworteMeldung(DialogResult.OK);
                Klick(form, "mniHilfe_Click");
                // The check only needs the help file name to appear somewhere in the message.
                Assert.Contains("kinoposter.chm", meldung());
                // the "?" button goes through the user32 stand-in without an error
                Klick(form, "hilfeToolStripButton_Click");

                UCFotoTransform transform = Feld<UCFotoTransform>(form, "ucFotoTransform");
                int erreicht = 0;
                transform.HelpRequested += (s, e) => erreicht++;
                // The help event is raised on the inner zoom spinner; the test expects it to reach
                // the enclosing control's HelpRequested handler exactly once.
                Ereignis(Feld<NumericUpDown>(transform, "nudZoom"), "OnHelpRequested", new HelpEventArgs(Point.Empty));
                Assert.Equal(1, erreicht);
            }
        }

        [Fact]
        public void Fenstergroesse_PasstBeispielbildUndLinkflaechenAn()
        {
            using (frmMain form = Starte())
            {
                PictureBox beispiele = Feld<PictureBox>(form, "pbxBeispiele");
                form.Size = new Size(1100, 700);
                // DoEvents lets the resize handlers run before the link rectangle is read; the
                // first size gives the small reference.
                Application.DoEvents();
                Rectangle klein = Feld<Rectangle>(form, "rectLinkTutorial");
                form.Size = new Size(1250, 900);
                Application.DoEvents();

                // The picture box ends up exactly the size of its image.
                Assert.Equal(beispiele.Size, beispiele.Image.Size);
                Rectangle gross = Feld<Rectangle>(form, "rectLinkTutorial");
                Assert.True(gross.Height > klein.Height);
                Assert.True(new Rectangle(Point.Empty, beispiele.Size).Contains(gross));
                // The link area keeps a width-to-height ratio of 429 to 291, within 0.05.
                Assert.InRange((double)gross.Width / gross.Height, 429.0 / 291 - 0.05, 429.0 / 291 + 0.05);

                Maus(beispiele, "OnMouseMove", new Point(gross.Left + gross.Width / 2, gross.Top + gross.Height / 2));
                Assert.True(Feld<bool>(form, "mouseOverLinkTutorial"));
                Assert.Equal(Cursors.Hand, beispiele.Cursor);
                // Five pixels above the link area the hover flag is cleared again.
                Maus(beispiele, "OnMouseMove", new Point(gross.Left + gross.Width / 2, gross.Top - 5));
                Assert.False(Feld<bool>(form, "mouseOverLinkTutorial"));
            }
        }

        [Fact]
        public void Schliessen_JaSpeichertNeinSchliesstAbbrechenBleibt()
        {
            // Not wrapped in using, because the steps below check IsDisposed after each close and
            // then start new forms.
            frmMain form = Starte();
            BeantworteMeldung(DialogResult.Cancel);
            form.Close();
            // Cancel on the save question keeps the window open and undisposed.
            Assert.True(form.Visible);
            Assert.False(form.IsDisposed);

            Func<string> frage = BeantworteMeldung(DialogResult.No);
            form.Close();
            // No returns the exact question text, and the window is then disposed without saving.
            Assert.Equal("Soll das Kinoposter gespeichert werden?", frage());
            Assert.True(form.IsDisposed);

            // Datei > Schließen asks once
            form = Starte();
            // The menu handler closes the window, and the question is shown exactly once, not a
            // second time from the closing step.
            Assert.Equal(1, ZaehleMeldungen(DialogResult.No, () => Klick(form, "mniBeenden_Click")));
            Assert.True(form.IsDisposed);

            string datei = TempDatei(".kpt");
            form = Starte();
            // A project file name is set in advance, so Yes saves to that file without asking for
            // a path; the edited text must appear in it.
            SetzeFeld(form, "mProjektdateiname", datei);
            Element<PosterText>(form, PosterElementArt.Ort).Text = "Gespeichert beim Schließen";
            BeantworteMeldung(DialogResult.Yes);
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.Contains("Gespeichert beim Schließen", File.ReadAllText(datei));
        }
    }
}
