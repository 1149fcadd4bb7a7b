using System;
using System.Collections.Generic;
using System.IO;

namespace Kinoposter
{
    /// <summary>
    /// Alle Rahmen aus dem Ordner 'Rahmen' neben dem Programm (je Rahmen_Nr.xml), nach Nr sortiert
    /// </summary>
    public class RahmenList
    {
        private static RahmenList mInstance;
        private List<Rahmen> mRahmenListe = new List<Rahmen>();

        private RahmenList()
        {
            DirectoryInfo rahmenordner = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rahmen"));
            foreach (FileInfo fileInfo in rahmenordner.GetFiles("Rahmen_*.xml"))
            {
                mRahmenListe.Add(new Rahmen(fileInfo));
            }
            mRahmenListe.Sort();
        }

        public static RahmenList Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new RahmenList();
                }
                return mInstance;
            }
        }

        public List<Rahmen> RahmenListe
        {
            get { return mRahmenListe; }
        }

        /// <summary>
        /// null, wenn es keinen Rahmen mit dieser Nr gibt
        /// </summary>
        public Rahmen GetRahmen(int nr)
        {
            return mRahmenListe.Find(r => r.Nr == nr);
        }
    }
}
