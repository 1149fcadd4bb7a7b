/*
 * Event data that carries one poster element, stored at construction and returned unchanged by
 * SelectedElement.
 */
using System;

namespace Kinoposter
{
    public class ElementEventArgs : EventArgs
    {
        private PosterElement mPosterElement;

        public ElementEventArgs(PosterElement posterElement)
        {
            mPosterElement = posterElement;
        }

        public PosterElement SelectedElement
        {
            get { return mPosterElement; }
        }
    }
}
