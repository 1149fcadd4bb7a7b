/*
 * Builds and edits a poster in the main window. The constructor creates the poster builder and the
 * project manager, and fills the Fotos tab with 28 photo pickers: one title photo, one nostalgia
 * photo and 26 film photos. Edits made in the tab pages are written to elements fetched from the
 * builder. Clicks on the poster go the other way and open the tab and editor for the clicked
 * element. Pickers are tied to poster photos only by their Name, "fawFilmfoto" plus a number, and
 * their Tag, which several handlers parse. The right-hand example picture is redrawn on every
 * resize, and its two clickable regions are mapped from image pixels to the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using Kinoposter.Properties;

namespace Kinoposter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Owns the poster elements and draws them into pnlPoster. Most editor handlers fetch their
        /// element from it with GetPosterElement and write the new values onto that element.
        /// </summary>
        private PosterBuilder mPosterBuilder;
        /// <summary>
        /// Loads, saves and resets projects. It receives the photo picker panel as well as the
        /// builder, so the pickers must exist before it is created.
        /// </summary>
        private ProjektManager mProjektManager;

        /// <summary>
        /// Win32 system-command message and its context-help command. Sent together, they put the
        /// window into the same What's-This mode as the title-bar help button that HelpButton
        /// enables.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_CONTEXTHELP = 0xF180;

        /// <summary>
        /// An empty string means the poster has not been opened or saved yet, and
        /// tbnSpeichern_Click then asks for a path.
        /// </summary>
        private string mProjektdateiname = "";
        /// <summary>
        /// Link hot spots in client coordinates of pbxBeispiele, recomputed in frmMain_SizeChanged.
        /// Until the first resize they are empty rectangles, so Contains reports false.
        /// </summary>
        private Rectangle rectLinkTutorial;
        private Rectangle rectLinkTorteDex;
        /// <summary>
        /// Link hot spots in pixel coordinates of Resources.hintergrundbild, not of the picture
        /// box. frmMain_SizeChanged maps them into rectLinkTutorial and rectLinkTorteDex each time
        /// the layout changes.
        /// </summary>
        private Rectangle rectLinkTutorialImg = new Rectangle(526, 1034, 429, 291);
        private Rectangle rectLinkTorteDexImg = new Rectangle(488, 1800, 340, 263);
        /// <summary>
        /// Help viewer, created as the last step of the constructor, after the initial project load
        /// or reset.
        /// </summary>
        private Hilfe mHilfe;
        /// <summary>
        /// Set on each mouse move over pbxBeispiele and read on click, so a click acts on the
        /// region where the pointer was last seen.
        /// </summary>
        private bool mouseOverLinkTutorial = false;
        private bool mouseOverLinkTorteDex = false;

        /// <summary>
        /// Used by hilfeToolStripButton_Click to send the context-help system command to this
        /// window.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Drops any mouse capture held in this thread, such as one left from the toolbar click,
        /// before the context-help command is sent.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Setting the name also updates the title bar. "…\Plakat.kpt" gives "Kinoposter -
        /// Plakat.kpt", and "" restores the plain title.
        /// </summary>
        private string Projektdateiname
        {
            get { return mProjektdateiname; }
            set
            {
                mProjektdateiname = value;
                if (mProjektdateiname != "")
                {
                    this.Text = String.Format("Kinoposter - {0}", Path.GetFileName(mProjektdateiname));
                }
                else
                {
                    this.Text = "Kinoposter";
                }
            }
        }

        /// <summary>
        /// Asks whether to save and returns whether closing may go on. Yes saves through
        /// tbnSpeichern_Click and returns true. No returns true without saving. Cancel, or
        /// dismissing the box, returns false.
        /// </summary>
        private bool Schliessen()
        {
            DialogResult savePoster;
            savePoster = MessageBox.Show("Soll das Kinoposter gespeichert werden?", "Programm beenden",
                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (savePoster == DialogResult.Yes)
            {
                // The event args are null, and tbnSpeichern_Click does not read them. If that
                // method asks for a path and its dialog is cancelled, nothing is saved and this
                // method still returns true.
                tbnSpeichern_Click(this, null);
            }
            if (savePoster == DialogResult.Yes || savePoster == DialogResult.No)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the editor for a clicked photo element. With no bitmap yet, the Fotos tab is shown
        /// and the picker whose Name matches the element's kind is told to select a file; for film
        /// photos the FilmBildNr must match too, e.g. "fawFilmfoto7". With a bitmap, the Foto
        /// anpassen tab is shown instead.
        /// </summary>
        private void FotocontrolAktivieren(PosterFoto fotoElem, int filmBildNr)
        {
            if (fotoElem.FotoBitmap == null)
            {
                tbcPosterdesign.SelectedTab = tbpFotos;
                foreach (Control fc in flpFotoauswahl.Controls)
                {
                    if (fc is UCFotoAuswahl)
                    {
                        UCFotoAuswahl faw = (UCFotoAuswahl)fc;
                        if (((fotoElem.ElementArt == PosterElementArt.Titelfoto) && (faw.Name == "fawTitelfoto")) ||
                            ((fotoElem.ElementArt == PosterElementArt.Nostalgiefoto) && (faw.Name == "fawNostalgiefoto")) ||
                            ((fotoElem.ElementArt == PosterElementArt.Filmfoto) && (faw.Name == "fawFilmfoto" + fotoElem.FilmBildNr.ToString())))
                        {
                            faw.Auswaehlen();
                        }
                    }
                }
            }
            else
            {
                tbcPosterdesign.SelectedTab = tbpFotoAnpassung;
            }
        }

        /// <summary>
        /// Handles clicks on poster elements by switching to the tab that edits that kind of
        /// element. For text elements it then clicks the matching radio button, whose Click handler
        /// builds the text editor.
        /// </summary>
        private void PosterelementClick(object sender, ElementEventArgs e)
        {
            PosterElement elem = e.SelectedElement;
            switch (elem.ElementArt)
            {
                case PosterElementArt.Objektname:
                    // The tab is selected before PerformClick. A radio button's PerformClick
                    // raises Click only when the button can be selected, and that needs the button
                    // to be visible on the current tab.
                    tbcPosterdesign.SelectedTab = tbpTexte;
                    rbnObjektname.PerformClick();
                    break;
                // The film title and the picture frame are edited on the Design tab, which needs
                // no further selection.
                case PosterElementArt.DerFilm:
                    tbcPosterdesign.SelectedTab = tbpDesign;
                    break;
                case PosterElementArt.AssSlogan:
                    tbcPosterdesign.SelectedTab = tbpTexte;
                    rbnPosterSlogan.PerformClick();
                    break;
                case PosterElementArt.Kinostart:
                    tbcPosterdesign.SelectedTab = tbpTexte;
                    rbnKinostart.PerformClick();
                    break;
                case PosterElementArt.TitelbildRahmen:
                    tbcPosterdesign.SelectedTab = tbpDesign;
                    break;
                case PosterElementArt.Titelfoto:
                    FotocontrolAktivieren((PosterFoto)elem, 0);
                    break;
                case PosterElementArt.Nostalgiefoto:
                    FotocontrolAktivieren((PosterFoto)elem, 0);
                    break;
                case PosterElementArt.Lichtspielhaus:
                    tbcPosterdesign.SelectedTab = tbpTexte;
                    rbnLichtspielhaus.PerformClick();
                    break;
                case PosterElementArt.Ort:
                    tbcPosterdesign.SelectedTab = tbpTexte;
                    rbnOrt.PerformClick();
                    break;
                case PosterElementArt.Dauervorstellung:
                    tbcPosterdesign.SelectedTab = tbpTexte;
                    rbnDauervorstellung.PerformClick();
                    break;
                case PosterElementArt.Gratulation:
                    tbcPosterdesign.SelectedTab = tbpKlappe;
                    rbnKlappenSlogan.PerformClick();
                    break;
                case PosterElementArt.Unterschriften:
                    tbcPosterdesign.SelectedTab = tbpKlappe;
                    rbnFreitextWidmung.PerformClick();
                    break;
                case PosterElementArt.Filmfoto:
                    FotocontrolAktivieren((PosterFoto)elem, ((PosterFoto)elem).FilmBildNr);
                    break;
            }
        }

        /// <summary>
        /// Copies the chosen title ID onto the poster's DerFilm element. The cast expects the
        /// builder to return a PosterFilmtitel for that kind.
        /// </summary>
        private void FilmtitelChanged(object sender, EventArgs e)
        {
            ((PosterFilmtitel)mPosterBuilder.GetPosterElement(PosterElementArt.DerFilm)).FilmtitelID =
                ((UCFilmtitel)sender).FilmtitelID;
        }

        /// <summary>
        /// The order here matters. Controls exist only after InitializeComponent, and the builder
        /// must exist before the background editor reads from it. The pickers go into
        /// flpFotoauswahl before the ProjektManager is given that panel and loads or resets a
        /// project. An empty projektdateiname starts a new poster.
        /// </summary>
        public frmMain(string projektdateiname)
        {
            InitializeComponent();
            // Both project dialogs start in the user's Personal (documents) folder, while the JPG
            // export dialog keeps its default.
            ofdProjekt.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            sfdProjekt.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The builder draws into pnlPoster and is handed ucFotoTransform; its element-click
            // and photo-swap events are wired straight after.
            mPosterBuilder = new PosterBuilder(this, pnlPoster, ucFotoTransform);
            mPosterBuilder.PosterElementClick += PosterelementClick;
            mPosterBuilder.FotoTausch += FotosTauschen;

            // Pickers are found again by Name and Tag elsewhere. The Name carries the slot and the
            // Tag holds the PosterElementArt.
            UCFotoAuswahl faw;
            faw = new UCFotoAuswahl();
            faw.Name = "fawTitelfoto";
            faw.Titel = "Titelfoto";
            faw.Tag = PosterElementArt.Titelfoto;
            faw.FotoSelected += faw_FotoSelected;
            faw.HelpRequested += flpFotoauswahl_HelpRequested;
            flpFotoauswahl.Controls.Add(faw);

            faw = new UCFotoAuswahl();
            faw.Name = "fawNostalgiefoto";
            faw.Titel = "Nostalgiefoto";
            faw.Tag = PosterElementArt.Nostalgiefoto;
            faw.FotoSelected += faw_FotoSelected;
            faw.HelpRequested += flpFotoauswahl_HelpRequested;
            flpFotoauswahl.Controls.Add(faw);

            // Adds 26 film photo pickers numbered 1 to 26, so with the two above the panel holds
            // 28 pickers. The number is appended without padding, e.g. "fawFilmfoto10".
            for (int ii = 1; ii <= 26; ii++)
            {
                faw = new UCFotoAuswahl();
                faw.Name = "fawFilmfoto" + ii.ToString();
                faw.Titel = "Filmfoto " + ii.ToString();
                faw.Tag = PosterElementArt.Filmfoto;
                faw.FotoSelected += faw_FotoSelected;
                faw.HelpRequested += flpFotoauswahl_HelpRequested;
                flpFotoauswahl.Controls.Add(faw);
            }

            // Seeds the background editor from the builder's initial background before any project
            // is loaded. Farbe after the gradient's colours, since it fills both colour fields.
            ucFarbwaehlerHintergrund.FarbeVon = mPosterBuilder.Hintergrund.FarbeVon;
            ucFarbwaehlerHintergrund.FarbeNach = mPosterBuilder.Hintergrund.FarbeNach;
            ucFarbwaehlerHintergrund.Farbe = mPosterBuilder.Hintergrund.Farbe;
            ucFarbwaehlerHintergrund.Farbverlauf = mPosterBuilder.Hintergrund.Farbverlauf;

            ucTitelbildrahmen.LoadRahmen();
            ucFilmtitel.LoadFilmtitel();
            mProjektManager = new ProjektManager(mPosterBuilder, flpFotoauswahl);
            if (projektdateiname != "")
            {
                Projektdateiname = projektdateiname;
                this.Cursor = Cursors.WaitCursor;
                // Loads the file under the name just stored, then copies the loaded background
                // into the editor with HintergrundwaehlerLaden.
                mProjektManager.Load(mProjektdateiname);
                HintergrundwaehlerLaden();
                this.Cursor = Cursors.Default;
            }
            else
            {
                mProjektManager.Neu();
            }
            // Deleting a photo in the transform control clears the matching picker through
            // FotoLoeschen.
            ucFotoTransform.FotoGeloescht += FotoLoeschen;
            mHilfe = new Hilfe(this);
        }

        /// <summary>
        /// Keeps the pickers in step when the builder swaps two photos. It finds the picker for
        /// each side by kind, and for film photos also by the number after "fawFilmfoto". It then
        /// swaps their file names and bitmaps. If either picker is not found, nothing changes.
        /// </summary>
        private void FotosTauschen(object sender, FotoTauschEventArgs e)
        {
            UCFotoAuswahl ausw = null;
            UCFotoAuswahl ausw2 = null;
            foreach (Control fc in flpFotoauswahl.Controls)
            {
                if (fc is UCFotoAuswahl)
                {
                    UCFotoAuswahl faw = (UCFotoAuswahl)fc;

                    if ((PosterElementArt)faw.Tag == e.Foto1ElementArt)
                    {
                        if (e.Foto1ElementArt == PosterElementArt.Filmfoto)
                        {
                            // IndexOf finds the prefix at 0, and 11 is its length. So
                            // "fawFilmfoto12" yields "12", and the picker matches when
                            // e.Foto1BildNr is 12.
                            if (int.Parse(faw.Name.Substring(faw.Name.IndexOf("fawFilmfoto") + 11)) == e.Foto1BildNr)
                            {
                                ausw = faw;
                            }
                        }
                        else
                        {
                            ausw = faw;
                        }
                    }
                    // This is a separate if, not else-if, so when both photos are of one kind the
                    // same picker is checked for both sides.
                    if ((PosterElementArt)faw.Tag == e.Foto2ElementArt)
                    {
                        if (e.Foto2ElementArt == PosterElementArt.Filmfoto)
                        {
                            if (int.Parse(faw.Name.Substring(faw.Name.IndexOf("fawFilmfoto") + 11)) == e.Foto2BildNr)
                            {
                                ausw2 = faw;
                            }
                        }
                        else
                        {
                            ausw2 = faw;
                        }
                    }
                }
            }
            if ((ausw != null) && (ausw2 != null))
            {
                Bitmap tmpBitmap;
                string tmpDateiname;
                // Three-way swap through temporaries. The file name and the bitmap move together,
                // so each picker keeps a matching pair.
                tmpBitmap = ausw.FotoBitmap;
                tmpDateiname = ausw.Dateiname;
                ausw.Dateiname = ausw2.Dateiname;
                ausw.FotoBitmap = ausw2.FotoBitmap;
                ausw2.Dateiname = tmpDateiname;
                ausw2.FotoBitmap = tmpBitmap;
            }
        }

        /// <summary>
        /// Clears the picker for the photo that the transform control is editing. The sender must
        /// be a UCFotoTransform, because its EditPosterFoto decides which picker matches: by kind,
        /// and for film photos also by number.
        /// </summary>
        private void FotoLoeschen(object sender, EventArgs e)
        {
            UCFotoAuswahl ausw = null;
            PosterFoto elem = ((UCFotoTransform)sender).EditPosterFoto;
            foreach (Control fc in flpFotoauswahl.Controls)
            {
                if (fc is UCFotoAuswahl)
                {
                    ausw = (UCFotoAuswahl)fc;
                    if ((PosterElementArt)ausw.Tag == elem.ElementArt)
                    {
                        if (elem.ElementArt == PosterElementArt.Filmfoto)
                        {
                            if (int.Parse(ausw.Name.Substring(ausw.Name.IndexOf("fawFilmfoto") + 11)) == elem.FilmBildNr)
                            {
                                ausw.Loeschen();
                            }
                        }
                        else
                        {
                            ausw.Loeschen();
                        }
                    }
                }
            }
        }

        private void mniBeenden_Click(object sender, EventArgs e)
        {
            // frmMain_FormClosing asks whether to save
            Close();
        }

        /// <summary>
        /// Zoom entries like "150 %" become 150 once spaces and percent signs are removed. Typed
        /// text that is not an integer, such as "abc" or an empty box, throws in int.Parse and is
        /// ignored, leaving the zoom as it was. Exceptions from Zoom are swallowed too.
        /// </summary>
        private void cbxZoom_TextChanged(object sender, EventArgs e)
        {
            string wert;
            wert = cbxZoom.Text;
            wert = wert.Replace(" ", "");
            wert = wert.Replace("%", "");
            try
            {
                mPosterBuilder.Zoom(int.Parse(wert));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes a newly chosen picture to the poster photo for the picker that raised the event.
        /// The kind and the slot come from the picker's Name.
        /// </summary>
        private void faw_FotoSelected(object sender, EventArgs e)
        {
            string nm;
            // Titelfoto and slot 0 are the defaults. They are used for the title picker and for
            // any name that matches none of the checks.
            PosterElementArt elemArt = PosterElementArt.Titelfoto;
            int filmBildNr = 0;

            nm = ((UCFotoAuswahl)sender).Name;
            if (nm == "fawTitelfoto")
            {
                elemArt = PosterElementArt.Titelfoto;
            }
            if (nm == "fawNostalgiefoto")
            {
                elemArt = PosterElementArt.Nostalgiefoto;
            }
            if (nm.IndexOf("fawFilmfoto") >= 0)
            {
                elemArt = PosterElementArt.Filmfoto;
                // Same prefix parse as in FotosTauschen: "fawFilmfoto3" gives slot 3.
                filmBildNr = int.Parse(nm.Substring(nm.IndexOf("fawFilmfoto") + 11));
            }
            ((PosterFoto)mPosterBuilder.GetPosterElement(elemArt, filmBildNr)).FotoBitmap =
                ((UCFotoAuswahl)sender).FotoBitmap;
        }

        /// <summary>
        /// Resets to a new poster. Projektdateiname is left as it is, so Speichern afterwards
        /// writes to the last opened or saved file.
        /// </summary>
        private void tbnNeu_Click(object sender, EventArgs e)
        {
            mProjektManager.Neu();
        }

        /// <summary>
        /// The name is stored before loading, so the title bar already shows the new file while
        /// Load runs.
        /// </summary>
        private void tbnOeffnen_Click(object sender, EventArgs e)
        {
            if (ofdProjekt.ShowDialog() == DialogResult.OK)
            {
                Projektdateiname = ofdProjekt.FileName;
                this.Cursor = Cursors.WaitCursor;
                mProjektManager.Load(mProjektdateiname);
                HintergrundwaehlerLaden();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// After loading, the background editor is refreshed from the loaded background so it
        /// shows the project's values. Bild first, since it resets the colours; Farbe sets both
        /// colour fields, the gradient's colours follow only for a gradient; BildTransparenz last,
        /// since a changed value raises Changed and the background is then taken from the editor.
        /// </summary>
        private void HintergrundwaehlerLaden()
        {
            ucFarbwaehlerHintergrund.Bild = mPosterBuilder.Hintergrund.Bild;
            ucFarbwaehlerHintergrund.Farbe = mPosterBuilder.Hintergrund.Farbe;
            if (mPosterBuilder.Hintergrund.Farbverlauf)
            {
                ucFarbwaehlerHintergrund.FarbeVon = mPosterBuilder.Hintergrund.FarbeVon;
                ucFarbwaehlerHintergrund.FarbeNach = mPosterBuilder.Hintergrund.FarbeNach;
            }
            ucFarbwaehlerHintergrund.Farbverlauf = mPosterBuilder.Hintergrund.Farbverlauf;
            ucFarbwaehlerHintergrund.BildTransparenz = mPosterBuilder.Hintergrund.BildTransparenz;
        }

        /// <summary>
        /// Asks for a path only when none is known; the &amp;&amp; short-circuits, so the dialog is
        /// skipped otherwise. If the dialog is cancelled, the name stays empty and nothing is
        /// saved.
        /// </summary>
        private void tbnSpeichern_Click(object sender, EventArgs e)
        {
            if ((Projektdateiname == "") && (sfdProjekt.ShowDialog() == DialogResult.OK))
            {
                Projektdateiname = sfdProjekt.FileName;
            }

            if (Projektdateiname != "")
            {
                this.Cursor = Cursors.WaitCursor;
                mProjektManager.Save(Projektdateiname);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Always shows the save dialog. If it is cancelled, the poster is still saved under the
        /// current name when one exists; only when there is no name at all is nothing written.
        /// Unlike Speichern, no wait cursor is shown.
        /// </summary>
        private void mniSpeichernUnter_Click(object sender, EventArgs e)
        {
            if (sfdProjekt.ShowDialog() == DialogResult.OK)
            {
                Projektdateiname = sfdProjekt.FileName;
            }

            if (Projektdateiname != "")
            {
                mProjektManager.Save(Projektdateiname);
            }
        }

        /// <summary>
        /// Has the same effect as the form's title-bar help button. After the system command, the
        /// next click on a control raises its HelpRequested event, and the handlers below map that
        /// event to help topics.
        /// </summary>
        private void hilfeToolStripButton_Click(object sender, EventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, (IntPtr)SC_CONTEXTHELP, IntPtr.Zero);
        }

        /// <summary>
        /// Replaces the builder's background with a fresh PosterHintergrund built from all six
        /// editor values, instead of changing the existing one.
        /// </summary>
        private void HintergrundChanged(object sender, EventArgs e)
        {
            UCHintergrund ucfh = (UCHintergrund)sender;
            PosterHintergrund posterHintergrund = new PosterHintergrund();
            posterHintergrund.Farbe = ucfh.Farbe;
            posterHintergrund.FarbeVon = ucfh.FarbeVon;
            posterHintergrund.FarbeNach = ucfh.FarbeNach;
            posterHintergrund.Farbverlauf = ucfh.Farbverlauf;
            posterHintergrund.Bild = ucfh.Bild;
            posterHintergrund.BildTransparenz = ucfh.BildTransparenz;
            mPosterBuilder.Hintergrund = posterHintergrund;
        }

        /// <summary>
        /// Click fires after a CheckBox has toggled itself, so Checked already holds the new state.
        /// Without a nostalgia photo element, the choice stays in the checkbox only.
        /// </summary>
        private void cbxNostalgieChamois_Click(object sender, EventArgs e)
        {
            PosterFoto elem;
            elem = (PosterFoto)mPosterBuilder.GetPosterElement(PosterElementArt.Nostalgiefoto);
            if (elem != null)
            {
                elem.ChamoisStilisiert = cbxNostalgieChamois.Checked;
            }
        }

        /// <summary>
        /// Shows the text editor for one text element in the given panel. The previous editor is
        /// disposed, then a UCPostertext bound to the element is added and sized to the panel
        /// width. A missing element throws, after the old editor is already gone.
        /// </summary>
        private void PostertextControlAnzeigen(FlowLayoutPanel flowLayoutPanel,
            PosterElementArt posterElementArt)
        {
            PosterText elem;
            elem = (PosterText)mPosterBuilder.GetPosterElement(posterElementArt);
            // Clear only removes the earlier editor, so it is disposed
            for (int i = flowLayoutPanel.Controls.Count - 1; i >= 0; i--)
            {
                // Runs backwards because disposing a child also removes it from the collection.
                // Counting up would skip every other control.
                flowLayoutPanel.Controls[i].Dispose();
            }
            flowLayoutPanel.Controls.Clear();
            if (elem != null)
            {
                UCPostertext ucpt = new UCPostertext();
                ucpt.EditPosterText = elem;
                ucpt.Parent = flowLayoutPanel;
                // The width fills the client width minus the editor's left and right margins. For
                // example, a 359-pixel client area and 3-pixel margins give 353.
                ucpt.Width = flowLayoutPanel.ClientSize.Width - ucpt.Margin.Right - ucpt.Margin.Left;
                flowLayoutPanel.Controls.Add(ucpt);
            }
            else
            {
                throw new Exception(string.Format("{0}-Element fehlt", posterElementArt));
            }
        }

        private void rbnKinostart_Click(object sender, EventArgs e)
        {
            PostertextControlAnzeigen(flpTexteEdit, PosterElementArt.Kinostart);
        }

        private void rbnObjektname_Click(object sender, EventArgs e)
        {
            PostertextControlAnzeigen(flpTexteEdit, PosterElementArt.Objektname);
        }

        /// <summary>
        /// The poster's Slogan button edits the AssSlogan element.
        /// </summary>
        private void rbnPosterSlogan_Click(object sender, EventArgs e)
        {
            PostertextControlAnzeigen(flpTexteEdit, PosterElementArt.AssSlogan);
        }

        private void rbnOrt_Click(object sender, EventArgs e)
        {
            PostertextControlAnzeigen(flpTexteEdit, PosterElementArt.Ort);
        }

        /// <summary>
        /// On the Klappe tab, Slogan edits the Gratulation element and Freitext / Widmung edits the
        /// Unterschriften element, both shown in flpKlappeEdit rather than flpTexteEdit.
        /// </summary>
        private void rbnKlappenSlogan_Click(object sender, EventArgs e)
        {
            PostertextControlAnzeigen(flpKlappeEdit, PosterElementArt.Gratulation);
        }

        private void rbnFreitextWidmung_Click(object sender, EventArgs e)
        {
            PostertextControlAnzeigen(flpKlappeEdit, PosterElementArt.Unterschriften);
        }

        private void rbnLichtspielhaus_Click(object sender, EventArgs e)
        {
            PostertextControlAnzeigen(flpTexteEdit, PosterElementArt.Lichtspielhaus);
        }

        private void rbnDauervorstellung_Click(object sender, EventArgs e)
        {
            PostertextControlAnzeigen(flpTexteEdit, PosterElementArt.Dauervorstellung);
        }

        /// <summary>
        /// Copies all five frame settings onto the existing frame element in place, unlike the
        /// background, which is replaced as a whole.
        /// </summary>
        private void ucTitelbildrahmen_Changed(object sender, EventArgs e)
        {
            PosterTitelbildRahmen elem = (PosterTitelbildRahmen)
                                           mPosterBuilder.GetPosterElement(PosterElementArt.TitelbildRahmen);
            elem.RahmenID = ucTitelbildrahmen.RahmenID;
            elem.Farbe = ucTitelbildrahmen.Farbe;
            elem.FarbeVon = ucTitelbildrahmen.FarbeVon;
            elem.FarbeNach = ucTitelbildrahmen.FarbeNach;
            elem.Farbverlauf = ucTitelbildrahmen.Farbverlauf;
        }

        /// <summary>
        /// Runs for Schliessen in the menu and for the window's close box alike, so both share the
        /// save prompt in Schliessen.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Schliessen() == false)
            {
                // Abbruch signalisieren, um die Anwendung nicht zu schliessen
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Exports only after a file is chosen; the builder then writes the JPG to that path.
        /// </summary>
        private void tbnJpgExport_Click(object sender, EventArgs e)
        {
            if (sfdJpgExport.ShowDialog() == DialogResult.OK)
            {
                mPosterBuilder.ExportToJpg(sfdJpgExport.FileName);
            }
        }

        /// <summary>
        /// The license request, license key and info dialogs are each created with this form as
        /// owner argument and run through Execute.
        /// </summary>
        private void mniLizenzAnfordern_Click(object sender, EventArgs e)
        {
            FormBestellung form = new FormBestellung(this);
            form.Execute();
        }

        private void mniLizenzEingeben_Click(object sender, EventArgs e)
        {
            FormLicenseKey form = new FormLicenseKey(this);
            form.Execute();
        }

        private void mniInfo_Click(object sender, EventArgs e)
        {
            FormInfo form = new FormInfo(this);
            form.Execute();
        }

        /// <summary>
        /// Opens the link region the pointer was last over, using the shell's default handler for
        /// the address. If both flags are set, the second check wins.
        /// </summary>
        private void pbxBeispiele_Click(object sender, EventArgs e)
        {
            if ((mouseOverLinkTutorial) || (mouseOverLinkTorteDex))
            {
                ProcessStartInfo startInfo = null;
                if (mouseOverLinkTutorial)
                {
                    startInfo = new ProcessStartInfo("https://www.youtube.com/watch?v=mw7-iRXpsOA&t=5s");
                }
                if (mouseOverLinkTorteDex)
                {
                    startInfo = new ProcessStartInfo("https://www.poster-anbieter.example");
                }
                if (startInfo != null)
                {
                    startInfo.UseShellExecute = true;
                    startInfo.Verb = "open";
                    Process.Start(startInfo);
                }
            }
        }

        private void mniHilfe_Click(object sender, EventArgs e)
        {
            mHilfe.ShowInhalt();
        }

        /// <summary>
        /// Any click on the form's own surface resets the cursor to the default arrow.
        /// </summary>
        private void frmMain_MouseClick(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The help handlers map the control that raised HelpRequested to a topic. The background,
        /// frame, nostalgia checkbox, design panel and film title all lead to ReiterDesign.
        /// </summary>
        private void ucFarbwaehlerHintergrund_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterDesign);
        }

        private void cbxNostalgieChamois_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterDesign);
        }

        private void ucFotoTransform_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.FotoAnpassen);
        }

        private void splitContainerDesign_Panel1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterDesign);
        }

        private void ucTitelbildrahmen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterDesign);
        }

        /// <summary>
        /// Also subscribed by each photo picker in the constructor, so help on any picker opens
        /// ReiterFotos.
        /// </summary>
        private void flpFotoauswahl_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterFotos);
        }

        private void pnlKlappeEdit_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterKlappe);
        }

        private void flpKlappeEdit_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterKlappe);
        }

        private void pnlPosterEdit_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterTexte);
        }

        private void ucFilmtitel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            mHilfe.ShowTopic(HilfeTopic.ReiterDesign);
        }

        /// <summary>
        /// Opens the poster context menu only for a selected photo element that has a bitmap. The
        /// element is kept in the menu item's Tag for mniFotoLoeschen_Click.
        /// </summary>
        private void cmsPoster_Opening(object sender, CancelEventArgs e)
        {
            // Cancel is set first, so any other selection, or none, suppresses the menu.
            e.Cancel = true;
            PosterElement elem = mPosterBuilder.SelectedPosterElement;
            if ((elem != null) &&
                (elem is PosterFoto) &&
                (((PosterFoto)elem).FotoBitmap != null))
            {
                e.Cancel = false;
                mniFotoLoeschen.Tag = elem;
            }
        }

        /// <summary>
        /// Clears the photo on the element stored by cmsPoster_Opening. It then clears the matching
        /// picker through FotoLoeschen, which reads the element from ucFotoTransform's
        /// EditPosterFoto, not from the Tag.
        /// </summary>
        private void mniFotoLoeschen_Click(object sender, EventArgs e)
        {
            if (mniFotoLoeschen.Tag is PosterFoto)
            {
                ((PosterFoto)mniFotoLoeschen.Tag).FotoBitmap = null;
                FotoLoeschen(ucFotoTransform, null);
            }
        }

        /// <summary>
        /// Maps a point in image pixels to the picture box, for an image scaled to fit and centred
        /// with its aspect ratio kept. Example: a 400x200 box and a 1000x2000 image (aspect 0.5).
        /// The box is relatively wider, so the image is drawn 100 pixels wide with a 150-pixel
        /// margin on the left, and image point (500, 1000) maps to (200, 100).
        /// </summary>
        private Point GetTransformPoint(Size pbxSize, Size imgSize, Point imgPnt)
        {
            Point ret = new Point();
            float imgAspect = (float)imgSize.Width / imgSize.Height;
            if ((float)pbxSize.Width / pbxSize.Height > imgAspect)
            {
                ret.Y = (int)(((float)imgPnt.Y / imgSize.Height) * pbxSize.Height);
                ret.X = (int)(((pbxSize.Width - (pbxSize.Height * imgAspect)) / 2) +
                             ((float)imgPnt.X / imgSize.Width) * pbxSize.Height * imgAspect);
            }
            else
            {
                // Here the box is relatively narrower than the image. The width fills the box, and
                // the vertical offset is half of the unused height.
                ret.X = (int)(((float)imgPnt.X / imgSize.Width) * pbxSize.Width);
                ret.Y = (int)(((pbxSize.Height - (pbxSize.Width / imgAspect)) / 2) +
                             (((float)imgPnt.Y / imgSize.Height) * pbxSize.Width / imgAspect));
            }
            return ret;
        }

        /// <summary>
        /// Maps a rectangle by mapping its top-left and bottom-right corners and taking their
        /// difference as the size. Truncation at each corner can make the size one pixel off.
        /// </summary>
        private Rectangle GetTransformRectangle(Size pbxSize, Size imgSize, Rectangle imgPartRect)
        {
            Point pnt;
            Rectangle ret;
            pnt = GetTransformPoint(pbxSize, imgSize, imgPartRect.Location);
            Point p = GetTransformPoint(pbxSize, imgSize, imgPartRect.Location + imgPartRect.Size);
            ret = new Rectangle(pnt, new Size(p.X - pnt.X, p.Y - pnt.Y));
            return ret;
        }

        /// <summary>
        /// Redraws Resources.hintergrundbild into a bitmap of the box's current size, using the
        /// same fit as the link mapping, so the hot spots line up with what is drawn. A box with
        /// zero width or height makes the Bitmap constructor throw, and the old picture is then
        /// kept.
        /// </summary>
        private void FitBeispielImage()
        {
            Bitmap srcbmp = Resources.hintergrundbild;
            Rectangle src = new Rectangle(0, 0, srcbmp.Width, srcbmp.Height);
            Image img;
            try
            {
                img = new Bitmap(pbxBeispiele.Width, pbxBeispiele.Height);
            }
            catch
            {
                srcbmp.Dispose();
                return;
            }
            // The destination is the whole image mapped through GetTransformRectangle. The margins
            // on two sides stay transparent in the new bitmap.
            Rectangle dst = GetTransformRectangle(pbxBeispiele.Size, srcbmp.Size,
                                        new Rectangle(Point.Empty, srcbmp.Size));
            Graphics g = Graphics.FromImage(img);
            g.DrawImage(srcbmp, dst, src, GraphicsUnit.Pixel);
            g.Dispose();
            srcbmp.Dispose();
            // the earlier picture is disposed once it is no longer shown
            Image altesBild = pbxBeispiele.Image;
            pbxBeispiele.Image = img;
            altesBild?.Dispose();
        }

        /// <summary>
        /// Lays out the poster area on each size change. The bottom of pnlPoster is aligned with
        /// the tab control's bottom, the title image is centred over the panel when the panel is
        /// wider, and the example box takes the remaining width. Example: a tab control at 63 with
        /// height 521 ends at 584, so a panel at 119 gets height 521 - 56 = 465.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            pnlPoster.Height = tbcPosterdesign.Height - (pnlPoster.Top - tbcPosterdesign.Top);
            // With the panel 314 wide and the title 317 wide, the else branch puts the title flush
            // with the panel's left edge.
            if (pnlPoster.Width > pbxKinoposter.Width)
            {
                pbxKinoposter.Left = (pnlPoster.Width - pbxKinoposter.Width) / 2 + pnlPoster.Left;
            }
            else
            {
                pbxKinoposter.Left = pnlPoster.Left;
            }
            // Leaves 20-pixel gaps on both sides. At a client width of 1000 and a panel from 391
            // to 705, this gives left 725 and width 255. The height leaves 80 pixels of the client
            // height free.
            pbxBeispiele.Left = pnlPoster.Right + 20;
            pbxBeispiele.Width = this.ClientSize.Width - pbxBeispiele.Left - 20;
            pbxBeispiele.Height = this.ClientSize.Height - 80;
            FitBeispielImage();
            // The link regions are mapped after the box is resized, because the mapping uses its
            // new size.
            rectLinkTutorial = GetTransformRectangle(pbxBeispiele.Size,
                                                     Resources.hintergrundbild.Size,
                                                     rectLinkTutorialImg);
            rectLinkTorteDex = GetTransformRectangle(pbxBeispiele.Size,
                                                     Resources.hintergrundbild.Size,
                                                     rectLinkTorteDexImg);
        }

        /// <summary>
        /// Hit-tests the pointer against both mapped link regions and shows the hand cursor over
        /// either one.
        /// </summary>
        private void pbxBeispiele_MouseMove(object sender, MouseEventArgs e)
        {
            mouseOverLinkTutorial = rectLinkTutorial.Contains(e.X, e.Y);
            mouseOverLinkTorteDex = rectLinkTorteDex.Contains(e.X, e.Y);
            if ((mouseOverLinkTutorial) || (mouseOverLinkTorteDex))
            {
                pbxBeispiele.Cursor = Cursors.Hand;
            }
            else
            {
                pbxBeispiele.Cursor = Cursors.Default;
            }
        }

        private void menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void dateiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

    }
}
