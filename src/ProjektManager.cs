using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using SimpleSerializing;

namespace Kinoposter
{
    /// <summary>
    /// Save und Load einer Poster-Projektdatei
    /// </summary>
    class ProjektManager
    {
        private PosterBuilder mPosterBuilder;
        private FlowLayoutPanel mFlowLayoutFotoAuswahl;

        // hierein werden die Dateinamen reserviert, die für die Posterelemente vom Typ "PosterFoto" zugewiesen sind
        private class Fotodateien
        {
            public Fotodateien()
            {
            }

            /// <summary>
            /// Liste von Dateinamen-Strings
            /// </summary>
            [SimpleSerialize]
            public List<string> DateiListe
            {
                get
                {
                    return mDateiListe;
                }
            }
            private List<string> mDateiListe = new List<string>();
        }

        /// <summary>
        /// komplettes Poster aus einem XmlDokument laden
        /// </summary>
        /// <param name="xmlPosterDocument"></param>
        private void LoadPosterFromXmlDocument(XmlDocument xmlPosterDocument)
        {
            SimpleSerializer ss = new SimpleSerializer(xmlPosterDocument);

            // während des kompletten De-Serialisierens nicht jedes Mal einen Posterneuaufbau durchführen
            mPosterBuilder.Rendering = false;

            // bei einem Fehler beim Laden wird das Poster trotzdem wieder aufgebaut
            try
            {
                // zuerst die alten Fotos hinauswerfen
                foreach (PosterElement posterElement in mPosterBuilder.PosterElemente)
                {
                    // Photos are cleared first so that photos not named in the file do not survive
                    // from the previous project.
                    if (posterElement is PosterFoto)
                    {
                        ((PosterFoto)posterElement).FotoBitmap = null;
                    }
                }

                // das Poster im XmlDokument suchen und dieses dann De-Serialisieren (laden)
                ss.Deserialize(mPosterBuilder, xmlPosterDocument.DocumentElement);

                //jetzt noch die Dateinamen der in Bedienfeld eingeladenen Fotos laden
                Fotodateien fotoDateien = new Fotodateien();
                // The list is preset with 28 empty names so that every position exists even when
                // the file holds fewer. The loop below reads it by selector position.
                for (int i = 0; i < 28; i++)
                {
                    fotoDateien.DateiListe.Add("");
                }
                ss.Deserialize(fotoDateien, xmlPosterDocument.DocumentElement);

                //und die Fotodateinamen in den passenden "UCFotoAuswahl" setzen
                int j = 0;
                foreach (Control control in mFlowLayoutFotoAuswahl.Controls)
                {
                    if (control is UCFotoAuswahl)
                    {
                        UCFotoAuswahl ucFotoAuswahl = (UCFotoAuswahl)control;
                        // An empty name clears the selector instead of leaving the previous
                        // project's photo in it.
                        if (fotoDateien.DateiListe[j] != "")
                        {
                            ucFotoAuswahl.Dateiname = fotoDateien.DateiListe[j];
                        }
                        else
                        {
                            ucFotoAuswahl.Loeschen();
                        }
                        j++;
                    }
                }
            }
            finally
            {
                // Because this runs in finally, rendering is switched back on and the poster
                // rebuilt even after a failed load.
                mPosterBuilder.Rendering = true;
                // jetzt das fertige Poster aufbauen
                mPosterBuilder.BildNeuAufbauen();
            }
        }

        #region public

        public ProjektManager(PosterBuilder posterBuilder, FlowLayoutPanel flpFotoAuswahl)
        {
            mPosterBuilder = posterBuilder;
            mFlowLayoutFotoAuswahl = flpFotoAuswahl;
        }

        /// <summary>
        /// als XML-Datei speichern
        /// </summary>
        /// <param name="dateiname"></param>
        public void Save(string dateiname)
        {
            XmlDocument xmlPosterDocument = new XmlDocument();
            // die XML-Deklaration anlegen
            XmlDeclaration xmlDeclaration = xmlPosterDocument.CreateXmlDeclaration("1.0", null, null);
            xmlPosterDocument.AppendChild(xmlDeclaration);

            // Stammknoten anlegen
            XmlElement xmlPosterRootElement = xmlPosterDocument.CreateElement("Kinoposter");
            xmlPosterRootElement.SetAttribute("Dateiname", dateiname);
            xmlPosterDocument.AppendChild(xmlPosterRootElement);

            SimpleSerializer ss = new SimpleSerializer(xmlPosterDocument);
            // The poster is written first and the photo list after it, both under the root
            // element. The load reads them back in the same order.
            ss.Serialize(mPosterBuilder, xmlPosterRootElement);

            Fotodateien fotoDateien = new Fotodateien();
            foreach (Control control in mFlowLayoutFotoAuswahl.Controls)
            {
                if (control is UCFotoAuswahl)
                {
                    UCFotoAuswahl ucf = (UCFotoAuswahl)control;
                    // A missing name is stored as "" to keep the positions aligned with the
                    // selectors. On load, "" clears that selector.
                    if (ucf.Dateiname != null)
                    {
                        fotoDateien.DateiListe.Add(ucf.Dateiname);
                    }
                    else
                    {
                        fotoDateien.DateiListe.Add("");
                    }
                }
            }
            // die Fotodateien dem XML hinzufügen
            ss.Serialize(fotoDateien, xmlPosterDocument.DocumentElement);

            xmlPosterDocument.Save(dateiname);
        }

        /// <summary>
        /// Projektdatei "dateiname" laden
        /// </summary>
        /// <param name="dateiname">Projektdatei-Name incl. Pfad-Angabe</param>
        public void Load(string dateiname)
        {
            XmlDocument xmlPosterDocument = new XmlDocument();
            xmlPosterDocument.Load(dateiname);
            LoadPosterFromXmlDocument(xmlPosterDocument);
        }

        /// <summary>
        /// Ein neues, leeres Projekt laden
        /// </summary>
        public void Neu()
        {
            XmlDocument projektNeuXml = new XmlDocument();
            // A new project comes from a template document in the resources and goes through the
            // same load path as a file.
            projektNeuXml.LoadXml(Properties.Resources.KinoposterProjektNeu);
            LoadPosterFromXmlDocument(projektNeuXml);
        }

        #endregion

    }

}
