/*
 * Opens the kinoposter.chm help file that lies next to the executable. It opens either at its
 * start page or at one page picked by a HilfeTopic value, with the control passed to the
 * constructor as owner of the help window.
 */
using System.Windows.Forms;

namespace Kinoposter
{
    class Hilfe
    {
        private Control mParentForm;

        public Hilfe(Control parentForm)
        {
            mParentForm = parentForm;
        }

        public void ShowInhalt()
        {
            // Application.StartupPath ties the path to the executable's folder, not to the current
            // directory.
            Help.ShowHelp(mParentForm, Application.StartupPath + @"\kinoposter.chm");
        }

        public void ShowTopic(HilfeTopic topic)
        {
            // Each handled topic opens the same file and jumps to a fixed page inside it through
            // HelpNavigator.Topic.
            switch (topic)
            {
                case HilfeTopic.ReiterDesign:
                    Help.ShowHelp(mParentForm, Application.StartupPath + @"\kinoposter.chm", HelpNavigator.Topic, @"source\Bedienelement_Design.htm");
                    break;
                case HilfeTopic.ReiterFotos:
                    Help.ShowHelp(mParentForm, Application.StartupPath + @"\kinoposter.chm", HelpNavigator.Topic, @"source\Bedienelement_Fotos.htm");
                    break;
                case HilfeTopic.ReiterKlappe:
                    Help.ShowHelp(mParentForm, Application.StartupPath + @"\kinoposter.chm", HelpNavigator.Topic, @"source\Bedienelement_Klappe.htm");
                    break;
                case HilfeTopic.ReiterTexte:
                    Help.ShowHelp(mParentForm, Application.StartupPath + @"\kinoposter.chm", HelpNavigator.Topic, @"source\Bedienelement_Texte.htm");
                    break;
                case HilfeTopic.FotoAnpassen:
                    Help.ShowHelp(mParentForm, Application.StartupPath + @"\kinoposter.chm", HelpNavigator.Topic, @"source\Bedienelement_anpassen.htm");
                    break;
                // Any other topic value opens nothing.
                default:
                    break;
            }
        }
    }
}
