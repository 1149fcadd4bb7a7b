/*
 * Draws the title photo inside the shape given by a PosterTitelbildRahmen instead of a resource
 * outline, and first fills that shape with silver so any uncovered part shows a plain fill.
 */
using System.Drawing;

namespace Kinoposter
{
    /*
     *		PosterTitelfoto
     * 
     *		PosterFoto mit festgelegtem Rahmen ...
     */

    public class PosterTitelfoto : PosterFoto
    {
        private PosterTitelbildRahmen mTitelbildRahmen;

        private SolidBrush mFuellBrush = new SolidBrush(Color.Silver);

        public PosterTitelfoto(PosterBuilder posterBuilder, Bitmap posterBitmap, PosterTitelbildRahmen titelbildRahmen)
            : base(posterBuilder, posterBitmap, PosterElementArt.Titelfoto, 0)
        {
            mTitelbildRahmen = titelbildRahmen;
        }

        public override void Draw(bool neuerUntergrund)
        {

            // The path is taken from the frame on every draw, so frame changes reach the clip
            // without rebuilding the element.
            mClippingBereich = mTitelbildRahmen.ClippingFoto;
            Graphics graphics = Graphics.FromImage(mPosterBitmap);
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.FillPath(mFuellBrush, mClippingBereich);
            graphics.Dispose();
            if (mTitelbildRahmen.RahmenGeaendert)
            {
                // A changed frame resets the scale to unknown, so base.Draw refits the photo.
                mFotoAusgabeScale = -1.0f;
                mTitelbildRahmen.RahmenGeaendert = false;
            }
            // Always true, so the silver-filled area becomes the saved background.
            base.Draw(true);
        }
    }
}
