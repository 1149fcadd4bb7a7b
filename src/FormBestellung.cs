/*
 * Modal dialog that shows the registration key read-only, so the user can copy it when requesting
 * a license key.
 */
using System.Windows.Forms;

namespace Kinoposter
{
    /// <summary>
    /// Lizenzschlüssel anfordern: zeigt den Registrierschlüssel zum Kopieren
    /// </summary>
    public partial class FormBestellung : Form
    {
        private Form mOwnerForm;

        public FormBestellung(Form owner)
        {
            InitializeComponent();
            mOwnerForm = owner;
            txtRegisterKey.Text = Registrierung.RegisterKey;
        }

        public void Execute()
        {
            // Blocks until the single button closes the dialog.
            ShowDialog(mOwnerForm);
        }
    }
}
