/*
 * Converts coordinates between the fixed template width of 4725 units and the pixel width of the
 * current output bitmap, using one width ratio for both X and Y. SetAusgabebitmapWidth must be
 * called before any conversion, and the int versions truncate toward zero.
 */
using System.Drawing;

namespace Kinoposter
{
    static class Postertemplate
    {
        private static float mPostervorlageWidth = 4725.0F; // auf der Vorlage: 450mm
        /// <summary>
        /// Zero until set.
        /// </summary>
        private static float mAusgabebitmapWidth = 0.0F;

        public static void SetAusgabebitmapWidth(int width)
        {
            mAusgabebitmapWidth = width;
        }

        public static Point ScaleToVorlagePoint(Point ausgabePoint)
        {
            Point vorlagePoint = new Point();

            vorlagePoint.X = (int)(ausgabePoint.X * mPostervorlageWidth / mAusgabebitmapWidth);
            vorlagePoint.Y = (int)(ausgabePoint.Y * mPostervorlageWidth / mAusgabebitmapWidth);

            return vorlagePoint;
        }

        public static Point ScaleToAusgabePoint(Point vorlagePoint)
        {
            Point ausgabePoint = new Point();

            ausgabePoint.X = (int)(vorlagePoint.X * mAusgabebitmapWidth / mPostervorlageWidth);
            ausgabePoint.Y = (int)(vorlagePoint.Y * mAusgabebitmapWidth / mPostervorlageWidth);

            return ausgabePoint;
        }
        /// <summary>
        /// With output width 945: ScaleToAusgabe(100) = 100 * 945 / 4725 = 20.
        /// </summary>
        public static int ScaleToAusgabe(int vorlageKoord)
        {
            return (int)(vorlageKoord * mAusgabebitmapWidth / mPostervorlageWidth);
        }
        public static float ScaleToAusgabe(float vorlageKoord)
        {
            return vorlageKoord * mAusgabebitmapWidth / mPostervorlageWidth;
        }

        /// <summary>
        /// And back: ScaleToVorlage(20) = 100, while ScaleToVorlage(1) = 5, so here one output
        /// pixel is five template units.
        /// </summary>
        public static int ScaleToVorlage(int ausgabeKoord)
        {
            return (int)(ausgabeKoord * mPostervorlageWidth / mAusgabebitmapWidth);
        }
        public static float ScaleToVorlage(float ausgabeKoord)
        {
            return ausgabeKoord * mPostervorlageWidth / mAusgabebitmapWidth;
        }
    }
}
