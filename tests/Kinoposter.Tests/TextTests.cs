/*
 * Tests that editing poster texts reaches the rendered poster. They cover the text editor's
 * fields, dragging a text on the poster panel, the font size limits, the fit buttons and where
 * each text starts. A radio-button handler is invoked to pick which element the shared
 * UCPostertext editor edits. The editor is then taken as the first control of its flow panel, and
 * its child controls are set directly. Results are checked both on the PosterText properties and
 * by counting coloured pixels inside the element's outer clipping rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kinoposter;
using Xunit;
using static Kinoposter.Tests.Hilfsmittel;

namespace Kinoposter.Tests
{
    public class TextTests
    {
        /// <summary>
        /// Takes the first child of the named flow panel as the editor; the cast throws if that
        /// child is some other control.
        /// </summary>
        static UCPostertext Editor(frmMain form, string flowPanel)
        {
            return (UCPostertext)Feld<FlowLayoutPanel>(form, flowPanel).Controls[0];
        }

        [Fact]
        public void TextEditor_SchreibtTextGroesseStilUndFarbeInsPoster()
        {
            using (frmMain form = Starte())
            {
                // Invoking the click handler binds the Objektname element to the editor, which
                // Assert.Same confirms below.
                Klick(form, "rbnObjektname_Click");
                UCPostertext editor = Editor(form, "flpTexteEdit");
                PosterText objektname = Element<PosterText>(form, PosterElementArt.Objektname);
                Assert.Same(objektname, editor.EditPosterText);
                Assert.Equal("Objektname", Feld<TextBox>(editor, "txtText").Text);

                Rectangle bereich = objektname.ClippingOuterRectangle;
                Feld<TextBox>(editor, "txtText").Text = "Kino";
                Feld<NumericUpDown>(editor, "nudSchriftgrad").Value = 90;
                CheckBox fett = Feld<CheckBox>(editor, "cbxFett");
                // Raising Click on the unchecked box checks it, which is what turns the style to
                // Bold.
                Ereignis(fett, "OnClick", EventArgs.Empty);
                WaehleFarbe(Feld<UCHintergrund>(editor, "ucSchriftfarbe"), "pnlFarbeVon", Color.Red);

                // Packing five values into object arrays lets one assertion cover them all. The
                // size is compared as a boxed int, and the gradient stays off because only the
                // start colour was chosen.
                Assert.Equal(new object[] { "Kino", 90, FontStyle.Bold, Color.Red.ToArgb(), false },
                             new object[] { objektname.Text, objektname.Schriftgrad, objektname.FontStil, objektname.Farbe.ToArgb(), objektname.Farbverlauf });
                Assert.True(Zaehle(objektname.PosterBitmap, bereich, IstRot) > 300);
                // No dark pixels remain, so the earlier dark rendering was fully replaced rather
                // than drawn over.
                Assert.Equal(0, Zaehle(objektname.PosterBitmap, bereich, IstDunkel));

                // the end colour turns the gradient on
                WaehleFarbe(Feld<UCHintergrund>(editor, "ucSchriftfarbe"), "pnlFarbeNach", Color.Blue);
                Assert.True(objektname.Farbverlauf);
                Assert.Equal(Color.Blue.ToArgb(), objektname.FarbeNach.ToArgb());
                Assert.True(Zaehle(objektname.PosterBitmap, bereich, c => c.B > 150 && c.R < 100) > 50);
                // an empty text with a gradient draws nothing
                Feld<TextBox>(editor, "txtText").Text = "";
                Assert.Equal(0, Zaehle(objektname.PosterBitmap, bereich, c => c.B > 150 && c.R < 100));

                // the tab Klappe edits its own elements
                Klick(form, "rbnFreitextWidmung_Click");
                Feld<TextBox>(Editor(form, "flpKlappeEdit"), "txtText").Text = "Herzlichen Glückwunsch";
                PosterText unterschriften = Element<PosterText>(form, PosterElementArt.Unterschriften);
                Assert.Equal("Herzlichen Glückwunsch", unterschriften.Text);
                Assert.True(Zaehle(unterschriften.PosterBitmap, unterschriften.ClippingOuterRectangle, IstDunkel) > 50);
            }
        }

        [Fact]
        public void TextAufDemPosterGezogen_VerschiebtSich()
        {
            using (frmMain form = Starte())
            {
                PosterText ass = Element<PosterText>(form, PosterElementArt.AssSlogan);
                Control panel = form.Controls["pnlPoster"];
                // The drag starts at the text's centre so the mouse-down hits the AssSlogan
                // element.
                Point start = Mitte(form, ass);
                Maus(panel, "OnMouseDown", start);
                Maus(panel, "OnMouseMove", new Point(start.X + 20, start.Y + 10));
                Maus(panel, "OnMouseUp", new Point(start.X + 20, start.Y + 10));

                // The expected move repeats the drag's conversion: the 20 by 10 panel offset goes
                // to bitmap pixels, then to template units, and is added to the start location
                // 2892, 1320.
                Point ziel = Builder(form).PanelPointToBitmapPoint(new Point(20, 10));
                Assert.Equal(new Point(2892 + Postertemplate.ScaleToVorlage(ziel.X), 1320 + Postertemplate.ScaleToVorlage(ziel.Y)), ass.TextLocation);
                // This check shows the small panel drag grows to more than 150 units at template
                // scale.
                Assert.True(ass.TextLocation.X > 2892 + 150);
            }
        }

        [Fact]
        public void Schriftgrad_BleibtZwischen1Und700()
        {
            using (frmMain form = Starte())
            {
                PosterText ort = Element<PosterText>(form, PosterElementArt.Ort);
                // The setter clamps: 900 is stored as 700 and 0 as 1.
                ort.Schriftgrad = 900;
                Assert.Equal(700, ort.Schriftgrad);
                ort.Schriftgrad = 0;
                Assert.Equal(1, ort.Schriftgrad);
            }
        }

        [Fact]
        public void Einpassen_FuelltDenBereichInBreiteOderHoehe()
        {
            using (frmMain form = Starte())
            {
                // Index 2 selects the Texte tab before the slogan is picked.
                Feld<TabControl>(form, "tbcPosterdesign").SelectedIndex = 2;
                Klick(form, "rbnPosterSlogan_Click");
                UCPostertext editor = Editor(form, "flpTexteEdit");
                PosterText ass = Element<PosterText>(form, PosterElementArt.AssSlogan);
                Rectangle bereich = ass.ClippingOuterRectangle;
                // TextLocation is in template units; it is converted to output pixels so it can be
                // compared with the clipping rectangle.
                Point start = Postertemplate.ScaleToAusgabePoint(ass.TextLocation);

                // the text runs from its location to the area's far edge; the fit scales a size
                // measured at the old font size, so within a few pixels
                Feld<Button>(editor, "btnFitHorizontal").PerformClick();
                Assert.InRange(start.X + ass.GetTextSize(ass.Text).Width, bereich.Right - 4, bereich.Right + 4);
                // After fitting, the editor's up-down shows the new size, so editor and element
                // stay in step.
                Assert.Equal(ass.Schriftgrad, (int)Feld<NumericUpDown>(editor, "nudSchriftgrad").Value);

                Feld<Button>(editor, "btnFitVertikal").PerformClick();
                // The vertical fit starts from the same point and aims its height at the area's
                // bottom edge.
                Assert.InRange(start.Y + ass.GetTextSize(ass.Text).Height, bereich.Bottom - 4, bereich.Bottom + 4);
            }
        }

        [Fact]
        public void JederText_BeginntInSeinemBereich()
        {
            using (frmMain form = Starte())
            {
                foreach (PosterElement element in Builder(form).PosterElemente)
                {
                    if (element is PosterText text)
                    {
                        Point start = Postertemplate.ScaleToAusgabePoint(text.TextLocation);
                        // A Region built from the clipping polygon tests whether the start point
                        // lies inside it. The element's ToString is the failure message, naming
                        // the text that breaks the rule.
                        Assert.True(new Region(text.ClippingPolygon).IsVisible(start), text.ToString());
                    }
                }
            }
        }
    }
}
