/*
 * Lists the installed font names in a combo box whose dropdown shows each name in its own
 * typeface. FontListe collects the system's font family names once. LoadFonts copies them into the
 * items, and the owner-draw handlers measure and paint each item with a font built for that name.
 * FontFamilie turns the current text back into a FontFamily.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace Kinoposter
{
    class ComboBoxFontFamily : ComboBox
    {
        private float mDropdownFontsize;

        /// <summary>
        /// Tries Regular, Italic, Bold, Underline, then Strikeout and uses the first style the
        /// family supports; returns null if none is available. The Font is built from the name
        /// rather than from the temporary FontFamily, so disposing that family does not affect it.
        /// </summary>
        private Font GetFontForFontname(string fontname)
        {
            FontFamily fontFamily = new FontFamily(fontname);
            Font font = null;

            if (fontFamily.IsStyleAvailable(FontStyle.Regular))
            {
                font = new Font(fontname, mDropdownFontsize, FontStyle.Regular);
            }
            else if (fontFamily.IsStyleAvailable(FontStyle.Italic))
            {
                font = new Font(fontname, mDropdownFontsize, FontStyle.Italic);
            }
            else if (fontFamily.IsStyleAvailable(FontStyle.Bold))
            {
                font = new Font(fontname, mDropdownFontsize, FontStyle.Bold);
            }
            else if (fontFamily.IsStyleAvailable(FontStyle.Underline))
            {
                font = new Font(fontname, mDropdownFontsize, FontStyle.Underline);
            }
            else if (fontFamily.IsStyleAvailable(FontStyle.Strikeout))
            {
                font = new Font(fontname, mDropdownFontsize, FontStyle.Strikeout);
            }
            fontFamily.Dispose();

           return font;
        }

        public ComboBoxFontFamily()
        {
            DrawItem += new DrawItemEventHandler(cbxFont_DrawItem);
            // OwnerDrawVariable makes the control raise MeasureItem for each item, so each row can
            // take the height of its own font.
            DrawMode = DrawMode.OwnerDrawVariable;
            Text = "Arial";
            // Set once from the font at construction; a 10 pt control font gives 15 pt items, and
            // later Font changes do not update it.
            mDropdownFontsize = Font.Size * 1.5f;
        }

        public FontFamily FontFamilie
        {
            get { return GetFontForFontname(Text).FontFamily; }
        }

        /// <summary>
        /// Existing items are not cleared, so a second call adds each name again.
        /// </summary>
        public void LoadFonts()
        {
            // load from fontlist
            foreach (string name in FontListe.Fontnamen)
            {
                // add to combobox
                Items.Add(name);
            }
        }

        private void cbxFont_DrawItem(object sender, DrawItemEventArgs e)
        {
            string fontname = Items[e.Index].ToString();
            Font font = GetFontForFontname(fontname);
            Brush brush = new SolidBrush(e.ForeColor);

            // Names with no usable style get only the standard background.
            e.DrawBackground();

            if (font != null)
            {
                 e.Graphics.DrawString(fontname, font, brush, e.Bounds.X, e.Bounds.Y);
                 font.Dispose();
            }

            brush.Dispose();
        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);

            string fontname = Items[e.Index].ToString();
            Font font = GetFontForFontname(fontname);
            if (font != null)
            {
                SizeF measureSize;
                using (Graphics g = CreateGraphics())
                {
                    measureSize = g.MeasureString(fontname, font);
                }
                font.Dispose();
                // The height is truncated, so 22.7 becomes 22; if no font could be built, the
                // default height stays.
                e.ItemHeight = (int)measureSize.Height;
            }
        }
    }

    // list with alle installed fonts
    static class FontListe
    {
        ////////////////////
        // Attribute
        ////////////////////
        private static List<string> mFontnamen;

        ////////////////////
        // Methoden
        ////////////////////
        public static List<string> Fontnamen
        {
            get
            {
                // Filled on first access and cached, so fonts installed afterwards are not listed.
                if (mFontnamen == null)
                {
                    mFontnamen = new List<string>();
                    foreach (FontFamily ff in System.Drawing.FontFamily.Families)
                    {
                        mFontnamen.Add(ff.Name);
                    }
                }

                return mFontnamen;
            }
        }

    }
}
