using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Kinoposter;

namespace Kinoposter.Tests
{
    /// <summary>
    /// Starts the main window as Program.Main does, reaches its private parts the way its menus
    /// and buttons do, and answers modal dialogs as a user would.
    /// </summary>
    static class Hilfsmittel
    {
        const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static frmMain Starte(string projektdatei = "")
        {
            frmMain form = new frmMain(projektdatei);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static FieldInfo FeldInfo(Type typ, string name)
        {
            for (; typ != null; typ = typ.BaseType)
            {
                FieldInfo feld = typ.GetField(name, Privat);
                if (feld != null) return feld;
            }
            throw new MissingFieldException(name);
        }

        public static T Feld<T>(object obj, string name)
        {
            return (T)FeldInfo(obj.GetType(), name).GetValue(obj);
        }

        public static void SetzeFeld(object obj, string name, object wert)
        {
            FeldInfo(obj.GetType(), name).SetValue(obj, wert);
        }

        /// <summary>
        /// Runs a handler as its menu item, button or control would.
        /// </summary>
        public static void Klick(object obj, string handler, object sender = null, EventArgs e = null)
        {
            obj.GetType().GetMethod(handler, Privat).Invoke(obj, new object[] { sender ?? obj, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Raises a protected On... method of a control, as Windows Forms does for its events.
        /// </summary>
        public static void Ereignis(Control control, string methode, EventArgs e)
        {
            control.GetType().GetMethod(methode, Privat).Invoke(control, new object[] { e });
        }

        public static void Maus(Control control, string methode, Point p, MouseButtons taste = MouseButtons.Left)
        {
            Ereignis(control, methode, new MouseEventArgs(taste, 1, p.X, p.Y, 0));
        }

        public static PosterBuilder Builder(frmMain form)
        {
            return Feld<PosterBuilder>(form, "mPosterBuilder");
        }

        public static T Element<T>(frmMain form, PosterElementArt art, int nr = 0) where T : PosterElement
        {
            return (T)Builder(form).GetPosterElement(art, nr);
        }

        public static UCFotoAuswahl Auswahl(frmMain form, string name)
        {
            return (UCFotoAuswahl)Feld<FlowLayoutPanel>(form, "flpFotoauswahl").Controls[name];
        }

        /// <summary>
        /// The centre of an element on the poster panel.
        /// </summary>
        public static Point Mitte(frmMain form, PosterElement element)
        {
            Rectangle r = element.ClippingOuterRectangle;
            return Builder(form).BitmapPointToPanelPoint(new Point(r.Left + r.Width / 2, r.Top + r.Height / 2));
        }

        /// <summary>
        /// Answers the next modal dialog that passes the test: antwort gets the dialog and returns
        /// the result that closes it, or null when it closes the dialog itself.
        /// </summary>
        public static void Beantworte(Func<Form, bool> passt, Func<Form, DialogResult?> antwort)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form offen in Application.OpenForms)
                {
                    if (offen.Modal && offen.Visible && passt(offen))
                    {
                        timer.Stop();
                        DialogResult? ergebnis = antwort(offen);
                        if (ergebnis.HasValue) offen.DialogResult = ergebnis.Value;
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static void Beantworte(Func<Form, DialogResult?> antwort)
        {
            Beantworte(f => true, antwort);
        }

        public static bool IstMeldung(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Answers the next message box and hands back its text.
        /// </summary>
        public static Func<string> BeantworteMeldung(DialogResult antwort)
        {
            string text = null;
            Beantworte(IstMeldung, m => { text = Feld<string>(m, "msgbox_text"); return antwort; });
            return () => text;
        }

        /// <summary>
        /// Answers every message box that the action shows and counts them.
        /// </summary>
        public static int ZaehleMeldungen(DialogResult antwort, Action aktion)
        {
            int anzahl = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form offen in Application.OpenForms)
                    {
                        if (offen.Modal && offen.Visible && IstMeldung(offen) && offen.DialogResult == DialogResult.None)
                        {
                            anzahl++;
                            offen.DialogResult = antwort;
                            return;
                        }
                    }
                };
                timer.Start();
                aktion();
            }
            return anzahl;
        }

        /// <summary>
        /// Types the path into the file dialog and presses its Open or Save button.
        /// </summary>
        public static void BeantworteDatei(FileDialog dialog, string pfad)
        {
            Beantworte(f => !IstMeldung(f), f =>
            {
                Feld<ComboBox>(dialog, "fileNameComboBox").Text = pfad;
                Feld<Button>(dialog, "openSaveButton").PerformClick();
                return null;
            });
        }

        /// <summary>
        /// Clicks a colour field of the colour chooser and picks the colour in its dialog.
        /// </summary>
        public static void WaehleFarbe(UCHintergrund waehler, string feld, Color farbe)
        {
            Feld<ColorDialog>(waehler, "colorDialog").Color = farbe;
            Beantworte(f => DialogResult.OK);
            Klick(waehler, "pnlFarbe_Click", Feld<Panel>(waehler, feld));
        }

        public static string TempDatei(string endung)
        {
            return Path.Combine(Path.GetTempPath(), "kp_" + Guid.NewGuid().ToString("N") + endung);
        }

        /// <summary>
        /// A photo file: the left half in one colour, the right half in another.
        /// </summary>
        public static string Foto(Color links, Color? rechts = null, int breite = 400, int hoehe = 300)
        {
            string datei = TempDatei(".png");
            using (Bitmap bmp = new Bitmap(breite, hoehe))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(links);
                    g.FillRectangle(new SolidBrush(rechts ?? links), breite / 2, 0, breite - breite / 2, hoehe);
                }
                bmp.Save(datei, System.Drawing.Imaging.ImageFormat.Png);
            }
            return datei;
        }

        /// <summary>
        /// Counts the pixels in the area that pass the test.
        /// </summary>
        public static int Zaehle(Bitmap bmp, Rectangle bereich, Func<Color, bool> test)
        {
            int anzahl = 0;
            for (int x = bereich.Left; x < bereich.Right; x++)
            {
                for (int y = bereich.Top; y < bereich.Bottom; y++)
                {
                    if (test(bmp.GetPixel(x, y))) anzahl++;
                }
            }
            return anzahl;
        }

        /// <summary>
        /// The pixels of an area as one string, to tell whether the area was drawn anew.
        /// </summary>
        public static string Pixel(Bitmap bmp, Rectangle bereich)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int x = bereich.Left; x < bereich.Right; x += 2)
            {
                for (int y = bereich.Top; y < bereich.Bottom; y += 2)
                {
                    sb.Append(bmp.GetPixel(x, y).ToArgb()).Append(',');
                }
            }
            return sb.ToString();
        }

        public static bool IstRot(Color c)
        {
            return c.R > 200 && c.G < 60 && c.B < 60;
        }

        public static bool IstDunkel(Color c)
        {
            return c.R < 80 && c.G < 80 && c.B < 80;
        }

        public static bool Aehnlich(Color a, Color b)
        {
            return Math.Abs(a.R - b.R) < 30 && Math.Abs(a.G - b.G) < 30 && Math.Abs(a.B - b.B) < 30;
        }
    }
}
