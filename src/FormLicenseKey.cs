/*
 * Lets the user enter a license key beside the displayed registration key. OK passes the trimmed
 * key to Registrierung, then reads IstLizensiert to choose the message.
 */
using System;
using System.Windows.Forms;

namespace Kinoposter
{
    /// <summary>
    /// Lizenzschlüssel eingeben: zeigt den Registrierschlüssel und speichert den eingegebenen
    /// Lizenzschlüssel über Registrierung
    /// </summary>
    public partial class FormLicenseKey : Form
    {
        private Form mOwnerForm;

        public FormLicenseKey(Form owner)
        {
            InitializeComponent();
            mOwnerForm = owner;
            txtRegisterKey.Text = Registrierung.RegisterKey;
        }

        public void Execute()
        {
            ShowDialog(mOwnerForm);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string licenseKey = txtLicenseKey.Text.Trim();
            // Blank or whitespace-only input is rejected and the dialog stays open.
            if (licenseKey == "")
            {
                MessageBox.Show("Es wurde kein Lizenzschlüssel eingegeben.", "Lizenzschlüssel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The key goes to SaveLicenseKey without any check here; IstLizensiert, read
            // afterwards, decides which message appears.
            Registrierung.SaveLicenseKey(licenseKey);
            if (Registrierung.IstLizensiert)
            {
                MessageBox.Show("Kinoposter ist jetzt lizenziert.", "Lizenzschlüssel", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Der Lizenzschlüssel passt nicht zu diesem Registrierschlüssel. Kinoposter bleibt eine Demoversion.",
                                "Lizenzschlüssel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // btnOK has no DialogResult of its own, so this line is what closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
