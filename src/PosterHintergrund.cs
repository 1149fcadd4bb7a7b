/*
 * Holds the poster background settings: one color or a gradient between two colors, plus an
 * optional image with a transparency value. The image itself has no SimpleSerialize attribute and
 * is stored only through Bild64Base, which turns it into a PNG encoded as Base64 text and back.
 */
using SimpleSerializing;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Kinoposter
{
    public class PosterHintergrund
    {
        private bool mFarbverlauf;
        private Color mFarbe;
        private Color mFarbeVon;
        private Color mFarbeNach;
        private Bitmap mBild;
        private int mBildTransparenz;

        [SimpleSerialize]
        public bool Farbverlauf
        {
            get { return mFarbverlauf; }
            set { mFarbverlauf = value; }
        }
        [SimpleSerialize]
        public Color Farbe
        {
            get { return mFarbe; }
            set { mFarbe = value; }
        }
        [SimpleSerialize]
        public Color FarbeVon
        {
            get { return mFarbeVon; }
            set { mFarbeVon = value; }
        }
        [SimpleSerialize]
        public Color FarbeNach
        {
            get { return mFarbeNach; }
            set { mFarbeNach = value; }
        }
        public Bitmap Bild
        {
            get { return mBild; }
            set { mBild = value; }
        }
        [SimpleSerialize]
        public int BildTransparenz
        {
            get { return mBildTransparenz; }
            // The transparency is stored as given; no range is checked here.
            set { mBildTransparenz = value; }
        }
        [SimpleSerialize]
        public string Bild64Base
        {
            get
            {
                // Converting Image to Base64String
                if (Bild == null) return "";

                using (MemoryStream mStream = new MemoryStream())
                {
                    // Each read encodes the whole image again.
                    Bild.Save(mStream, ImageFormat.Png);
                    return Convert.ToBase64String(mStream.ToArray());
                }
            }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    // Converting Base64String to Image
                    // A copy, as a bitmap read from a stream needs that stream as long as it lives.
                    using (MemoryStream mStream = new MemoryStream(Convert.FromBase64String(value)))
                    using (Bitmap bild = new Bitmap(mStream))
                    {
                        Bild = new Bitmap(bild);
                    }
                }
                else
                {
                    Bild = null;
                }
            }
        }
    }
}
