/*
 * Enumerates thirteen kinds of poster element, numbered implicitly from zero in declaration order.
 */
using System.Windows.Forms;
using System.Drawing.Text;
using Kinoposter.Properties;

namespace Kinoposter
{
    /// <summary>
    /// Inserting or reordering members shifts every later member's numeric value.
    /// </summary>
    public enum PosterElementArt {
        Titelfoto,
        Nostalgiefoto,
        Filmfoto,
        DerFilm,
        Objektname,
        Kinostart,
        TitelbildRahmen,
        AssSlogan,
        Lichtspielhaus,
        Ort,
        Dauervorstellung,
        Gratulation,
        Unterschriften
    }

    
}
