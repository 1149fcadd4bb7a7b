/*
 * Event data naming two photos, each given as an element kind plus an image number, set once in
 * the constructor and readable afterward through four get-only properties.
 */
using System;

namespace Kinoposter
{
    public class FotoTauschEventArgs : EventArgs
    {
        private PosterElementArt mElementArtFoto1;
        private PosterElementArt mElementArtFoto2;
        private int mBildNr1;
        private int mBildNr2;

        /// <summary>
        /// Arguments come in pairs, each kind followed by its number, and are stored as given
        /// without any check, so Foto1 and Foto2 keep the caller's order.
        /// </summary>
        public FotoTauschEventArgs(PosterElementArt foto1ElementArt, int foto1BildNr, PosterElementArt foto2ElementArt, int foto2BildNr)
        {
            mElementArtFoto1 = foto1ElementArt;
            mBildNr1 = foto1BildNr;
            mElementArtFoto2 = foto2ElementArt;
            mBildNr2 = foto2BildNr;
        }

        public PosterElementArt Foto1ElementArt
        {
            get { return mElementArtFoto1; }
        }

        public int Foto1BildNr
        {
            get { return mBildNr1; }
        }

        public PosterElementArt Foto2ElementArt
        {
            get { return mElementArtFoto2; }
        }

        public int Foto2BildNr
        {
            get { return mBildNr2; }
        }
    }
}
