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
        const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;

        public static frmMain Starte(string projektdatei = "")
        {
            frmMain form = new frmMain(projektdatei);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Feld<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Privat).GetValue(obj);
        }

        /// <summary>
        /// Runs a handler as its menu item or button would.
        /// </summary>
        public static void Klick(object obj, string handler, EventArgs e = null)
        {
            obj.GetType().GetMethod(handler, Privat).Invoke(obj, new object[] { obj, e ?? EventArgs.Empty });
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
        /// Answers the next modal dialog or message box: antwort gets the dialog and returns the
        /// result that closes it.
        /// </summary>
        public static void Beantworte(Func<Form, DialogResult> antwort)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form offen in Application.OpenForms)
                {
                    if (offen.Modal && offen.Visible)
                    {
                        timer.Stop();
                        offen.DialogResult = antwort(offen);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// All texts of a dialog's controls, so a message box's text can be checked.
        /// </summary>
        public static string Texte(Control control)
        {
            string texte = control.Text;
            foreach (Control kind in control.Controls)
            {
                texte += "\n" + Texte(kind);
            }
            return texte;
        }

        public static string TempDatei(string endung)
        {
            return Path.Combine(Path.GetTempPath(), "kp_" + Guid.NewGuid().ToString("N") + endung);
        }

        /// <summary>
        /// A photo file of one colour.
        /// </summary>
        public static string Foto(Color farbe, int breite = 400, int hoehe = 300)
        {
            string datei = TempDatei(".jpg");
            using (Bitmap bmp = new Bitmap(breite, hoehe))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(farbe);
                }
                bmp.Save(datei, System.Drawing.Imaging.ImageFormat.Jpeg);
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

        public static bool IstRot(Color c)
        {
            return c.R > 200 && c.G < 60 && c.B < 60;
        }

        public static bool Aehnlich(Color a, Color b)
        {
            return Math.Abs(a.R - b.R) < 40 && Math.Abs(a.G - b.G) < 40 && Math.Abs(a.B - b.B) < 40;
        }
    }
}
