/*
 * Uses reflection to write the properties marked with SimpleSerializeAttribute into XML elements,
 * and to read them back into existing objects. Each object becomes an element named after its
 * runtime type, holding one element per marked property. Values of the registered simple types
 * become text through a converter pair, lists become one child per item, and other objects nest
 * recursively. Loading walks the same shape: Deserialize finds the element named after the root's
 * type, then matches each property element by name. It then converts the value, fills the existing
 * list item by item, or descends into the nested object. All elements are created by the
 * XmlDocument passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace SimpleSerializing
{
    // Ermöglicht die Serialisierung der Eigenschaft
    public class SimpleSerializeAttribute : Attribute
    {
        public SimpleSerializeAttribute()
        {
        }
    }

    public class TypNichtUnterstuetztException : Exception
    {
        public TypNichtUnterstuetztException()
        {
        }
    }

    public class XmlFormatUngueltig : Exception
    {
        public XmlFormatUngueltig()
        {
        }
    }

    public class SimpleSerializer
    {
        /// <summary>
        /// Pairs a runtime type with the delegates that turn a value of that type into element text
        /// and back; lookups compare types exactly, so a subclass does not match.
        /// </summary>
        private class Conversion
        {
            ////////////////////
            // Attribute
            ////////////////////

            // der zu konvertierende Datentyp
            private Type mDatentyp;

            // die Methoden die zu konvertieren
            private GetXmlStringForObjectDelegate mGetXmlStringForObject;
            private GetObjectForXmlStringDelegate mGetObjectForXmlString;


            ////////////////////
            // Methoden
            ////////////////////

            public Conversion(Type datentyp,
                              GetXmlStringForObjectDelegate getXmlStringForObject,
                              GetObjectForXmlStringDelegate getObjectForXmlString)
            {
                mDatentyp = datentyp;
                mGetXmlStringForObject = getXmlStringForObject;
                mGetObjectForXmlString = getObjectForXmlString;
            }

            public Type Datentyp
            {
                get { return mDatentyp; }
                set { mDatentyp = value; }
            }

            public GetXmlStringForObjectDelegate GetXmlStringForObject
            {
                get { return mGetXmlStringForObject; }
                set { mGetXmlStringForObject = value; }
            }

            public GetObjectForXmlStringDelegate GetObjectForXmlString
            {
                get { return mGetObjectForXmlString; }
                set { mGetObjectForXmlString = value; }
            }
        }


        ////////////////////
        // Attribute
        ////////////////////

        // Auflistung der Methoden die für die Konvertierung der Datentypen verwendet werden
        private List<Conversion> mConversionList = new List<Conversion>();

        // Das Xmldokument in dem die Serialisierung abgelegt wird
        private XmlDocument  mXmlDocument;

        // Deklaration der Methoden für Konvertierung
        private delegate string GetXmlStringForObjectDelegate(object obj);
        /// <summary>
        /// A text-to-object converter returns null when the text cannot be parsed, and the loading
        /// code stores that null as the value.
        /// </summary>
        private delegate object GetObjectForXmlStringDelegate(string xmlString);

        // für jeden Datentyp ein Entsprechende Konvertierungsmethoden
        private String GetXmlStringForString(object obj)
        {
            return (string)obj;
        }

        private object GetStringForXmlString(string xmlString)
        {
            return xmlString;
        }

        private String GetXmlStringForInt(object obj)
        {
            return obj.ToString();
        }

        /// <summary>
        /// Any parse failure, including null, empty or out-of-range text, is swallowed and yields
        /// null.
        /// </summary>
        private object GetIntForXmlString(string xmlString)
        {
            object obj = null;

            try
            {
                obj = Int32.Parse(xmlString);
            }
            catch
            {
            }

            return obj;
        }

        /// <summary>
        /// float.ToString and float.Parse both follow the current culture, so the text reads back
        /// as written only under the same culture settings.
        /// </summary>
        private String GetXmlStringForFloat(object obj)
        {
            return obj.ToString();
        }

        private object GetFloatForXmlString(string xmlString)
        {
            object obj = null;

            try
            {
                obj = float.Parse(xmlString);
            }
            catch
            {
            }

            return obj;
        }

        private String GetXmlStringForBool(object obj)
        {
            return ((bool)obj).ToString();
        }

        private object GetBoolForXmlString(string xmlString)
        {
            object obj = null;

            try
            {
                obj = Boolean.Parse(xmlString);
            }
            catch
            {
            }

            return obj;
        }

        /// <summary>
        /// Stores the 32-bit ARGB value as a signed decimal: opaque red 0xFFFF0000 becomes -65536,
        /// and FromArgb restores the same four channels.
        /// </summary>
        private String GetXmlStringForColor(object obj)
        {
            return ((Color)obj).ToArgb().ToString();
        }

        private object GetColorForXmlString(string xmlString)
        {
            object obj = null;

            try
            {
                obj = Color.FromArgb(int.Parse(xmlString));
            }
            catch
            {
            }

            return obj;
        }

        private String GetXmlStringForPoint(object obj)
        {
            return ((Point)obj).X.ToString() + "/" + ((Point)obj).Y.ToString();
        }

        /// <summary>
        /// Splits at the first slash, so 12/-7 gives X 12 and Y -7; without a slash IndexOf returns
        /// -1, Substring throws, and the result is null.
        /// </summary>
        private object GetPointForXmlString(string xmlString)
        {
            object obj = null;

            Point pt = new Point();

            try
            {
                pt.X = int.Parse(xmlString.Substring(0, xmlString.IndexOf("/")));
                pt.Y = int.Parse(xmlString.Substring(xmlString.IndexOf("/") + 1));
                obj = pt;
            }
            catch
            {
            }

            return obj;
        }

        /// <summary>
        /// FontStyle.Regular is zero, so the masked test always holds and every string starts with
        /// R; Bold plus Underline gives RBU.
        /// </summary>
        private String GetXmlStringForFontStyle(object obj)
        {
            FontStyle fs = (FontStyle)obj;
            String xmlString = "";

            if ((fs & FontStyle.Regular) == 0)
            {
                 xmlString += "R";
            }

            if ((fs & FontStyle.Bold) == FontStyle.Bold)
            {
                xmlString += "B";
            }

            if ((fs & FontStyle.Italic) == FontStyle.Italic)
            {
                xmlString += "I";
            }

            if ((fs & FontStyle.Underline) == FontStyle.Underline)
            {
                xmlString += "U";
            }

            if ((fs & FontStyle.Strikeout) == FontStyle.Strikeout)
            {
                xmlString += "S";
            }

            return xmlString;
        }

        /// <summary>
        /// Starts from Regular (zero) and ORs in one flag per known letter, ignoring repeats and
        /// other characters: RBU gives Bold plus Underline, and an empty string gives Regular.
        /// </summary>
        private object GetFontStyleForXmlString(string xmlString)
        {
            object obj = null;
            FontStyle fs = FontStyle.Regular;

            try
            {
                foreach (char c in xmlString)
                {
                    if (c == 'R')
                    {
                        fs |= FontStyle.Regular;
                    }
                    if (c == 'B')
                    {
                        fs |= FontStyle.Bold;
                    }
                    if (c == 'I')
                    {
                        fs |= FontStyle.Italic;
                    }
                    if (c == 'U')
                    {
                        fs |= FontStyle.Underline;
                    }
                    if (c == 'S')
                    {
                        fs |= FontStyle.Strikeout;
                    }
                }
                obj = fs;
            }
            catch
            {
            }

            return obj;
        }

        /// <summary>
        /// Compares the value's exact runtime type with each registered type; obj must not be null,
        /// since GetType is called on it.
        /// </summary>
        private bool IsTypeSupported(object obj)
        {
            bool bSupported = false;

            foreach (Conversion c in mConversionList)
            {
                if (obj.GetType().Equals(c.Datentyp))
                {
                    bSupported = true;
                }
            }

            return bSupported;
        }

        // Prüft ob der Datentyp existiert und ruft die entsprechende Konvertmethode auf
        private String GetXmlValueForObject(object obj)
        {
            // An unregistered type leaves the empty string; SaveEigenschaft calls this only after
            // IsTypeSupported has matched.
            String xmlValue = "";

            foreach (Conversion c in mConversionList)
            {
                if (obj.GetType().Equals(c.Datentyp))
                {
                    xmlValue = c.GetXmlStringForObject(obj);
                }
            }

            return xmlValue;
        }

        // Prüft ob der Datentyp existiert und ruft die entsprechende Konvertmethode auf
        private object GetObjectValueForXmlText(object forObj, string xmlText)
        {
            // The converter is chosen by forObj, the target's current value, not by the text; the
            // result is null when no type matches or parsing fails.
            object obj = null;

            foreach (Conversion c in mConversionList)
            {
                if (forObj.GetType().Equals(c.Datentyp))
                {
                    obj = c.GetObjectForXmlString(xmlText);
                }
            }

            return obj;
        }

        /// <summary>
        /// Writes one element named after the property, with content chosen by the value's runtime
        /// type: converted text for a registered type, one child per item for any other enumerable,
        /// or a nested type-named element otherwise. String is registered, so it is caught before
        /// the enumerable test and is not written character by character. A null value writes
        /// nothing, so loading leaves that property as it is.
        /// </summary>
        private void SaveEigenschaft(object currentObject, PropertyInfo eigenschaft, XmlElement parentElement)
        {
            Object obj = eigenschaft.GetValue(currentObject, null);

            if (obj == null)
            {
                return;
            }

            // existiert die Methode !!!!
            if (IsTypeSupported(obj))
            {
                XmlElement xmlEigenschaft = mXmlDocument.CreateElement(eigenschaft.Name);
                xmlEigenschaft.AppendChild(mXmlDocument.CreateTextNode(GetXmlValueForObject(obj)));
                parentElement.AppendChild(xmlEigenschaft);
                return;
            }

            // wenn der Datentyp eine Liste ist, wird jaede Liste gespeichert
            if (obj is IEnumerable)
            {
                XmlElement xmlEigenschaft = mXmlDocument.CreateElement(eigenschaft.Name);
                IEnumerator enumerator = ((IEnumerable)obj).GetEnumerator();
                // A new enumerator already stands before the first item; one made by yield has no Reset.
                try
                {
                    enumerator.Reset();
                }
                catch (NotSupportedException)
                {
                }

                while (enumerator.MoveNext())
                {
                    // A null item keeps its position as an empty element, which loading skips.
                    if (enumerator.Current == null)
                    {
                        xmlEigenschaft.AppendChild(mXmlDocument.CreateElement("null"));
                    }
                    else if (IsTypeSupported(enumerator.Current))
                    {
                        string value = GetXmlValueForObject(enumerator.Current);

                        // An item element is named after its type, such as Int32 for an int;
                        // loading matches list items by position, not by this name.
                        XmlElement listElement = mXmlDocument.CreateElement(enumerator.Current.GetType().Name);
                        listElement.AppendChild(mXmlDocument.CreateTextNode(value));

                        xmlEigenschaft.AppendChild(listElement);
                    }
                    else
                    {
                        // An unsupported item gets its own type-named element inside the list
                        // element, holding its marked properties.
                        SerializeObject(enumerator.Current, xmlEigenschaft);
                    }
                }

                parentElement.AppendChild(xmlEigenschaft);
                return;
            }

            // wenn es sich um ein anderes Objekt handelt wird dieses innerhalb eines weiteren element gespeichert
            XmlElement xmlSubObject = mXmlDocument.CreateElement(eigenschaft.Name);
            SerializeObject(obj, xmlSubObject);
            parentElement.AppendChild(xmlSubObject);
        }

        /// <summary>
        /// Writes every public property that carries the marker attribute, in the order reflection
        /// returns them; the object's element is attached to the parent only after all its
        /// properties are in it.
        /// </summary>
        private void SerializeObject(object serializeObject, XmlElement parentElement)
        {
            // die aktuelle Ebene ohne Elementnamen
            // encoded, as the name of a generic type holds a backtick
            XmlElement xmlObject = mXmlDocument.CreateElement(XmlConvert.EncodeLocalName(serializeObject.GetType().Name));

            // die einzelnen Eigenschaften des Objektes durchgehen
            foreach (PropertyInfo eigenschaft in serializeObject.GetType().GetProperties())
            {
                // Prüfen ob die Eigenschaft for Serialisierung geöffnet ist
                if (eigenschaft.GetCustomAttributes(typeof(SimpleSerializeAttribute), false).Length == 0)
                {
                    continue;
                }

                // Eigenschaft speichern
                SaveEigenschaft(serializeObject, eigenschaft, xmlObject);
            }

            parentElement.AppendChild(xmlObject);
        }

        /// <summary>
        /// The property's current value, or a new one of its type when it is null, picks the
        /// converter, or the list or nested path, by its runtime type and is the instance filled.
        /// </summary>
        private void LoadEigenschaft(object currentObject, PropertyInfo eigenschaft, XmlNode xmlNode )
        {
            // wenn kein child vorhanden ist dann exit
            if (xmlNode.FirstChild == null)
            {
                // An element with no children, such as a list written with no items, leaves the
                // property as it is.
                return;
            }
 
            // wert der Eigenschaft ermitteln
            object obj = eigenschaft.GetValue(currentObject, null);
            if (obj == null)
            {
                // Activator.CreateInstance needs a parameterless constructor, which string lacks,
                // hence the empty string. The new instance is stored before loading, so nested
                // loading fills the object the property actually holds.
                obj = eigenschaft.PropertyType == typeof(string) ? "" : Activator.CreateInstance(eigenschaft.PropertyType);
                eigenschaft.SetValue(currentObject, obj, null);
            }
            
            // wenn es sich um einen unterstuetzten Typ handelt...
            if (IsTypeSupported(obj))
            {
                // ...dann...
                if (xmlNode.HasChildNodes)
                {
                    // den wert einlesen und in der Eigenschaft speichern
                    eigenschaft.SetValue(currentObject, GetObjectValueForXmlText(obj, xmlNode.FirstChild.Value), null);
                }
            }

            // wenn die Eigenschaft eine Liste ist
            else if (obj is IList)
            {
                // Items are loaded only into the existing list, by position. A child beyond the
                // list's count is skipped and no item is added, so a list created empty above
                // loads nothing.
                if (xmlNode.Name == eigenschaft.Name)
                {
                    IList list = (IList) obj;

                    for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                    {
                        if ((list.Count-1) < i)
                        {
                            continue;
                        }

                        // is the listobject a supported type ?
                        if (IsTypeSupported(list[i]))
                        {
                            if (xmlNode.ChildNodes[i].HasChildNodes)
                            {
                                // A registered item is replaced by the converted value, since a
                                // boxed value or string cannot be changed in place.
                                list[i] = GetObjectValueForXmlText(list[i], xmlNode.ChildNodes[i].FirstChild.Value);
                            }
                        }
                        else
                        {
                            // This child is the type-named element SerializeObject wrote, whose
                            // children are the item's property elements.
                            DeserializeObject(list[i], xmlNode.ChildNodes[i]);
                        }
                    }
                }
            }

            else
            {
                // The property element wraps the single type-named element of the nested object,
                // so its first child holds the property elements DeserializeObject reads.
                DeserializeObject(obj, xmlNode.ChildNodes[0]);
            }
        }

        private void DeserializeObject(object serializeObject, XmlNode parentNode)
        {
            //Pruefen, ob die Eigenschaft im XML und im Objekt vorhanden ist
            foreach (XmlNode eigenschaftsNode in parentNode.ChildNodes)
            {
                // Property elements are matched to properties by exact, case-sensitive name; the
                // attribute check below keeps unmarked properties from being set even when the XML
                // names them.
                PropertyInfo eigenschaft = serializeObject.GetType().GetProperty(eigenschaftsNode.Name);

                // Prüfen ob die Eigenschaft serialisiert wird.
                if (eigenschaft.GetCustomAttributes(typeof(SimpleSerializeAttribute), false).Length == 0)
                {
                    continue;
                }

                // Eigenschaft zu laden bzw. tiefer einzusteigen 
                LoadEigenschaft(serializeObject, eigenschaft, eigenschaftsNode);
            }
        }

        ////////////////////
        // Methoden
        ////////////////////

        public SimpleSerializer(XmlDocument xmlDocument)
        {
            // Registers the seven converter pairs. Elements created by this document can only be
            // appended within it, so rootElement passed to Serialize must belong to the same
            // document.
            mXmlDocument = xmlDocument;

            //Bekanntmachen der Konvertermethoden
            mConversionList.Add(new Conversion(typeof(String),    new GetXmlStringForObjectDelegate(GetXmlStringForString),    new GetObjectForXmlStringDelegate(GetStringForXmlString)));
            mConversionList.Add(new Conversion(typeof(int),       new GetXmlStringForObjectDelegate(GetXmlStringForInt),       new GetObjectForXmlStringDelegate(GetIntForXmlString)));
            mConversionList.Add(new Conversion(typeof(float),     new GetXmlStringForObjectDelegate(GetXmlStringForFloat),     new GetObjectForXmlStringDelegate(GetFloatForXmlString)));
            mConversionList.Add(new Conversion(typeof(bool),      new GetXmlStringForObjectDelegate(GetXmlStringForBool),      new GetObjectForXmlStringDelegate(GetBoolForXmlString)));
            mConversionList.Add(new Conversion(typeof(Color),     new GetXmlStringForObjectDelegate(GetXmlStringForColor),     new GetObjectForXmlStringDelegate(GetColorForXmlString)));
            mConversionList.Add(new Conversion(typeof(Point),     new GetXmlStringForObjectDelegate(GetXmlStringForPoint),     new GetObjectForXmlStringDelegate(GetPointForXmlString)));
            mConversionList.Add(new Conversion(typeof(FontStyle), new GetXmlStringForObjectDelegate(GetXmlStringForFontStyle), new GetObjectForXmlStringDelegate(GetFontStyleForXmlString)));
         }


        /// <summary>
        /// Appends the root's type-named element under rootElement. Only
        /// TypNichtUnterstuetztException is caught here and shown in a message box; other
        /// exceptions propagate to the caller.
        /// </summary>
        public void Serialize(Object rootObject, XmlElement rootElement)
        {
            try
            {
               SerializeObject(rootObject, rootElement);
            }
            catch (TypNichtUnterstuetztException)
            {
                MessageBox.Show("Typ nicht unterstützt");
            }

        }


        public void Deserialize(object rootObject, XmlNode rootNode)
        {
            //Wurzelknoten im Xml-Dokument finden
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                // Compares with the encoded type name, as SerializeObject writes it; every
                // matching child is loaded in turn into the same root object.
                if (node.Name == XmlConvert.EncodeLocalName(rootObject.GetType().Name))
                {
                    DeserializeObject(rootObject, node);
                }
            }
        }
    }
}
