/*
 * Draws the frame around the title picture, a frame image chosen by RahmenID from RahmenList and
 * centred on a fixed anchor at about 20.5 % of the poster width and 42.3 % of its height.
 * RahmenLaden places the frame relative to that anchor, builds mClippingFoto from the frame's
 * inner outline and, for colourable frames, mRahmenBorderPath from its outer outline, and replaces
 * the base ClippingPolygon with the frame rectangle when the frame sticks out of it. Draw fills
 * the band between outer and inner outline with a solid or gradient brush and then draws the frame
 * image on top. Colour and gradient setters notify the builder only on a real change.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using SimpleSerializing;

namespace Kinoposter
{
    /// <summary>
    /// "Unser Titelbild" mit Rahmen
    /// </summary>
    public class PosterTitelbildRahmen : PosterElement
    {
        private int mRahmenID;
        private Bitmap mRahmenBitmap;
        private Point mAnkerpunkt;
        private Point mRahmenUrsprung;
        private GraphicsPath mClippingFoto;
        private GraphicsPath mRahmenBorderPath;
        private bool mFarbverlauf = false;
        private Color mFarbe;
        private Color mFarbeVon;
        private Color mFarbeNach;
        /// <summary>
        /// Set to true whenever RahmenID changes; only the RahmenGeaendert property sets it back.
        /// </summary>
        private bool mRahmenGeaendert = false;

        /// <summary>
        /// für die ID-Zahl eines Rahmens die Werte Mechanikausschnitt, Rohausschnitt und Ursprungspunkt laden
        /// </summary>
        private void RahmenLaden()
        {
            // Rahmen-Grafiken einladen
            Rahmen r = RahmenList.Instance.GetRahmen(mRahmenID);
            // Rahmen.MainImage loads the PNG from disk again on each access.
            mRahmenBitmap = r.MainImage;
            // Ursprungspunkt der oberen linken Ecke des Rahmens berechnen; Ankerpunkt ist vorgegeben in 4725 skaliert 
            mRahmenUrsprung.X = (int)(mAnkerpunkt.X - mRahmenBitmap.Width / 2 * mPosterBitmap.Width / 4725f);
            mRahmenUrsprung.Y = (int)(mAnkerpunkt.Y - mRahmenBitmap.Height / 2 * mPosterBitmap.Height / 7085f);
            // Werte des Mechanikausschnitts aus einem ResourcenSting laden
            Point[] mechInnenRand;
            Point[] ursprungsBezogen;
            // The inner outline points are relative to the frame's top-left corner and are shifted
            // by mRahmenUrsprung below; the second output is not needed here.
            LoadPosterelementdataFromResource(r.ClipText, out mechInnenRand, out _);
            ursprungsBezogen = new Point[mechInnenRand.Length];
            for (int i = 0; i < mechInnenRand.Length; i++)
            {
                ursprungsBezogen[i].X = mechInnenRand[i].X + mRahmenUrsprung.X;
                ursprungsBezogen[i].Y = mechInnenRand[i].Y + mRahmenUrsprung.Y;
            }
            // Resetting first keeps the outline of a previously loaded frame out of the path.
            mClippingFoto.Reset();
            mClippingFoto.AddPolygon(ursprungsBezogen);
            // Rohbild-Grösse einladen und passendes ClippingPolygon auf dem "Bedienfeld" berechnen
            Rectangle rohAusschnitt = new Rectangle();
            rohAusschnitt.Location = mRahmenUrsprung;
            rohAusschnitt.Size = new Size(Postertemplate.ScaleToAusgabe(mRahmenBitmap.Width),
                                                Postertemplate.ScaleToAusgabe(mRahmenBitmap.Height));
            Rectangle clip = Rectangle.Round(ClippingPolygon.GetBounds());
            // If the frame rectangle reaches past the clipping polygon's bounds on any side, the
            // polygon becomes exactly that rectangle; otherwise it stays as it is.
            if (rohAusschnitt.Left < clip.Left ||
                rohAusschnitt.Top < clip.Top ||
                rohAusschnitt.Right > clip.Right ||
                rohAusschnitt.Bottom > clip.Bottom)
            {
                ClippingPolygon.Reset();
                ClippingPolygon.AddRectangle(rohAusschnitt);
            }
            // Cleared for every frame, so a non-colourable frame leaves it empty and Draw skips
            // the fill.
            mRahmenBorderPath.Reset();
            if (r.Faerbbar)
            {
                LoadPosterelementdataFromResource(r.BorderText, out mechInnenRand, out _);
                ursprungsBezogen = new Point[mechInnenRand.Length];
                for (int i = 0; i < mechInnenRand.Length; i++)
                {
                    ursprungsBezogen[i].X = mechInnenRand[i].X + mRahmenUrsprung.X;
                    ursprungsBezogen[i].Y = mechInnenRand[i].Y + mRahmenUrsprung.Y;
                }
                mRahmenBorderPath.Reset();
                // An empty outer outline leaves the path empty, which Draw treats like a
                // non-colourable frame.
                if (ursprungsBezogen.Length > 0)
                {
                    mRahmenBorderPath.AddPolygon(ursprungsBezogen);
                }
            }
        }

        #region Board

        protected override void InitFuerNeueBitmap()
        {
            base.InitFuerNeueBitmap();
            // The anchor follows the bitmap size, e.g. a 4725 by 7085 poster gives a point close
            // to (970, 3000).
            mAnkerpunkt = new Point((int)(0.205291f * mPosterBitmap.Width), (int)(0.4234298f * mPosterBitmap.Height));
            RahmenLaden();
        }

        public PosterTitelbildRahmen(PosterBuilder posterBuilder, Bitmap posterBitmap)
            : base(posterBuilder, posterBitmap, PosterElementArt.TitelbildRahmen)
        {
            mClippingFoto = new GraphicsPath();
            mRahmenBorderPath = new GraphicsPath();
            // Computes the same anchor as InitFuerNeueBitmap; both paths are created here so
            // RahmenLaden can reset and refill them.
            mAnkerpunkt = new Point((int)(0.205291f * mPosterBitmap.Width), (int)(0.4234298f * mPosterBitmap.Height));
        }

        public override void Draw(bool neuerUntergrund)
        {
            base.Draw(neuerUntergrund);

            if (mRahmenBitmap == null)
            {
                return;
            }

            Graphics g = Graphics.FromImage(mPosterBitmap);
            // Rahmen wieder einzeichnen
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Point p1 = mRahmenUrsprung;
            Point p2 = new Point((int)(mRahmenUrsprung.X + mRahmenBitmap.Width * mPosterBitmap.Width / 4725f), mRahmenUrsprung.Y);
            Point p3 = new Point(mRahmenUrsprung.X, (int)(mRahmenUrsprung.Y + mRahmenBitmap.Height * mPosterBitmap.Height / 7085f));
            Point[] destinationPoints = {p1, p2, p3};
            if (mRahmenBorderPath.PointCount > 0)
            {
                Region reg = new Region(mRahmenBorderPath);
                // XOR of outer and inner outline leaves the band between them when the inner
                // outline lies inside the outer, so the photo opening is not painted.
                reg.Xor(mClippingFoto);
                Brush drawBrush;
                if (mFarbverlauf)
                {
                    // The gradient runs from the frame's top-left to its bottom-right corner.
                    drawBrush = new LinearGradientBrush(p1, new Point(p2.X, p3.Y), mFarbeVon, mFarbeNach);
                }
                else
                {
                    drawBrush = new SolidBrush(mFarbe);
                }

                g.FillRegion(drawBrush, reg);
                drawBrush.Dispose();
                reg.Dispose();
            }
            // The frame image is drawn after the fill so it lies over the coloured band.
            g.DrawImage(mRahmenBitmap, destinationPoints,
                        new Rectangle(0, 0, mRahmenBitmap.Width, mRahmenBitmap.Height), GraphicsUnit.Pixel);
            g.Dispose();
        }

        public override void VerschiebeInhalt(int ausgabeDeltaX, int ausgabeDeltaY)
        {
        }

        protected override void SkaliereInhalt()
        {
        }
        #endregion

        #region Eigenschaften

        [SimpleSerialize]
        public int RahmenID
        {
            get { return mRahmenID; }
            set 
            {
                // Setting the same ID again neither reloads the frame nor marks it as changed.
                if (mRahmenID != value)
                {
                    mRahmenID = value;
                    RahmenLaden();
                    mRahmenGeaendert = true;
                    if (mRendering)
                    {
                        mPosterBuilder.PosterElementChanged(this);
                    }
                }
            }
        }

        public GraphicsPath ClippingFoto
        {
            // Returns the live path object, which RahmenLaden resets and refills, so holders see
            // later frame changes.
            get { return mClippingFoto; }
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

        public bool RahmenGeaendert
        {
            get { return mRahmenGeaendert; }
            set { mRahmenGeaendert = value; }
        }

        #endregion
    }
}
