/*
 * Builds a poster bitmap from a background, a film-roll image and a list of poster elements, and
 * shows it zoomed and scrolled in a WinForms panel. The elements draw into a shared edit bitmap,
 * and the panel's Paint handler scales the invalidated part of that bitmap into view, then draws
 * the hover and edit frames on top. The mouse handlers convert panel coordinates to bitmap
 * coordinates to find the element under the cursor, move a photo's content while dragging, or swap
 * the bitmaps of two photos dropped onto each other. For export, every element is pointed at a
 * separate larger bitmap, redrawn and saved as JPEG, then pointed back at the edit bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SimpleSerializing;       

namespace Kinoposter
{
    /// <summary>
    /// Every element is built with the edit bitmap, so all elements draw into the one image that
    /// the panel shows. BildAufbauen redraws the whole poster, while PosterElementChanged redraws a
    /// single element and repaints only its area.
    /// </summary>
    public class PosterBuilder
    {
        Bitmap mFilmrolleEditBitmap;        // Originalbitmap (Filmrolle)
        Bitmap mPosterEditBitmap;           // Posterbitmap
        Bitmap mFilmrolleExportBitmap;      // Originalbitmap (Filmrolle) für den Export
        Bitmap mPosterExportBitmap;         // Posterbitmap für den Export
        Panel mPosterPanel;                 // Panel für die Formularanzeige
        HScrollBar mHorizScrollbar;
        VScrollBar mVertScrollbar;
        /// <summary>
        /// This is the bitmap coordinate shown at the panel's top-left corner. ScrollbarScroll sets
        /// it, and all four coordinate conversions add or subtract it.
        /// </summary>
        Point mPanelBitmapUrsprung = new Point(0, 0);
        List<PosterElement> mPosterElemente = new List<PosterElement>();  // Posterelemente
        PosterHintergrund mHintergrund;
        /// <summary>
        /// At 1 the whole bitmap width fits the panel width; at 2 only half of it is visible. Zoom
        /// sets it only from 100 % upwards.
        /// </summary>
        float mZoomfaktor = 1;

        UCFotoTransform mFotoTransform;

        /// <summary>
        /// True from a press on an element until mouse up or leave; while it is set, MouseMove
        /// shifts the selected element's content.
        /// </summary>
        bool mInhaltVerschieben = false;
        /// <summary>
        /// The panel position of the last processed mouse event, so that each MouseMove shifts the
        /// content only by the distance since the previous one.
        /// </summary>
        Point mLetzteMausLoc;
        bool mMausZiehen = false;                               // Maustaste ist auf einem Element gedrückt

        bool mRendering = true;                                 // im Moment wird das Poster aufgebaut, zur Beschleunigung des Aufbaus erfolgt 
                                                                // hier keine Darstellung im Panel

        bool mFotoTauschRequest;                                // zum Drag & Drop
        /// <summary>
        /// An index into mPosterElemente, or -1 before the first hit. MouseDown sets it and keeps
        /// the old value on a press on empty space.
        /// </summary>
        int mSelIdxPosterElement = -1;

        Rectangle mElementRahmenMouseOver;                      // Rahmen MouseOver (in BitmapKoordinaten)
        Rectangle mElementRahmenEdit;                           // Bearbeiten-Rahmen (in BitmapKoordinaten)

        /// <summary>
        /// Both pens are 2 pixels wide, which is why frames are erased with a rectangle enlarged
        /// around them.
        /// </summary>
        Pen mElementRahmenPenMouseOver = new Pen(Color.Red, 2);
        Pen mElementRahmenPenEdit = new Pen(Color.LimeGreen, 2);

        /// <summary>
        /// Returns a new bitmap the size of the image, with its alpha scaled by opacity percent:
        /// 100 keeps it unchanged, 50 sets Matrix33 to 0.5 and 0 gives a fully transparent copy. On
        /// any exception it shows the message and returns null, so callers must check for null.
        /// </summary>
        Bitmap SetImageOpacity(Image image, int opacity)
        {
            try
            {
                //create a Bitmap the size of the image provided  
                Bitmap bmp = new Bitmap(image.Width, image.Height);

                //create a graphics object from the image  
                using (Graphics gfx = Graphics.FromImage(bmp))
                {

                    //create a color matrix object  
                    ColorMatrix matrix = new ColorMatrix();

                    //set the opacity  
                    matrix.Matrix33 = opacity / 100f;

                    //create image attributes  
                    ImageAttributes attributes = new ImageAttributes();

                    //set the color(opacity) of the image  
                    attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                    //now draw the image  
                    // From a 32 bpp ARGB copy: libgdiplus (Mono) applies the matrix's alpha only to
                    // images with an alpha channel and darkens the colours of others (a JPEG).
                    using (Bitmap argbImage = new Bitmap(image))
                    {
                        // The source rectangle is the whole image and the target is the whole new
                        // bitmap, so the copy is drawn 1:1 and only its alpha changes.
                        gfx.DrawImage(argbImage, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                    }
                    // The attributes are disposed here; the matrix needs no disposal.
                    attributes.Dispose();
                }

                // The caller owns the returned bitmap and has to dispose it.
                return bmp;
            }
            catch (Exception ex)
            { 
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills the whole poster bitmap with either a diagonal gradient from the top-left to the
        /// bottom-right corner or a solid colour. If a background picture is set, it is then drawn
        /// over the fill with its transparency, cropped to the poster's aspect ratio.
        /// </summary>
        void SetHintergrund(Bitmap posterBitmap, Graphics graphics)
        {
            Brush brush;
            if (mHintergrund.Farbverlauf)
            {
                // The gradient runs along the bitmap's diagonal, so FarbeVon sits at the top-left
                // corner and FarbeNach at the bottom-right.
                brush = new LinearGradientBrush(new Point(0, 0), new Point(posterBitmap.Width, posterBitmap.Height), mHintergrund.FarbeVon, mHintergrund.FarbeNach);
            }
            else
            {
                brush = new SolidBrush(mHintergrund.Farbe);
            }
            graphics.FillRectangle(brush, 0, 0, posterBitmap.Width, posterBitmap.Height);
            brush.Dispose();

            if (mHintergrund.Bild != null)
            {
                // ermittle den Quellbereich
                Rectangle zielRect = new Rectangle(0, 0, posterBitmap.Width, posterBitmap.Height);
                // Width divided by height of the poster; the source crop gets this same ratio so
                // the picture is not distorted.
                float zielRatio = (float)zielRect.Width / zielRect.Height;
                Rectangle quellRect;
                // The crop is centred and cuts the longer side. Example: for a 1000×1500 poster,
                // zielRatio is 0.667. A 1200×1200 picture gives 1200×0.667 = 800, which is not
                // greater than 1200, so the else branch keeps the full height and takes x =
                // (1200−800)/2 = 200 with a width of 800.
                if ((mHintergrund.Bild.Height * zielRatio) > mHintergrund.Bild.Width)
                {   // das Bild ist höher als es sein müsste (bzw. insbesondere höher als breit)
                    // Full width, a height of width / zielRatio, and vertical centring by half of
                    // the surplus height.
                    quellRect = new Rectangle(0, (int)((mHintergrund.Bild.Height - mHintergrund.Bild.Width / zielRatio) / 2f), mHintergrund.Bild.Width, (int)(mHintergrund.Bild.Width / zielRatio));
                }
                else
                {   // das Bild ist breiter als es sein müsste (bzw. insbesondere breiter als hoch)
                    quellRect = new Rectangle((int)((mHintergrund.Bild.Width - mHintergrund.Bild.Height * zielRatio) / 2f), 0, (int)(mHintergrund.Bild.Height * zielRatio), mHintergrund.Bild.Height);
                }

                // The opacity is applied to the full picture before cropping; the crop only
                // happens at DrawImage.
                Bitmap fotoBitmapTransform = SetImageOpacity(mHintergrund.Bild, mHintergrund.BildTransparenz);

                // null when SetImageOpacity failed and showed its message
                if (fotoBitmapTransform != null)
                {
                    // Scales the cropped source area onto the whole poster.
                    graphics.DrawImage(fotoBitmapTransform, zielRect, quellRect, GraphicsUnit.Pixel);
                    fotoBitmapTransform.Dispose();
                }
            }
        }

        /// <summary>
        /// Redraws the complete edit bitmap in layer order: background, then the film roll, then
        /// each element in list order, so later elements cover earlier ones. Refresh then repaints
        /// the panel at once.
        /// </summary>
        void BildAufbauen()
        {
            // No using block here; the Graphics is disposed explicitly at the end.
            Graphics posterGraphics = Graphics.FromImage(mPosterEditBitmap);
            posterGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // Hintergrund
            SetHintergrund(mPosterEditBitmap, posterGraphics);

            // Filmrolle
            posterGraphics.DrawImage(mFilmrolleEditBitmap, 0, 0);

            foreach (PosterElement posterElement in mPosterElemente)
            {
                // The elements draw into their own reference to the poster bitmap and not through
                // posterGraphics. That is why they must point at mPosterEditBitmap here.
                posterElement.Draw(true);
            }

            posterGraphics.Dispose();
            mPosterPanel.Refresh();
        }

        /// <summary>
        /// The scale factor is bitmap pixels per panel pixel. Example: a 4000-pixel bitmap, a
        /// 400-pixel panel and zoom 2 give 4000/(2×400) = 5, so panel x = 100 becomes 500 +
        /// mPanelBitmapUrsprung.X. The Y axis uses the same factor, which relies on the panel
        /// having the poster's aspect ratio.
        /// </summary>
        public Point PanelPointToBitmapPoint(Point panelPoint)
        {
            float zoomPanelBitmap = (float)mPosterEditBitmap.Width / (mZoomfaktor * mPosterPanel.Width);

            return new Point { X = (int)(panelPoint.X * zoomPanelBitmap + mPanelBitmapUrsprung.X), Y = (int)(panelPoint.Y * zoomPanelBitmap + mPanelBitmapUrsprung.Y) };
        }

        public Rectangle PanelRectToBitmapRect(Rectangle panelRect)
        {
            Point p1 = PanelPointToBitmapPoint(panelRect.Location);
            // Converts the opposite corner as a point as well, so the size is scaled and rounded
            // the same way as the position.
            Point p2 = PanelPointToBitmapPoint(panelRect.Location + panelRect.Size);

            return new Rectangle(p1.X, p1.Y, p2.X - p1.X, p2.Y - p1.Y);
        }

        /// <summary>
        /// Scales only a distance, without the scroll origin; this is used for mouse deltas.
        /// </summary>
        public int PanelValueToBitmapValue(int value)
        {
            float zoomPanelBitmap = (float)mPosterEditBitmap.Width / (mZoomfaktor * mPosterPanel.Width);

            return (int)(value * zoomPanelBitmap);
        }
        /// <summary>
        /// The inverse of PanelPointToBitmapPoint: it subtracts the origin and divides by the same
        /// factor. Bitmap points outside the visible area give negative or out-of-panel results.
        /// </summary>
        public Point BitmapPointToPanelPoint(Point bitmapPoint)
        {
            float zoomPanelBitmap = (float)mPosterEditBitmap.Width / (mZoomfaktor * mPosterPanel.Width);

            return new Point { X = (int)((bitmapPoint.X - mPanelBitmapUrsprung.X) / zoomPanelBitmap), Y = (int)((bitmapPoint.Y - mPanelBitmapUrsprung.Y) / zoomPanelBitmap) };
        }

        public Rectangle BitmapRectToPanelRect(Rectangle bitmapRect)
        {
            Point p1 = BitmapPointToPanelPoint(bitmapRect.Location);
            Point p2 = BitmapPointToPanelPoint(bitmapRect.Location + bitmapRect.Size);

            return new Rectangle(p1.X, p1.Y, p2.X - p1.X, p2.Y - p1.Y);
        }

        /// <summary>
        /// gibt zu den Koordinaten (im Panel-Koordinatensystem) das PosterElement zurück wo diese Koordinate liegt
        /// </summary>
        PosterElement GetPosterElementFuerMouse(int mouseX, int mouseY)
        {
            Point bitmapPoint = PanelPointToBitmapPoint(new Point(mouseX, mouseY));
            PosterElement found = null;
            foreach (PosterElement posterElement in mPosterElemente)
            {
                using (Region region = new Region(posterElement.ClippingPolygon))
                {
                    if (region.IsVisible(bitmapPoint))
                    {
                        found = posterElement;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Uses the same top-most rule as GetPosterElementFuerMouse, but returns the index. It
        /// searches from the end and stops at the first hit, and returns -1 if nothing is hit.
        /// </summary>
        int GetSelIdxPosterElementeFuerMouse(int mouseX, int mouseY)
        {
            Point bitmapPoint = PanelPointToBitmapPoint(new Point(mouseX, mouseY));

            for (int posIdx = mPosterElemente.Count - 1; posIdx >= 0; posIdx--)
            {
                using (Region region = new Region(mPosterElemente[posIdx].ClippingPolygon))
                {
                    if (region.IsVisible(bitmapPoint))
                    {
                        return posIdx;
                    }
                }
            }

            return -1;
        }
        void PosterPanelPaint(object sender, PaintEventArgs e)
        {
            // Mono paints an empty strip when the panel gets narrower; libgdiplus aborts the
            // program on DrawImage into a flat target, so there is nothing to draw.
            if (e.ClipRectangle.Width == 0 || e.ClipRectangle.Height == 0) { return; }
            // Draws the invalidated rectangle of the panel scaled from the matching bitmap area.
            // The element frames are then drawn on top in panel coordinates, so they stay 2 pixels
            // wide at every zoom.
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // The clip rectangle is converted into the source area of the bitmap; with zoom 1 and
            // factor 5, a 10×10 clip takes a 50×50 bitmap area.
            Rectangle panelClip = PanelRectToBitmapRect(e.ClipRectangle);

            // Only the invalidated part of the bitmap is scaled into the panel. The rectangle
            // overload: libgdiplus (Mono) ignores the source size in the one with three points.
            e.Graphics.DrawImage(mPosterEditBitmap, e.ClipRectangle, panelClip, GraphicsUnit.Pixel);

            // A width of 0 marks "no frame"; MouseMove sets it to 0 when the cursor leaves all
            // elements.
            if (mElementRahmenMouseOver.Width > 0)
            {
                Rectangle panelRect = BitmapRectToPanelRect(mElementRahmenMouseOver);
                e.Graphics.DrawRectangle(mElementRahmenPenMouseOver, panelRect);
            }
            if (mElementRahmenEdit.Width > 0)
            {
                Rectangle panelRect = BitmapRectToPanelRect(mElementRahmenEdit);
                e.Graphics.DrawRectangle(mElementRahmenPenEdit, panelRect);
            }
        }

        /// <summary>
        /// Also called directly by Zoom with null arguments, which are not used. Both scrollbar
        /// values are read as a percentage of the part of the bitmap that does not fit.
        /// </summary>
        void ScrollbarScroll(object sender, ScrollEventArgs e)
        {
            float zoomPanelBitmap = (float)mPosterEditBitmap.Width / (mZoomfaktor * mPosterPanel.Width);

            // The term panel width × factor is the visible bitmap width, equal to bitmap width /
            // zoom. Example: 4000 pixels at zoom 2 show 2000, which leaves 2000 to scroll; a
            // scrollbar value of 50 gives an origin of 1000. At zoom 1 the origin is always 0.
            mPanelBitmapUrsprung.X = (int)((mPosterEditBitmap.Width - mPosterPanel.Width * zoomPanelBitmap) * mHorizScrollbar.Value / 100f);
            // The height uses the width-based factor, because the panel is kept at the poster's
            // aspect ratio.
            mPanelBitmapUrsprung.Y = (int)((mPosterEditBitmap.Height - mPosterPanel.Height * zoomPanelBitmap) * mVertScrollbar.Value / 100f);

            mPosterPanel.Refresh();
        }

        /// <summary>
        /// Updates the hover frame and the cursor, decides whether a drag has become a photo swap,
        /// and otherwise shifts the selected element's content by the mouse movement.
        /// </summary>
        void PosterPanelMouseMove(object sender, MouseEventArgs e)
        {
            PosterElement posterElement = GetPosterElementFuerMouse(e.X, e.Y);
            if (posterElement != null)
            {
                if (System.Windows.Forms.Cursor.Current != System.Windows.Forms.Cursors.Hand)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
                }
                // The previous frame is erased before the new one is stored, so both the old and
                // the new area are repainted.
                Rectangle rect = BitmapRectToPanelRect(mElementRahmenMouseOver);

                // Rahmen löschen
                rect.Offset(-1, -1);
                // Example: a frame at 10,10,100,50 becomes 9,9 after the offset and 7,7,104,54
                // after Inflate. This gives a margin around the 2-pixel pen stroke, so the whole
                // old frame is repainted.
                rect.Inflate(2, 2);
                mPosterPanel.Invalidate(rect);

                // The hover frame is the element's outer rectangle in bitmap coordinates; the
                // Paint handler converts it back to the panel.
                mElementRahmenMouseOver = posterElement.ClippingOuterRectangle;
                rect = BitmapRectToPanelRect(mElementRahmenMouseOver);

                // neuen Rahmen anzeigen
                mPosterPanel.Invalidate(rect);
            }
            else
            {
                if (System.Windows.Forms.Cursor.Current != System.Windows.Forms.Cursors.Default)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                Rectangle rect = BitmapRectToPanelRect(mElementRahmenMouseOver);

                // Rahmen löschen
                rect.Offset(-1, -1);
                rect.Inflate(2, 2);
                mPosterPanel.Invalidate(rect);
                // Only the width is zeroed; that is the marker PosterPanelPaint checks.
                mElementRahmenMouseOver.Width = 0;
            }

            // Recomputed on every move: it is set only while the button is held over a photo that
            // is different from the selected photo. Moving back over the source photo clears it
            // again.
            mFotoTauschRequest = false;
            if (mMausZiehen && mSelIdxPosterElement >= 0 && (mPosterElemente[mSelIdxPosterElement] is PosterFoto) && (posterElement is PosterFoto) && mPosterElemente[mSelIdxPosterElement] != posterElement)
            {
                mFotoTauschRequest = true;
            }

            // Content moves only while no swap is pending, so dragging onto another photo does not
            // also shift the source photo.
            if (mInhaltVerschieben && mSelIdxPosterElement >= 0 && !mFotoTauschRequest)
            {
                // The mouse delta in panel pixels is scaled to bitmap pixels. At factor 5, a
                // movement of 3 panel pixels shifts the content by 15.
                int dpX = PanelValueToBitmapValue(e.X - mLetzteMausLoc.X);
                int dpY = PanelValueToBitmapValue(e.Y - mLetzteMausLoc.Y);
                mLetzteMausLoc.X = e.X;
                mLetzteMausLoc.Y = e.Y;
                mPosterElemente[mSelIdxPosterElement].VerschiebeInhalt(dpX, dpY);
            }
        }

        /// <summary>
        /// Sets up a possible drag: it stores the hit element's index and the start position that
        /// MouseMove measures deltas from.
        /// </summary>
        void PosterPanelMouseDown(object sender, MouseEventArgs e)
        {
            int selIdxPosterElement = GetSelIdxPosterElementeFuerMouse(e.X, e.Y);
            if (selIdxPosterElement >= 0)
            {
                // The selection index only changes on a hit. A press on empty space keeps the
                // previous index, but starts no drag that could swap its photo.
                mSelIdxPosterElement = selIdxPosterElement;
                mInhaltVerschieben = true;
                mLetzteMausLoc.X = e.X;
                mLetzteMausLoc.Y = e.Y;
            }
            // Dragging is only possible when the press hit an element.
            mMausZiehen = selIdxPosterElement >= 0;
        }
        /// <summary>
        /// Ends every drag. If a swap was pending, it exchanges the FotoBitmap of the source photo
        /// and the photo under the cursor, then raises FotoTausch.
        /// </summary>
        void PosterPanelMouseUp(object sender, MouseEventArgs e)
        {
            mInhaltVerschieben = false;
            mMausZiehen = false;

            if (mFotoTauschRequest)
            {   // tauschen
                // The cast to PosterFoto is valid because mFotoTauschRequest is only set when the
                // selected element is a PosterFoto.
                PosterElement posterElementSrc = mPosterElemente[mSelIdxPosterElement];
                PosterElement posterElementDst = GetPosterElementFuerMouse(e.X, e.Y);
                // The target is looked up again at the release point. A source without a bitmap
                // swaps nothing, while a target without a bitmap still takes the source's bitmap.
                if ((posterElementDst is PosterFoto) && ((PosterFoto)posterElementSrc).FotoBitmap != null)
                {   // Bitmaps tauschen
                    Bitmap tmp = ((PosterFoto)posterElementSrc).FotoBitmap;
                    ((PosterFoto)posterElementSrc).FotoBitmap = ((PosterFoto)posterElementDst).FotoBitmap;
                    ((PosterFoto)posterElementDst).FotoBitmap = tmp;
                    // Eventhandler auslösen
                    if (FotoTausch != null)
                    {
                        // The arguments carry the kind and film picture number of both photos
                        // after the exchange of their bitmaps.
                        FotoTauschEventArgs args = new FotoTauschEventArgs(posterElementSrc.ElementArt, ((PosterFoto)posterElementSrc).FilmBildNr, posterElementDst.ElementArt, ((PosterFoto)posterElementDst).FilmBildNr);
                        FotoTausch(this, args);
                    }
                }
            }
            // Cleared in every case, so a later click is not taken for a drop.
            mFotoTauschRequest = false;
        }

        /// <summary>
        /// Moves the edit frame to the clicked element and hands a clicked photo to the transform
        /// control. It then raises PosterElementClick. A click on empty space leaves the edit frame
        /// where it was.
        /// </summary>
        void PosterPanelMouseClick(object sender, MouseEventArgs e)
        {
            if (mFotoTauschRequest) { return; }                         // Drag & Drop wurde vollzogen

            PosterElement posterElement = GetPosterElementFuerMouse(e.X, e.Y);
            if (posterElement != null)
            {
                Rectangle rect = BitmapRectToPanelRect(mElementRahmenEdit);

                // Rahmen löschen
                rect.Offset(-1, -1);
                rect.Inflate(2, 2);
                // Erases the old edit frame with the same enlarged rectangle as for the hover
                // frame.
                mPosterPanel.Invalidate(rect);

                mElementRahmenEdit = posterElement.ClippingOuterRectangle;
                rect = BitmapRectToPanelRect(mElementRahmenEdit);

                // neuen Rahmen anzeigen
                mPosterPanel.Invalidate(rect);
            }

            // An is check on null is false, so a click on empty space does not change the photo
            // being edited.
            if (posterElement is PosterFoto)
            {
                mFotoTransform.EditPosterFoto = (PosterFoto)posterElement;
            }

            if (posterElement != null && PosterElementClick != null)
            {
                ElementEventArgs elementEventArgs = new ElementEventArgs(posterElement);
                PosterElementClick(this, elementEventArgs);
            }
        }

        /// <summary>
        /// Only raises PosterElementDoubleClick for the element under the cursor; it does nothing
        /// on empty space or without subscribers.
        /// </summary>
        void PosterPanelMouseDoubleClick(object sender, MouseEventArgs e)
        {
            PosterElement posterElement = GetPosterElementFuerMouse(e.X, e.Y);

            if (posterElement != null && PosterElementDoubleClick != null)
            {
                ElementEventArgs elementEventArgs = new ElementEventArgs(posterElement);
                PosterElementDoubleClick(this, elementEventArgs);
            }
        }

        /// <summary>
        /// Leaving the panel cancels any drag and pending swap, so a release outside the panel
        /// swaps and shifts nothing.
        /// </summary>
        void PosterPanelMouseLeave(object sender, EventArgs e)
        {
            mMausZiehen = false;
            mInhaltVerschieben = false;
            mFotoTauschRequest = false;
        }

        /// <summary>
        /// Keeps the panel at the poster's aspect ratio by deriving its width from its height, then
        /// moves the scrollbars along its right and bottom edges.
        /// </summary>
        void PosterPanelSizeChanged(object sender, EventArgs e)
        {
            // Setting Width below raises SizeChanged again, so the handler unsubscribes itself
            // until it is done.
            mPosterPanel.SizeChanged -= PosterPanelSizeChanged;

            int zielHeight;
            if (mHorizScrollbar.Visible)
            {
                // A visible horizontal scrollbar takes its own height from the panel height.
                // Example: a panel 600 high with a 17-pixel bar gives 583 × PosterRatio as the
                // width.
                zielHeight = mPosterPanel.Height - mHorizScrollbar.Height;
            }
            else
            {
                zielHeight = mPosterPanel.Height;
            }
            mPosterPanel.Width = (int)(zielHeight * PosterRatio);

            mHorizScrollbar.Top = mPosterPanel.Top + mPosterPanel.Height;
            mHorizScrollbar.Width = mPosterPanel.Width;

            mVertScrollbar.Left = mPosterPanel.Left + mPosterPanel.Width;
            mVertScrollbar.Height = mPosterPanel.Height;

            mPosterPanel.Refresh();

            mPosterPanel.SizeChanged += PosterPanelSizeChanged;
        }

        /// <summary>
        /// Width divided by height of the edit bitmap; PosterPanelSizeChanged uses it to size the
        /// panel.
        /// </summary>
        public float PosterRatio => (float)mPosterEditBitmap.Width / mPosterEditBitmap.Height;

        [SimpleSerialize]
        public PosterHintergrund Hintergrund
        {
            get { return mHintergrund; }
            // A new background is drawn at once only while Rendering is true; otherwise it takes
            // effect at the next BildAufbauen.
            set
            {
                mHintergrund = value;
                if (mRendering) { BildAufbauen(); }
            }
        }

        [SimpleSerialize]
        public float Zoomfaktor
        {
            // The setter only stores the value and neither repaints nor updates the scrollbars;
            // Zoom does both.
            get => mZoomfaktor;
            set => mZoomfaktor = value;
        }
        [SimpleSerialize]
        public List<PosterElement> PosterElemente => mPosterElemente;

        /// <summary>
        /// Setting a different value passes it on to every element. Setting the same value returns
        /// at once without touching the elements.
        /// </summary>
        public bool Rendering
        {
            get => mRendering;
            set
            {
                if (mRendering == value) { return; }
                mRendering = value;
                foreach (PosterElement posterElement in mPosterElemente)
                {
                    posterElement.Rendering = mRendering;
                }
            }
        }

        public delegate void ElementEventHandler(object sender, ElementEventArgs e);
        public event ElementEventHandler PosterElementClick;
        public event ElementEventHandler PosterElementDoubleClick;
        public delegate void FotoTauschEventHandler(object sender, FotoTauschEventArgs e);
        public event FotoTauschEventHandler FotoTausch;

        /// <summary>
        /// Uses the current mouse position rather than mSelIdxPosterElement, so it returns the
        /// top-most element under the cursor, or null.
        /// </summary>
        public PosterElement SelectedPosterElement
        {
            get
            {
                Point panelPoint = mPosterPanel.PointToClient(Control.MousePosition);
                int selIdxPosterElement = GetSelIdxPosterElementeFuerMouse(panelPoint.X, panelPoint.Y);
                if (selIdxPosterElement >= 0)
                {
                    return PosterElemente[selIdxPosterElement];
                }
                else { return null; }
            }
        }

        /// <summary>
        /// Places two 17-pixel scrollbars along the panel's bottom and right edges on the form,
        /// wires up all handlers, creates the edit bitmap and then the elements. The order of the
        /// elements in the list sets the drawing order and which element wins on an overlap.
        /// </summary>
        public PosterBuilder(Form formMain, Panel posterPanel, UCFotoTransform fotoTransform)
        {
            mPosterPanel = posterPanel;
            mFotoTransform = fotoTransform;

            mHorizScrollbar = new HScrollBar();
            mVertScrollbar = new VScrollBar();

            // Scrollbalken
            mHorizScrollbar.Location = new Point(mPosterPanel.Left, mPosterPanel.Bottom);
            mHorizScrollbar.Name = "PosterPanelHScrollbar";
            mHorizScrollbar.Size = new Size(mPosterPanel.Width, 17);

            mVertScrollbar.Location = new Point(mPosterPanel.Right, mPosterPanel.Top);
            mVertScrollbar.Name = "PosterPanelVScrollbar";
            mVertScrollbar.Size = new Size(17, mPosterPanel.Height);

            // The scrollbars belong to the form, not to the panel, so they are positioned in the
            // form's coordinates.
            formMain.Controls.Add(mHorizScrollbar);
            formMain.Controls.Add(mVertScrollbar);

            // Handler festlegen
            mPosterPanel.Paint += new PaintEventHandler(PosterPanelPaint);
            mPosterPanel.MouseMove += new MouseEventHandler(PosterPanelMouseMove);
            mPosterPanel.MouseClick += new MouseEventHandler(PosterPanelMouseClick);
            mPosterPanel.MouseDoubleClick += new MouseEventHandler(PosterPanelMouseDoubleClick);
            mPosterPanel.MouseDown += new MouseEventHandler(PosterPanelMouseDown);
            mPosterPanel.MouseUp += new MouseEventHandler(PosterPanelMouseUp);
            mPosterPanel.MouseLeave += new EventHandler(PosterPanelMouseLeave);
            mPosterPanel.SizeChanged += new EventHandler(PosterPanelSizeChanged);
            mHorizScrollbar.Scroll += new ScrollEventHandler(ScrollbarScroll);
            mVertScrollbar.Scroll += new ScrollEventHandler(ScrollbarScroll);

            // Hidden until Zoom is called with more than 100 %.
            mHorizScrollbar.Visible = false;
            mVertScrollbar.Visible = false;

            // die Grundlage ist immer die EditBitmap
            mFilmrolleEditBitmap = Properties.Resources.filmrolle_edit;
            // A clone, so that drawing into the poster does not change the film-roll image it
            // started from.
            mPosterEditBitmap = (Bitmap)mFilmrolleEditBitmap.Clone();
            // The template width must match the bitmap the elements draw into; ExportToJpg
            // switches it and switches it back.
            Postertemplate.SetAusgabebitmapWidth(mPosterEditBitmap.Width);

            // Hintergrund festlegen
            mHintergrund = new PosterHintergrund();
            mHintergrund.Farbverlauf = false;
            mHintergrund.Farbe = Color.Silver;

            // Objektname
            PosterText pt = new PosterText(this, mPosterEditBitmap, PosterElementArt.Objektname);
            pt.Text = "Objektname";
            mPosterElemente.Add(pt);

            // Filmtitel
            PosterFilmtitel pfmt = new PosterFilmtitel(this, mPosterEditBitmap);
            pfmt.FilmtitelID = 1;
            mPosterElemente.Add(pfmt);

            // Kinostart
            pt = new PosterText(this, mPosterEditBitmap, PosterElementArt.Kinostart);
            pt.Text = "";
            mPosterElemente.Add(pt);

            // Ass/Slogan
            pt = new PosterText(this, mPosterEditBitmap, PosterElementArt.AssSlogan);
            pt.Text = "Ass";
            mPosterElemente.Add(pt);

            // Titelinformation
            PosterTitelbildRahmen prtb = new PosterTitelbildRahmen(this, mPosterEditBitmap);
            prtb.RahmenID = 1;
            mPosterElemente.Add(prtb);

            // The title photo gets the title frame; PosterElementChanged redraws it when the frame
            // changes.
            PosterTitelfoto ptf = new PosterTitelfoto(this, mPosterEditBitmap, prtb);
            mPosterElemente.Add(ptf);

            // Nostalgiefoto
            PosterFoto pf0 = new PosterFoto(this, mPosterEditBitmap, PosterElementArt.Nostalgiefoto, 0);
            mPosterElemente.Add(pf0);

            // Lichtspielhaus
            pt = new PosterText(this, mPosterEditBitmap, PosterElementArt.Lichtspielhaus);
            mPosterElemente.Add(pt);

            // Dauervorstellung
            pt = new PosterText(this, mPosterEditBitmap, PosterElementArt.Dauervorstellung);
            mPosterElemente.Add(pt);

            // Ort
            pt = new PosterText(this, mPosterEditBitmap, PosterElementArt.Ort);
            mPosterElemente.Add(pt);

            // Gratulationstext
            pt = new PosterText(this, mPosterEditBitmap, PosterElementArt.Gratulation);
            mPosterElemente.Add(pt);

            // Unterschriften
            pt = new PosterText(this, mPosterEditBitmap, PosterElementArt.Unterschriften);
            mPosterElemente.Add(pt);

            // Fotos
            for (int pos = 1; pos <= 26; pos++)
            {
                PosterFoto pf = new PosterFoto(this, mPosterEditBitmap, PosterElementArt.Filmfoto, pos);
                mPosterElemente.Add(pf);
            }
        }

        /// <summary>
        /// Redraws one element into the bitmap and invalidates only its outer rectangle on the
        /// panel. Update then repaints it at once, without waiting for the message loop.
        /// </summary>
        public void PosterElementChanged(PosterElement posterElement)
        {
            posterElement.Draw(false);

            // invalidieren
            Point p1 = BitmapPointToPanelPoint(posterElement.ClippingOuterRectangle.Location);
            // The top-right and bottom-left corners give the width and height of the panel
            // rectangle after conversion.
            Point p2 = BitmapPointToPanelPoint(new Point(posterElement.ClippingOuterRectangle.Right, posterElement.ClippingOuterRectangle.Top));
            Point p3 = BitmapPointToPanelPoint(new Point(posterElement.ClippingOuterRectangle.Left, posterElement.ClippingOuterRectangle.Bottom));

            if (posterElement.ElementArt == PosterElementArt.TitelbildRahmen)
            {   // die Grösse des Titelbildrahmens hat Einfluss auf den Titelbildtext
                PosterElement pet = GetPosterElement(PosterElementArt.Titelfoto);
                if (pet != null)
                {
                    pet.Draw(false);
                }
            }

            // Width is taken from p2 and height from p3, both measured from p1.
            mPosterPanel.Invalidate(new Rectangle(p1.X, p1.Y, p2.X - p1.X, p3.Y - p1.Y));
            mPosterPanel.Update();
        }

        /// <summary>
        /// Values below 100 are ignored. Example: 150 gives mZoomfaktor 1.5 and shows both
        /// scrollbars; 100 hides them and brings the origin back to 0.
        /// </summary>
        public void Zoom(int zoomProzent)
        {
            if (zoomProzent < 100) { return; }

            if (zoomProzent == 100)
            {
                mHorizScrollbar.Visible = false;
                mVertScrollbar.Visible = false;
            }
            else
            {
                mHorizScrollbar.Visible = true;
                mVertScrollbar.Visible = true;
            }
            mZoomfaktor = zoomProzent / 100f;
            // Recomputes the origin from the current scrollbar positions for the new zoom, so the
            // view stays at the same relative scroll position.
            ScrollbarScroll(null, null);
            mPosterPanel.Refresh();
        }

        /// <summary>
        /// liefert das Posterelement zur angegebenen ElementArt und ggf. Position
        /// </summary>
        public PosterElement GetPosterElement(PosterElementArt posterElementArt, int filmPosition)
        {
            for (int pos = 0; pos < mPosterElemente.Count; pos++)
            {
                if (mPosterElemente[pos].ElementArt == posterElementArt)
                {
                    if (mPosterElemente[pos] is PosterFoto)
                    {
                        if ((mPosterElemente[pos] as PosterFoto).FilmBildNr == filmPosition)
                        {
                            return mPosterElemente[pos];
                        }
                    }
                    else
                    {
                        return mPosterElemente[pos];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// liefert das Posterelement zur angegebenen ElementArt
        /// </summary>
        public PosterElement GetPosterElement(PosterElementArt posterElementArt)
        {
            // Passes 0, so among photos only the one with picture number 0 can be found, for
            // example the nostalgia photo.
            return GetPosterElement(posterElementArt, 0);
        }

        public Panel PosterPanel => mPosterPanel;


        /// <summary>
        /// The public entry point for a full redraw of the edit bitmap and the panel.
        /// </summary>
        public void BildNeuAufbauen()
        {
            BildAufbauen();
        }

        /// <summary>
        /// Renders the poster again at export size from a separate film-roll image and saves it as
        /// JPEG with quality 95, while a progress form shows the steps. The success message only
        /// appears if no exception left the try block.
        /// </summary>
        public void ExportToJpg(string dateiname)
        {
            FormProgress frmProgress = new FormProgress(mPosterPanel.FindForm());
            frmProgress.Status = "Exportiere Posterbild...";
            frmProgress.Execute();

            // Filmrolle laden
            mFilmrolleExportBitmap = Properties.Resources.filmrolle_finish;
            frmProgress.FortschrittProzent = 5;

            // Posterbitmap
            mPosterExportBitmap = (Bitmap)mFilmrolleExportBitmap.Clone();
            // While exporting, the template width and every element's target bitmap point to the
            // export bitmap. Both are switched back to the edit bitmap further down, also when the
            // export fails.
            Postertemplate.SetAusgabebitmapWidth(mPosterExportBitmap.Width);
            frmProgress.FortschrittProzent = 10;

            // Bitmap in den Elementen austauschen
            foreach (PosterElement posterElement in mPosterElemente)
            {
                // Every element now draws into the export bitmap, which is larger than the edit
                // bitmap.
                posterElement.PosterBitmap = mPosterExportBitmap;
            }
            frmProgress.FortschrittProzent = 20;

            // Posterbild aufbauen
            Graphics posterGraphics = Graphics.FromImage(mPosterExportBitmap);
            posterGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            try
            {
                // Hintergrund festlegen
                SetHintergrund(mPosterExportBitmap, posterGraphics);
                frmProgress.FortschrittProzent = 40;

                // Filmrolle
                posterGraphics.DrawImage(mFilmrolleExportBitmap, 0, 0);
                frmProgress.FortschrittProzent = 50;

                // alle Elemente ausgeben
                foreach (PosterElement posterElement in mPosterElemente)
                {
                    posterElement.Draw(true);
                }
                frmProgress.FortschrittProzent = 60;

                // Export
                EncoderParameters encoderParameter = new EncoderParameters(1);
                encoderParameter.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 95L);
                // GetEncoder looks up the codec by the JPEG format GUID.
                mPosterExportBitmap.Save(dateiname, GetEncoder(ImageFormat.Jpeg), encoderParameter);
                frmProgress.FortschrittProzent = 70;
            }
            finally
            {
                Postertemplate.SetAusgabebitmapWidth(mPosterEditBitmap.Width);
                // Bitmap in den Elementen wieder zurückschreiben
                foreach (PosterElement posterElement in mPosterElemente)
                {
                    // Without this step the elements would keep drawing into the export bitmap,
                    // which is disposed just below.
                    posterElement.PosterBitmap = mPosterEditBitmap;
                }
                frmProgress.FortschrittProzent = 100;

                frmProgress.Close();

                posterGraphics.Dispose();
                mPosterExportBitmap.Dispose();
                mFilmrolleExportBitmap.Dispose();
            }

            MessageBox.Show("Posterbild wurde exportiert!");
        }

        /// <summary>
        /// Returns the codec whose format GUID matches the given format, or null if none is found.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            foreach (var codec in ImageCodecInfo.GetImageDecoders())
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
    }
}
