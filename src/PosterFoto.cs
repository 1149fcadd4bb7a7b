/*
 * Draws a user photo into an element's outline, cropped and turned to the outline's angle. A
 * rotated frame enclosing the outline is computed from the clipping path. The first Draw fits the
 * photo to that frame and centers the crop, and later calls reuse the stored crop position and
 * photo-to-template scale. VerschiebeInhalt pans and SkaliereInhalt zooms that crop, then both
 * tell the PosterBuilder. A recolored copy can replace the photo, with the original kept to switch
 * back.
 */
using SimpleSerializing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Kinoposter
{
    public class PosterFoto : PosterElement
    {
        // FotoBitmap gedreht, ohne Rest, Groesse wie Clippingpolygon...
        protected bool mChamoisStilisiert;
        // Foto-Bitmap bereitgestellt vom Benutzer
        protected Bitmap mFotoBitmap;
        // gleiches Foto, noch nicht in Chamoisbetrachtung ueberfuehrt:
        protected Bitmap mFotoOriginalBitmap;
        /// <summary>
        /// Top-left corner of the crop rectangle, in photo pixels.
        /// </summary>
        private Point mFotoAusgabeLoc = new Point(0, 0);
        // Proportion FotoBitmap / AusgabeBitmap (256 Punkte / 512 Punkte = 0.5)
        protected float mFotoAusgabeScale = -1.0F;

        public PosterFoto(PosterBuilder posterBuilder, Bitmap posterBitmap, PosterElementArt posterElementArt, int filmBildNr)
            : base(posterBuilder, posterBitmap, posterElementArt, filmBildNr)
        {

        }

        /// <summary>
        /// Euclidean distance, used to measure the sides of the rotated frame.
        /// </summary>
        private double GetLaenge(Point p1, Point p2)
        {
            return Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
        }

        /// <summary>
        /// Turns a copy of the outline by -winkel about the center of its bounds, then turns three
        /// corners of the turned copy's upright bounds back by +winkel. The result holds top-left,
        /// top-right and bottom-left of the tightest rectangle at that angle around the outline,
        /// the three-point form that Matrix(Rectangle, Point[]) takes. At angle 0 these are three
        /// corners of the outline's bounds.
        /// </summary>
        private Point[] GetOuterRectangleGedreht(int winkel)
        {
            RectangleF cpBounds;
            Point cpCenter;
            GraphicsPath clipGedreht;
            Matrix matrix;
            Rectangle boundsGedreht;
            Point[] outerRectgedreht;

            // BoundingRectangle vom ClippingPolygon holen
            cpBounds = ClippingPolygon.GetBounds();
            // The center is truncated to whole pixels, and both rotations use this same point.
            cpCenter = new Point((int)(cpBounds.X + cpBounds.Width / 2), (int)(cpBounds.Y + cpBounds.Height / 2));

            // Kopie des ClippingPolygon erstellen
            clipGedreht = (GraphicsPath)ClippingPolygon.Clone();

            // ClippingPolygon um die Mitte drehen:
            matrix = new Matrix();
            matrix.RotateAt(-winkel, cpCenter);
            clipGedreht.Transform(matrix);

            // BoundingRectangle vom gedrehten ClippingPolygon ermitteln
            boundsGedreht = Rectangle.Round(clipGedreht.GetBounds());

            // Punkte vom gedrehten BoundingRectangle ermitteln
            outerRectgedreht = new Point[3];
            outerRectgedreht[0].X = boundsGedreht.Left;
            outerRectgedreht[0].Y = boundsGedreht.Top;
            outerRectgedreht[1].X = boundsGedreht.Right;
            outerRectgedreht[1].Y = boundsGedreht.Top;
            outerRectgedreht[2].X = boundsGedreht.Left;
            outerRectgedreht[2].Y = boundsGedreht.Bottom;

            // Without the reset, the second rotation would combine with the first and cancel it.
            matrix.Reset();
            matrix.RotateAt(winkel, cpCenter);
            matrix.TransformPoints(outerRectgedreht);
            matrix.Dispose();
            clipGedreht.Dispose();

            return outerRectgedreht;
        }

        /// <summary>
        /// Redraws the unchanged original onto mFotoBitmap through the color matrix, so repeated
        /// calls never recolor an already recolored image.
        /// </summary>
        protected void ChamoisEinfaerben()
        {
            // siehe http://www.techrepublic.com/blog/howdoi/how-do-i-convert-images-to-grayscale-using-vbnet-and-gdi/110

            // set the color matrix attributes
            ImageAttributes attributes = new ImageAttributes();
            ColorMatrix colorMatrix = new ColorMatrix(new float[][]{
               // Chamois:
               new float[] {0.393f, 0.349f, 0.272f, 0f, 0f},
               new float[] {0.769f, 0.686f, 0.534f, 0f, 0f},
               new float[] {0.189f, 0.168f, 0.131f, 0f, 0f},
               new float[] {0f, 0f, 0f, 1f, 0f},
               new float[] {0f, 0f, 0f, 0f, 1f}});

            attributes.SetColorMatrix(colorMatrix);

            Graphics graphics = Graphics.FromImage(mFotoBitmap);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(mFotoOriginalBitmap, new Rectangle(0, 0, mFotoBitmap.Width, mFotoBitmap.Height), 0, 0,
                mFotoOriginalBitmap.Width, mFotoOriginalBitmap.Height, GraphicsUnit.Pixel, attributes);
            graphics.Dispose();
            attributes.Dispose();
        }

        public override void Draw(bool neuerUntergrund)
        {
            Point[] outerRectgedreht;
            int gedrehtWidth, gedrehtHeight;
            double gedrehtRatio;

            // The background step runs before the photo check, so with no photo the area is still
            // restored or saved.
            base.Draw(neuerUntergrund);
            if (mFotoBitmap == null) return;

            Graphics graphics = Graphics.FromImage(mPosterBitmap);

            // meine StandardOptionen:
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.SetClip(ClippingPolygon);

            // The frame follows the resource angle plus the extra angle WinkelDifferenz.
            outerRectgedreht = GetOuterRectangleGedreht(mAusrichtungWinkel + mWinkelDifferenz);
            gedrehtWidth = (int)GetLaenge(outerRectgedreht[0], outerRectgedreht[1]);
            gedrehtHeight = (int)GetLaenge(outerRectgedreht[0], outerRectgedreht[2]);
            gedrehtRatio = (double)gedrehtWidth / gedrehtHeight;

            // Fitting example: frame height 1000 in template units, frame ratio 1.0, photo
            // 3000x2000 (ratio 1.5, so wider). Scale = 2000 / 1000 = 2, visible width 2000, and
            // the crop starts at X = (3000 - 2000) / 2 = 500, Y = 0.
            if (mFotoAusgabeScale < 0.0f) // falls noch nicht bekannt / belegt, initial belegen:
            {
                if ((double)mFotoBitmap.Width / mFotoBitmap.Height > gedrehtRatio) // fotoBitmap ist breiter:
                {
                    mFotoAusgabeScale = (float)mFotoBitmap.Height / Postertemplate.ScaleToVorlage(gedrehtHeight);
                    int newFotoBitmapWidthKoord = (int)(FotoBitmap.Height * gedrehtRatio);

                    mFotoAusgabeLoc.X = (FotoBitmap.Width - newFotoBitmapWidthKoord) / 2;
                    mFotoAusgabeLoc.Y = 0;
                }
                else
                {
                    mFotoAusgabeScale = (float)mFotoBitmap.Width / Postertemplate.ScaleToVorlage(gedrehtWidth);
                    int newFotoBitmapHeightKoord = (int)(FotoBitmap.Width / gedrehtRatio);

                    mFotoAusgabeLoc.X = 0;
                    mFotoAusgabeLoc.Y = (FotoBitmap.Height - newFotoBitmapHeightKoord) / 2;
                }
            }

            Rectangle scaledFotoRect;
            scaledFotoRect = new Rectangle();
            scaledFotoRect.Location = mFotoAusgabeLoc;
            // Crop size is the frame in template units times the scale, divided by the zoom. In
            // the example this gives 1000 * 2 / 1 = 2000 square, and ScaleFaktor 2 halves it to
            // 1000, enlarging the photo in the frame.
            scaledFotoRect.Width = (int)(Postertemplate.ScaleToVorlage(gedrehtWidth) * mFotoAusgabeScale / mScaleFaktor);
            scaledFotoRect.Height = (int)(Postertemplate.ScaleToVorlage(gedrehtHeight) * mFotoAusgabeScale / mScaleFaktor);

            // The crop rectangle is mapped onto the rotated parallelogram from
            // GetOuterRectangleGedreht. The mapping is set as the transform: libgdiplus (Mono)
            // ignores the crop size in DrawImage with three points and a source rectangle.
            graphics.Transform = new Matrix(scaledFotoRect, outerRectgedreht);
            graphics.DrawImage(FotoBitmap, new Rectangle(0, 0, FotoBitmap.Width, FotoBitmap.Height));
            // The transform is cleared so the demo text below is drawn upright and unscaled.
            graphics.ResetTransform();

            // Unless Registrierung.IstLizensiert is true, a red "Demo" is written over the photo.
            // Its pixel height is a sixth of the outline's bounding width, and it is placed a
            // quarter of width and height in from the top-left of those bounds.
            if (Registrierung.IstLizensiert != true)
            {
                // Demo-Kriterium:

                int iDemoFontsize = ((ClippingOuterRectangle.Width / 2) / 3);
                Font dFont = new Font("Arial", iDemoFontsize, GraphicsUnit.Pixel);
                Brush dBrush = new SolidBrush(Color.Red);
                Point dLoc = new Point(ClippingOuterRectangle.Left + (ClippingOuterRectangle.Width / 4),
                                              ClippingOuterRectangle.Top + (ClippingOuterRectangle.Height / 4));
                graphics.DrawString("Demo", dFont, dBrush, dLoc);
            }

            graphics.Dispose();
        }

        /// <summary>
        /// Converts a drag in output pixels to photo pixels. With an output width of 945, 10 pixels
        /// become 50 template units, and with scale 2 and zoom 1 the crop moves 100 pixels. The
        /// shift is subtracted so the photo follows the drag, and the crop is then pushed back
        /// inside the photo. The builder is notified even when Rendering is false.
        /// </summary>
        public override void VerschiebeInhalt(int ausgabeDeltaX, int ausgabeDeltaY)
        {
            int vorlageDeltaX, vorlageDeltaY;
            Point[] outerRectgedreht;
            int gedrehtWidth, gedrehtHeight;
            int scaledFotoRectWidth, scaledFotoRectHeight;

            if (mFotoBitmap == null) return;

            vorlageDeltaX = (int)(Postertemplate.ScaleToVorlage(ausgabeDeltaX) * mFotoAusgabeScale / mScaleFaktor);
            vorlageDeltaY = (int)(Postertemplate.ScaleToVorlage(ausgabeDeltaY) * mFotoAusgabeScale / mScaleFaktor);

            mFotoAusgabeLoc.X -= vorlageDeltaX; // etwas anderes Vorzeichen als bei VerschiebePositionLokalisierung
            mFotoAusgabeLoc.Y -= vorlageDeltaY; // etwas anderes Vorzeichen als bei VerschiebePositionLokalisierung

            if (mFotoAusgabeLoc.X < 0) mFotoAusgabeLoc.X = 0;
            if (mFotoAusgabeLoc.Y < 0) mFotoAusgabeLoc.Y = 0;

            outerRectgedreht = GetOuterRectangleGedreht(mAusrichtungWinkel + mWinkelDifferenz);
            gedrehtWidth = (int)GetLaenge(outerRectgedreht[0], outerRectgedreht[1]);
            gedrehtHeight = (int)GetLaenge(outerRectgedreht[0], outerRectgedreht[2]);

            scaledFotoRectWidth = (int)(Postertemplate.ScaleToVorlage(gedrehtWidth) * mFotoAusgabeScale / mScaleFaktor);
            scaledFotoRectHeight = (int)(Postertemplate.ScaleToVorlage(gedrehtHeight) * mFotoAusgabeScale / mScaleFaktor);

            if (mFotoAusgabeLoc.X + scaledFotoRectWidth > mFotoBitmap.Width)
                mFotoAusgabeLoc.X = mFotoBitmap.Width - scaledFotoRectWidth;
            if (mFotoAusgabeLoc.Y + scaledFotoRectHeight > mFotoBitmap.Height)
                mFotoAusgabeLoc.Y = mFotoBitmap.Height - scaledFotoRectHeight;

            mPosterBuilder.PosterElementChanged(this);
        }

        /// <summary>
        /// Keeps the zoom at 1 or above, so the crop never exceeds the fitted frame. Shrinks the
        /// photo scale when the frame at that scale would need more pixels than the photo has.
        /// While the scale is still -1 both checks fail, and it stays unset for Draw to fit.
        /// </summary>
        protected override void SkaliereInhalt()
        {
            Point[] outerRectgedreht;
            int gedrehtWidth, gedrehtHeight;

            if (mFotoBitmap == null) return;

            if (mScaleFaktor < 1.0F) mScaleFaktor = 1.0F;

            outerRectgedreht = GetOuterRectangleGedreht(mAusrichtungWinkel + mWinkelDifferenz);
            gedrehtWidth = (int)GetLaenge(outerRectgedreht[0], outerRectgedreht[1]);
            gedrehtHeight = (int)GetLaenge(outerRectgedreht[0], outerRectgedreht[2]);

            // falls ueber den Bildrand noch WeissPixel beim Drehen im ausgegebenen Bild kamen, nehmen wir immer,
            //      wenn (Scale == 1) die kleinst moegliche Seite des Bildes ...

            if (Postertemplate.ScaleToVorlage(gedrehtWidth) * mFotoAusgabeScale > mFotoBitmap.Width)
                mFotoAusgabeScale = (float)mFotoBitmap.Width / Postertemplate.ScaleToVorlage(gedrehtWidth);
            if (Postertemplate.ScaleToVorlage(gedrehtHeight) * mFotoAusgabeScale > mFotoBitmap.Height)
                mFotoAusgabeScale = (float)mFotoBitmap.Height / Postertemplate.ScaleToVorlage(gedrehtHeight);

            mPosterBuilder.PosterElementChanged(this);
        }

        public int FilmBildNr
        {
            get { return mFilmBildNr; }
        }

        public Bitmap FotoBitmap
        {
            get { return mFotoBitmap; }
            // A new photo is kept as the original and drawing works on a clone. Crop position and
            // scale are reset so the next Draw fits the photo again, and recoloring is applied at
            // once if enabled. Null clears both bitmaps and paints the saved background back.
            set
            {
                if (value != null)
                {
                    mFotoOriginalBitmap = value;
                    mFotoBitmap = (Bitmap)mFotoOriginalBitmap.Clone();
                    mFotoAusgabeLoc = new Point(0, 0);
                    mFotoAusgabeScale = -1.0F;
                    if (mChamoisStilisiert) ChamoisEinfaerben();
                }
                else
                {
                    mFotoOriginalBitmap = null;
                    mFotoBitmap = null;
                    DrawUntergrund(false);
                }
                if (mRendering) mPosterBuilder.PosterElementChanged(this);
            }
        }

        [SimpleSerialize]
        public bool ChamoisStilisiert
        {
            get { return mChamoisStilisiert; }
            set
            {
                // Only a real change acts; without a photo the flag is just stored and takes
                // effect when one is set.
                if (value != mChamoisStilisiert)
                {
                    mChamoisStilisiert = value;
                    if (mFotoOriginalBitmap == null) return;
                    if (mChamoisStilisiert)
                    {
                        ChamoisEinfaerben();
                    }
                    else
                    {
                        // Switching off goes back to a fresh copy of the original instead of
                        // reversing the matrix.
                        mFotoBitmap = (Bitmap)mFotoOriginalBitmap.Clone();
                    }
                    if (mRendering) mPosterBuilder.PosterElementChanged(this);
                }
            }
        }
        [SimpleSerialize]
        public Point FotoAusgabeLocation
        {
            // Setting this from stored data restores the crop as given; it is not clamped to the
            // photo here.
            get { return mFotoAusgabeLoc; }
            set
            {
                mFotoAusgabeLoc = value;
                if (mRendering) mPosterBuilder.PosterElementChanged(this);
            }
        }
    }
}
