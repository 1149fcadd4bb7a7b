/*
 * Draws a text element onto the poster bitmap with a chosen font, point size and style, filled
 * either with one colour or with a linear gradient, and rotated about its anchor point. The
 * constructor picks a default anchor per element kind in template coordinates, and Draw converts
 * it to output pixels with Postertemplate.ScaleToAusgabePoint. Each serialized property setter
 * stores its value and, while rendering is on, tells the PosterBuilder that this element changed
 * so the poster is redrawn. GetTextSize measures a string with the same font setup as Draw without
 * drawing anything.
 */
using System.Drawing;
using System.Drawing.Text;
using SimpleSerializing;

namespace Kinoposter 
{
    /// <summary>
    /// Textelement
    /// </summary>
    public class PosterText : PosterElement
    {
        private string mText = "";
        private string mFontname = "Arial";
        private int mSchriftgrad = 36;
        private FontStyle mFontStil;
        private Point mTextLocation = new Point(0, 0);
        private bool mFarbverlauf;
        private Color mFarbe;
        private Color mFarbeVon;
        private Color mFarbeNach;
        /// <summary>
        /// Size of the current text as measured during the last Draw, in output pixels and rounded.
        /// </summary>
        private Size mTextSize;

        public PosterText(PosterBuilder posterBuilder, Bitmap posterBitmap, PosterElementArt posterElementArt)
            : base(posterBuilder, posterBitmap, posterElementArt)
        {
            // Default anchors are in template coordinates; element kinds not listed keep (0, 0).
            switch (posterElementArt)
            {
            case PosterElementArt.Objektname:
                mTextLocation = new Point(178, 230);
                break;
            case PosterElementArt.Kinostart:
                mTextLocation = new Point(192, 1940);
                break;
            case PosterElementArt.AssSlogan:
                mTextLocation = new Point(2892, 1320);
                break;
            case PosterElementArt.Lichtspielhaus:
                mTextLocation = new Point(3360, 3978);
                break;
            case PosterElementArt.Ort:
                mTextLocation = new Point(3360, 4304);
                break;
            case PosterElementArt.Dauervorstellung:
                mTextLocation = new Point(3360, 4680);
                break;
            case PosterElementArt.Gratulation:
                mTextLocation = new Point(1136, 5294);
                break;
            case PosterElementArt.Unterschriften:
                mTextLocation = new Point(584, 5710);
                break;
            }
            // A new text element starts as solid black without a gradient.
            mFarbe = Color.Black;
            mFarbverlauf = false;
        }

        public override void Draw(bool neuerUntergrund)
        {
            base.Draw(neuerUntergrund);

            Graphics g = Graphics.FromImage(mPosterBitmap);
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            // The element's clipping polygon cuts off any text that reaches outside it.
            g.SetClip(ClippingPolygon);

            System.Drawing.Drawing2D.Matrix rotMatrix = new System.Drawing.Drawing2D.Matrix();
            // Rotation is about the scaled anchor point, which is also where DrawString places the
            // text's top-left corner, so the text pivots on that corner by mAusrichtungWinkel
            // degrees.
            rotMatrix.RotateAt(mAusrichtungWinkel, Postertemplate.ScaleToAusgabePoint(mTextLocation));
            g.Transform = rotMatrix;

            // Converts points to pixels at the graphics resolution, e.g. 36 pt at 300 dpi gives
            // 36/72*300 = 150 pixels.
            float emSize = mSchriftgrad / 72f * g.DpiY;
            Font font = new Font(mFontname, emSize, mFontStil, GraphicsUnit.Pixel);

            Brush drawBrush;
            // an empty text measures 0 x 0, which gives no gradient; it draws nothing anyway
            if (mFarbverlauf && Text != "")
            {
                SizeF textSize = g.MeasureString(Text, font);
                // The gradient runs diagonally from the anchor to the anchor plus the measured
                // text size, so it spans exactly the text box.
                Point p2 = Postertemplate.ScaleToAusgabePoint(mTextLocation) + Size.Round(textSize);
                drawBrush = new System.Drawing.Drawing2D.LinearGradientBrush(Postertemplate.ScaleToAusgabePoint(mTextLocation), p2, mFarbeVon, mFarbeNach);
            }
            else
            {
                drawBrush = new SolidBrush(mFarbe);
            }

            // Measured without the rotation, so this is the unrotated box size.
            mTextSize = Size.Round(g.MeasureString(Text, font));
            g.DrawString(Text, font, drawBrush, Postertemplate.ScaleToAusgabePoint(mTextLocation));
            g.Dispose();
            font.Dispose();
            drawBrush.Dispose();
            rotMatrix.Dispose();
        }

        public override void VerschiebeInhalt(int ausgabeDeltaX, int ausgabeDeltaY)
        {
            // Deltas arrive in output pixels and are converted to template units, because
            // mTextLocation is kept in template coordinates.
            mTextLocation.X += Postertemplate.ScaleToVorlage(ausgabeDeltaX);
            mTextLocation.Y += Postertemplate.ScaleToVorlage(ausgabeDeltaY);
            if (mRendering)
            {
                mPosterBuilder.PosterElementChanged(this);
            }
        }

        protected override void SkaliereInhalt()
        {
        }

        /// <summary>
        /// Uses the same em-size calculation as Draw but no clip or rotation, so the result matches
        /// the unrotated size Draw would store for the same text.
        /// </summary>
        public Size GetTextSize(string text)
        {
            Graphics g = Graphics.FromImage(mPosterBitmap);
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            float emSize = mSchriftgrad / 72f * g.DpiY;
            Font font = new Font(mFontname, emSize, mFontStil, GraphicsUnit.Pixel);
            Size size = Size.Round(g.MeasureString(text, font));
            g.Dispose();
            font.Dispose();
            return size;
        }

        #region Eigenschaften

        [SimpleSerialize]
        public string Text
        {
            get { return mText; }
            set
            {
                // Unlike Farbverlauf and the colour setters, this notifies the builder even when
                // the value is unchanged.
                mText = value;
                if (mRendering)
                {
                    mPosterBuilder.PosterElementChanged(this);
                }
            }
        }

        [SimpleSerialize]
        public Point TextLocation
        {
            get { return mTextLocation; }
            set
            {
                mTextLocation = value;
                if (mRendering)
                {
                    mPosterBuilder.PosterElementChanged(this);
                }
            }
        }

        [SimpleSerialize]
        public string Fontname
        {
            get { return mFontname; }
            set 
            { 
                mFontname = value;
                if (mRendering)
                {
                    mPosterBuilder.PosterElementChanged(this);
                }
            }
        }

        [SimpleSerialize]
        public int Schriftgrad
        {
            get { return mSchriftgrad; }
            set
            {
                mSchriftgrad = value;
                // Clamps the size to 1 through 700 before notifying, e.g. 0 becomes 1 and 900
                // becomes 700.
                if (mSchriftgrad > 700)
                {
                    mSchriftgrad = 700;
                }
                if (mSchriftgrad < 1)
                {
                    mSchriftgrad = 1;
                }
                if (mRendering)
                {
                    mPosterBuilder.PosterElementChanged(this);
                }
            }
        }

        [SimpleSerialize]
        public FontStyle FontStil
        {
            get { return mFontStil; }
            set 
            {
                mFontStil = value;
                if (mRendering)
                {
                    mPosterBuilder.PosterElementChanged(this);
                }
            }
        }

        [SimpleSerialize]
        public bool Farbverlauf
        {
            get
            {
                return mFarbverlauf;
            }
            set
            {
                // Only a real change triggers a redraw.
                if (mFarbverlauf != value)
                {
                    mFarbverlauf = value;
                    if (mRendering)
                    {
                        mPosterBuilder.PosterElementChanged(this);
                    }
                }
            }
        }

        [SimpleSerialize]
        public Color Farbe
        {
            get
            {
                return mFarbe;
            }
            set
            {
                if (mFarbe != value)
                {
                    mFarbe = value;
                    if (mRendering)
                    {
                        mPosterBuilder.PosterElementChanged(this);
                    }
                }
            }
        }

        [SimpleSerialize]
        public Color FarbeVon
        {
            get { return mFarbeVon; }
            set
            {
                if (mFarbeVon != value)
                {
                    mFarbeVon = value;
                    if (mRendering)
                    {
                        mPosterBuilder.PosterElementChanged(this);
                    }
                }
            }
        }

        [SimpleSerialize]
        public Color FarbeNach
        {
            get { return mFarbeNach; }
            set
            {
                if (mFarbeNach != value)
                {
                    mFarbeNach = value;
                    if (mRendering)
                    {
                        mPosterBuilder.PosterElementChanged(this);
                    }
                }
            }
        }
        #endregion

    }
}
