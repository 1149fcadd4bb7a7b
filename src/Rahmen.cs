/*
 * Describes one title-picture frame stored as a set of files sharing a base path: "<base>.png" as
 * main image, "<base>_v.png" as preview and "<base>.xml" with angle, colourability and the inner
 * and outer outline. The constructor takes the frame number from the file name and reads the XML
 * at once. ClipText and BorderText each start with the lines "Rahmen<Nr>" and "<winkel>°",
 * followed by the text of the "Innen" or "Aussen" nodes. CompareTo orders frames by number.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Resources;

namespace Kinoposter
{
    /// <summary>
    /// Rahmeninfo von 'Unser Titelbild' einladen
    /// </summary>
    public class Rahmen : IComparable
    {
        //zur laufenden Nr gehörende Info
        private int mRahmenNr;
        //Bilddatei-Name und xml-Datei-Name incl. Pfad
        private string mRahmendatei;
        private bool mFaerbbar;
        private int mWinkel;
        //zu Bildausschnitt gehörende Info
        private string mClipText = "";
        //zu Rahmenaussenrand gehörende Info
        private string mBorderText = "";

        /// <summary>
        /// die gesamte xml-Datei einladen
        /// </summary>
        private void LoadXmlDatei()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(mRahmendatei + ".xml");
            XmlElement rootNode = xmlDoc.DocumentElement;

            // A missing or non-numeric "winkel" attribute leaves the angle at 0.
            try { mWinkel = int.Parse(rootNode.Attributes["winkel"].FirstChild.Value); }
            catch { }
            // Only the value "j" makes the frame colourable.
            mFaerbbar = rootNode.Attributes["farbe"].FirstChild.Value == "j";

            // Werte des Bildausschnitts einladen
            mBorderText = "Rahmen" + mRahmenNr.ToString() + Environment.NewLine + 
                            mWinkel.ToString() + "°" + Environment.NewLine;
            mClipText = "Rahmen" + mRahmenNr.ToString() + Environment.NewLine + 
                            mWinkel.ToString() + "°" + Environment.NewLine;
            // Every "Innen" or "Aussen" child is appended, so repeated nodes are joined in
            // document order.
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                if (node.Name == "Aussen")
                {
                    mBorderText += node.FirstChild.Value;
                }
                if (node.Name == "Innen")
                {
                    mClipText += node.FirstChild.Value;
                }
            }
        }

        #region public

        public Rahmen(FileInfo fileInfo)
        {
            // Drops the last four characters, e.g. "Rahmen_12.xml" becomes "Rahmen_12".
            mRahmendatei = fileInfo.FullName.Substring(0, fileInfo.FullName.Length - 4);
            // For "Rahmen_12.xml" p1 is 7 and p2 is 9 - 7 = 2, so Substring(7, 2) gives "12"; a
            // name without a dot or without a number after the underscore ends in the catch and
            // gets 0.
            int p1 = fileInfo.Name.IndexOf("_") + 1;
            int p2 = fileInfo.Name.IndexOf(".") - p1;
            try
            {
                mRahmenNr = int.Parse(fileInfo.Name.Substring(p1, p2));
            }
            catch
            {
                mRahmenNr = 0;
            }
            LoadXmlDatei();
        }

        public int Nr
        {
            get
            {
                return mRahmenNr;
            }
        }

        public Bitmap MainImage
        {
            get
            {
                // Loads a new Bitmap from disk on every access.
                return (Bitmap)Bitmap.FromFile(mRahmendatei + ".png");
            }
        }

        public Bitmap PreviewImage
        {
            get
            {
                return (Bitmap)Bitmap.FromFile(mRahmendatei + "_v.png");
            }
        }

        public bool Faerbbar
        {
            get { return mFaerbbar; }
        }

        public string ClipText
        {
            get
            {
                return mClipText;
            }
        }

        public string BorderText
        {
            get
            {
                return mBorderText;
            }
        }


        /// <summary>
        /// Orders ascending by Nr; frames with equal numbers compare as 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (Nr < ((Rahmen)obj).Nr)
            {
                return -1;
            }
            else if (Nr == ((Rahmen)obj).Nr)
            {
                return 0;
            }
            else if (Nr > ((Rahmen)obj).Nr)
            {
                return 1;
            }
            return 0;
        }
        #endregion


    }
}
