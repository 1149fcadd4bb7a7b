using System.Drawing;
using System.Windows.Forms;

namespace Kinoposter
{
    /// <summary>
    /// Fortschrittsanzeige, nicht modal über dem Hauptfenster; der Aufrufer schließt sie mit Close()
    /// </summary>
    public partial class FormProgress : Form
    {
        private Form mOwnerForm;

        public FormProgress(Form owner)
        {
            InitializeComponent();
            mOwnerForm = owner;
        }

        public string Status
        {
            get { return lblStatus.Text; }
            set
            {
                lblStatus.Text = value;
                Refresh();
            }
        }

        public int FortschrittProzent
        {
            get { return pgbFortschritt.Value; }
            set
            {
                pgbFortschritt.Value = value;
                Refresh();
            }
        }

        public void Execute()
        {
            // mittig über dem Hauptfenster
            Location = new Point(mOwnerForm.Left + (mOwnerForm.Width - Width) / 2,
                                 mOwnerForm.Top + (mOwnerForm.Height - Height) / 2);
            Show(mOwnerForm);
            // das Fenster erst erscheinen lassen, dann zeichnen
            Application.DoEvents();
            Refresh();
        }
    }
}
