/*
 * Base for each part of the poster that is drawn into a shared poster bitmap. On construction it
 * reads the element's outline and alignment angle from a text resource chosen by the element kind,
 * scales the outline to the output bitmap and keeps it as the clipping path. Drawing first saves
 * or restores the bitmap area under that path, so subclasses paint over a known background.
 * Subclasses supply scaling and moving of their content, and the angle and scale setters only
 * react while Rendering is true.
 */
using SimpleSerializing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;

namespace Kinoposter
{
    public abstract class PosterElement
    {
        protected PosterBuilder mPosterBuilder;
        protected Bitmap mPosterBitmap;
        protected PosterElementArt mPosterElementArt;
        protected int mFilmBildNr;
        protected int mAusrichtungWinkel = 0;
        /// <summary>
        /// Outline in output-bitmap pixels, rebuilt by GetClippingBereichUndAusrichtung whenever
        /// the target bitmap changes.
        /// </summary>
        protected GraphicsPath mClippingBereich;
        /// <summary>
        /// Copy of the poster pixels under the outline's bounding rectangle, taken before the
        /// element draws and used to wipe it out again.
        /// </summary>
        protected Bitmap mUntergrundBitmap;
        protected float mScaleFaktor = 1.0F;
        /// <summary>
        /// Added to mAusrichtungWinkel by PosterFoto when it computes its rotated frame.
        /// </summary>
        protected int mWinkelDifferenz;
        /// <summary>
        /// While false, the WinkelDifferenz and ScaleFaktor setters only store their values.
        /// </summary>
        protected bool mRendering;

        public PosterElement(PosterBuilder posterBuilder, Bitmap posterBitmap, PosterElementArt posterElementArt, int filmBildNr)
        {
            mPosterBuilder = posterBuilder;
            mPosterBitmap = posterBitmap;
            mPosterElementArt = posterElementArt;
            mFilmBildNr = filmBildNr;

            // The element kind and film image number must be set before this, as both choose the
            // resource.
            GetClippingBereichUndAusrichtung();
        }

        public PosterElement(PosterBuilder posterBuilder, Bitmap posterBitmap, PosterElementArt posterElementArt)
            : this(posterBuilder, posterBitmap, posterElementArt, 0)
        {
        }

        protected abstract void SkaliereInhalt();

        public abstract void VerschiebeInhalt(int ausgabeDeltaX, int ausgabeDeltaY);

        /// <summary>
        /// Parses whitespace-separated tokens and skips the first one. A token containing '°' sets
        /// the angle, and every other token is an "x,y" point. Example: "100.5,200" splits at the
        /// first comma, '.' becomes ',' so the de-DE culture reads 100,5, which truncates to X =
        /// 100 and Y = 200. Without an angle token the angle is 0, and with several the last one
        /// wins.
        /// </summary>
        protected void LoadPosterelementdataFromResource(string resPosterelement, out Point[] polygonPoints, out int winkel)
        {
            char[] trenner = new char[] { '\r', '\n', ' ' };
            List<Point> polygonPointList = new List<Point>();
            winkel = 0;

            string[] coords = resPosterelement.Split(trenner, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < coords.Length; i++)
            {
                if (coords[i].IndexOf('°') >= 0)
                {
                    string winkelS = coords[i].Replace("°", "");
                    winkel = Int32.Parse(winkelS);
                }
                else
                {
                    Point point = new Point();
                    string xS = coords[i].Substring(0, coords[i].IndexOf(','));
                    string yS = coords[i].Substring(coords[i].IndexOf(',') + 1);
                    xS = xS.Replace('.', ',');
                    yS = yS.Replace('.', ',');
                    point.X = (int)Single.Parse(xS, CultureInfo.GetCultureInfo("de-DE"));
                    point.Y = (int)Single.Parse(yS, CultureInfo.GetCultureInfo("de-DE"));
                    polygonPointList.Add(point);
                }
            }

            polygonPoints = new Point[polygonPointList.Count];

            for (int i = 0; i < polygonPointList.Count; i++)
            {
                polygonPoints[i] = polygonPointList[i];
            }

            // Resource points are in template units; with an output width of 945, X = 100 becomes
            // 100 * 945 / 4725 = 20.
            for (int i = 0; i < polygonPoints.Length; i++)
            {
                polygonPoints[i].X = Postertemplate.ScaleToAusgabe(polygonPoints[i].X);
                polygonPoints[i].Y = Postertemplate.ScaleToAusgabe(polygonPoints[i].Y);
            }
        }

        /// <summary>
        /// Builds a new clipping path and sets mAusrichtungWinkel from the resource for the element
        /// kind; for kinds without a resource the angle keeps its previous value.
        /// </summary>
        protected void GetClippingBereichUndAusrichtung()
        {
            mClippingBereich = new GraphicsPath();
            Point[] polygonPoints;

            switch (mPosterElementArt)
            {
                case PosterElementArt.Objektname:
                    LoadPosterelementdataFromResource(Properties.Resources.Objektname, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.AssSlogan:
                    LoadPosterelementdataFromResource(Properties.Resources.AssSlogan, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.DerFilm:
                    LoadPosterelementdataFromResource(Properties.Resources.DerFilm, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.Kinostart:
                    LoadPosterelementdataFromResource(Properties.Resources.Kinostart, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.Gratulation:
                    LoadPosterelementdataFromResource(Properties.Resources.Gratulation, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.Unterschriften:
                    LoadPosterelementdataFromResource(Properties.Resources.Widmung, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.Lichtspielhaus:
                    LoadPosterelementdataFromResource(Properties.Resources.Lichtspielhaus, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.Ort:
                    LoadPosterelementdataFromResource(Properties.Resources.Ort, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.Dauervorstellung:
                    LoadPosterelementdataFromResource(Properties.Resources.Dauervorstellung, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.Nostalgiefoto:
                    LoadPosterelementdataFromResource(Properties.Resources.nostalgie, out polygonPoints, out mAusrichtungWinkel);
                    mClippingBereich.AddPolygon(polygonPoints);
                    break;
                case PosterElementArt.Filmfoto:
                    // Only film image numbers 0 to 26 look up a resource named "film" plus the
                    // number; other numbers leave the path empty.
                    if (mFilmBildNr >= 0 && mFilmBildNr <= 26)
                    {
                        string resFilmbild = Properties.Resources.ResourceManager.GetString("film" + mFilmBildNr.ToString());
                        LoadPosterelementdataFromResource(resFilmbild, out polygonPoints, out mAusrichtungWinkel);
                        mClippingBereich.AddPolygon(polygonPoints);
                    }
                    break;
                // The title photo gets no outline here; PosterTitelfoto assigns its path from its
                // frame when drawing.
                case PosterElementArt.Titelfoto:
                    break;
                default:
                    break;
            }

            // An empty path falls back to a 1x1 rectangle, so bounds, clipping and the background
            // copy still work on a non-empty area.
            if (mClippingBereich.PointCount == 0)
            {
                mClippingBereich.AddRectangle(new Rectangle(0, 0, 1, 1));
            }
        }

        /// <summary>
        /// With neuerUntergrund true, replaces the saved copy with the poster area inside the
        /// outline's bounds. With false, paints the saved copy back, clipped to the outline so
        /// pixels outside the polygon stay untouched. Nothing is painted before a copy exists.
        /// </summary>
        protected void DrawUntergrund(bool neuerUntergrund)
        {
            // der ursprüngliche Bereich wird wiederhergestellt:
            Graphics graphics = Graphics.FromImage(mPosterBitmap);
            if (!neuerUntergrund)
            {
                graphics.SetClip(ClippingPolygon);
                if (mUntergrundBitmap != null)
                {
                    graphics.DrawImage(mUntergrundBitmap, ClippingOuterRectangle);
                }
            }
            else
            {
                // The previous copy is released before a new one is taken, since each Bitmap holds
                // unmanaged memory.
                mUntergrundBitmap?.Dispose();
                mUntergrundBitmap = mPosterBitmap.Clone(ClippingOuterRectangle, PixelFormat.Undefined);
            }

            graphics.Dispose();
        }

        /// <summary>
        /// Subclasses call this first so their drawing lands on a freshly saved or restored
        /// background.
        /// </summary>
        public virtual void Draw(bool neuerUntergrund)
        {
            DrawUntergrund(neuerUntergrund);
        }

        protected virtual void InitFuerNeueBitmap()
        {
            // fuer das Zeichnen in eine neue Bitmap notwendig
            // z.B. aktueller Zoomfaktor beim Foto

            // da die Werte proportional zu evtl. vorhandenem Zoomfaktor sind,
            // muessen die richtigen Punkte zum Clippen Ausgabetechnisch "neu" ermittelt werden
            GetClippingBereichUndAusrichtung();
        }

        /// <summary>
        /// Gives for example "{Filmfoto 3}" for film image 3 or "{Kinostart}" for other kinds.
        /// </summary>
        public override string ToString()
        {
            string s;

            s = "{" + ElementArt.ToString();
            if (mPosterElementArt == PosterElementArt.Filmfoto) s = s + " " + mFilmBildNr.ToString();
            s = s + "}";

            return s;
        }

        public Bitmap PosterBitmap
        {
            get { return mPosterBitmap; }
            // A new target bitmap rebuilds the outline, because its pixel coordinates depend on
            // the output width.
            set
            {
                mPosterBitmap = value;
                InitFuerNeueBitmap();
            }
        }

        public PosterElementArt ElementArt
        {
            get { return mPosterElementArt; }
        }

        public GraphicsPath ClippingPolygon
        {
            get { return mClippingBereich; }
        }

        public Rectangle ClippingOuterRectangle
        {
            // This rounded rectangle is both the place the background is copied from and the place
            // it is drawn back to.
            get { return Rectangle.Round(mClippingBereich.GetBounds()); }
        }

        [SimpleSerialize]
        public int WinkelDifferenz
        {
            get { return mWinkelDifferenz; }
            set
            {
                mWinkelDifferenz = value;
                // Outside rendering, for example while values are being loaded, the angle is only
                // stored.
                if (mRendering) mPosterBuilder.PosterElementChanged(this);
            }
        }
        [SimpleSerialize]
        public float ScaleFaktor
        {
            get { return mScaleFaktor; }
            set
            {
                mScaleFaktor = value;
                // The factor is applied through the subclass's SkaliereInhalt, which in PosterFoto
                // also raises it to at least 1.
                if (mRendering) SkaliereInhalt();
            }
        }
        public bool Rendering
        {
            get { return mRendering; }
            set { mRendering = value; }
        }
    }
}
