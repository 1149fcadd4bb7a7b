/*
 * Declares five help topics with implicit values zero to four.
 */
using System.Windows.Forms;

namespace Kinoposter
{
    enum HilfeTopic
    {
        ReiterDesign,
        ReiterFotos,
        ReiterKlappe,
        ReiterTexte,
        FotoAnpassen
    }
}
