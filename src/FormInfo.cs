/*
 * Fills a modal info dialog with the product name, the executing assembly's version and the
 * current license state, then shows it over the owner.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Kinoposter
{
    /// <summary>
    /// Programmname, Version und Lizenzstand
    /// </summary>
    public partial class FormInfo : Form
    {
        private Form mOwnerForm;

        public FormInfo(Form owner)
        {
            InitializeComponent();
            mOwnerForm = owner;
            lblProgramm.Text = Application.ProductName;
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The license state is read once, when the dialog is built.
            lblLizenz.Text = Registrierung.IstLizensiert ? "Lizenzierte Vollversion" : "Demoversion";
        }

        public void Execute()
        {
            ShowDialog(mOwnerForm);
        }
    }
}
