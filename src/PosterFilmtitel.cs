/*
 * Draws a title image, picked by a numeric ID from the application's resources, onto the poster
 * bitmap at the top-left corner of the element's outer clipping rectangle. The image's pixel size
 * is scaled from a 4725 by 7085 reference to the poster bitmap's actual size. Setting FilmtitelID
 * reloads the image and, while rendering is on, notifies the poster builder.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using SimpleSerializing;

namespace Kinoposter
{
    /// <summary>
    /// "Der Film" aus dem Schriftsatz
    /// </summary>
    public class PosterFilmtitel : PosterElement
    {
        private int mFilmtitelID;
        private Bitmap mFilmtitelBitmap;

        /// <summary>
        /// Eigenschaften einladen, die zur ID-Zahl eines Filmtitelbildes gehören
        /// </summary>
        private void FilmtitelLaden()
        {
            // The resource name is "DerFilm" plus the ID, e.g. ID 3 looks up "DerFilm3";
            // ResourceManager.GetObject returns null for an unknown name, and Draw then draws
            // nothing of its own.
            mFilmtitelBitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject(string.Format("DerFilm{0}", mFilmtitelID));
        }

        #region Board

        protected override void InitFuerNeueBitmap()
        {
            base.InitFuerNeueBitmap();
            // The image is reloaded each time the element is set up for a new poster bitmap.
            FilmtitelLaden();
        }

        public PosterFilmtitel(PosterBuilder posterBuilder,
                               Bitmap posterBitmap)
            : base(posterBuilder, posterBitmap, PosterElementArt.DerFilm)
        {
        }

        public override void Draw(bool neuerUntergrund)
        {
            base.Draw(neuerUntergrund);

            if (mFilmtitelBitmap == null)
            {
                return;
            }

            Graphics g = Graphics.FromImage(mPosterBitmap);
            // Bildteil wieder einzeichnen
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Rectangle gr = ClippingOuterRectangle;
            Point p1 = gr.Location;
            // Source pixels are scaled by poster size over the 4725 reference, e.g. a 1000-pixel
            // wide image on a 2362-pixel wide poster gives 1000*2362/4725 ≈ 499.9, truncated to
            // 499.
            Point p2 = new Point((int)(gr.Location.X + mFilmtitelBitmap.Width * mPosterBitmap.Width / 4725f), gr.Location.Y);
            Point p3 = new Point(gr.Location.X, (int)(gr.Location.Y + mFilmtitelBitmap.Height * mPosterBitmap.Height / 7085f));
            Point[] destinationPoints = { p1, p2, p3 };
            // The three points give the upper-left, upper-right and lower-left corners of the
            // target, so DrawImage stretches the whole source rectangle to the scaled size.
            g.DrawImage(mFilmtitelBitmap, destinationPoints,
                        new Rectangle(0, 0, mFilmtitelBitmap.Width, mFilmtitelBitmap.Height), GraphicsUnit.Pixel);
            g.Dispose();
        }


        /// <summary>
        /// Moving and scaling change nothing here; the position comes only from
        /// ClippingOuterRectangle in Draw.
        /// </summary>
        public override void VerschiebeInhalt(int ausgabeDeltaX, int ausgabeDeltaY)
        {
        }

        protected override void SkaliereInhalt()
        {
        }
        #endregion

        #region Eigenschaften

        [SimpleSerialize]
        public int FilmtitelID
        {
            get { return mFilmtitelID; }
            set 
            {
                // Setting the same ID again neither reloads the image nor notifies the builder.
                if (mFilmtitelID != value)
                {
                    mFilmtitelID = value;
                    FilmtitelLaden();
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
