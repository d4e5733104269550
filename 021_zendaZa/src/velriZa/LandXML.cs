/*
 * Reads and writes LandXML data for the terrain model and the alignment objects. All lookups go
 * through the extension methods, which match elements by local name alone, so a file reads the
 * same whether or not its elements carry a namespace. On loading, LandXML either hands the
 * Surfaces element to DGM._Instance or turns each Alignments child into a new Achse and returns
 * the list to the caller. On export it builds a briviNo.garvotorXMLDoc, lets DGM._Instance add the
 * surface and each Achse in Achsen._Instance add itself, and then writes the file. Horizont parses
 * and emits a flat 2D coordinate list, naming each point by its index as a GeoPointName.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;

using System;

namespace velriZa
{

    /// <summary>
    /// Every lookup here compares only XName.LocalName, so a child in the LandXML namespace still
    /// matches a plain name such as "Surfaces".
    /// </summary>
    public static class Erweiterungsmethoden
    {
        /// <summary>
        /// Returns the first direct child with the given local name, or null. A null element also
        /// gives null, so calls can be chained without checks in between.
        /// </summary>
        public static XElement GetElement(this XElement element, string name)
        {
            if(element==null)
            {
                return null;
            }
            foreach (XElement subElement in element.Elements())
            {
                if (subElement.Name.LocalName == name)
                {
                    return subElement;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every direct child with the given local name in document order. No match gives
        /// an empty list, never null.
        /// </summary>
        public static List<XElement> GetElements(this XElement element, string name)
        {
            List<XElement> _List = new List<XElement>();
            foreach (XElement subElement in element.Elements())
            {
                if (subElement.Name.LocalName == name)
                {
                    _List.Add(subElement);
                }
            }
            return _List;
        }

        /// <summary>
        /// XDocument.Elements() yields only the root element, so this returns the root when its
        /// local name matches and null otherwise.
        /// </summary>
        public static XElement GetElement(this XDocument doc, string name)
        {           
            foreach (XElement subElement in doc.Elements())
            {
                if (subElement.Name.LocalName == name)
                {
                    return subElement;
                }
            }
            return null;
        }


        /// <summary>
        /// Searches all descendants depth first, and a child's own matches are added before the
        /// child itself. Example: for A containing B1, which contains B2, searching A for B gives
        /// [B2, B1].
        /// </summary>
        public static List< XElement> GetElementsRecursive(this XElement element, string name)
        {


            List<XElement> _PointList = new List<XElement>();
            foreach (XElement subElement in element.Elements())
            {
                _PointList.AddRange(subElement.GetElementsRecursive(name));
                if (subElement.Name.LocalName == name)
                {
                    _PointList.Add(subElement);
                }
            }
            return _PointList;
        }

    }

    /// <summary>
    /// Holds no data of its own; the loaded and exported data lives in DGM._Instance and
    /// Achsen._Instance. A shared instance is created lazily through _Instance.
    /// </summary>
    public class LandXML
    {
        private static LandXML _instance;


        public LandXML()
        {

        }

        public static LandXML _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LandXML();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Empties both shared stores that loading and saving work on.
        /// </summary>
        public void Clear()
        {
            DGM._Instance.Clear();
            Achsen._Instance.Clear();
        }


        /// <summary>
        /// Läd die LandXML Datei und gibt die Daten über DGM zurück
        /// </summary>
        public bool LoadXMLDocumentDGM(string FileName, out string mssg)
        {
            // Set to empty first so the out value is empty on success.
            mssg = "";
            // XDocument.Load throws on a missing file or malformed XML. The exception is not
            // caught here, so callers get it instead of a false result.
            XDocument _XDoc=XDocument.Load(FileName);
            
            XElement _xElement_LandXML = _XDoc.GetElement("LandXML");

            if (_xElement_LandXML == null)
            {
                mssg = "xml-Datei enthält kein 'LandXML'-Element.";
                return false;
            }

            XElement _Surfaces = _xElement_LandXML.GetElement("Surfaces");
            if (_Surfaces == null)
            {
                mssg = "xml-Datei enthält kein 'Surfaces'-Element.";
                return false;
            }

            // Only the first Surfaces child of the root is passed on; DGM reads its contents.
            DGM._Instance.setValuesFromXElement(_Surfaces);

            return true;
        }


        /// <summary>
        /// Lädt Achsen und Profillinien und gibt sie über die Achsenliste zurück
        /// </summary>
        public List<Achse> LoadXMLDocumentAxis(string FileName)
        {
            // A new list is made on each call and is not stored in Achsen._Instance, so the caller
            // decides what to do with it.
            List<Achse> _AchsenListe = new List<Achse>();

            XDocument _XDoc = XDocument.Load(FileName);

            XElement _xElement_LandXML = _XDoc.GetElement("LandXML");

            //alignment
            XElement _xElement_Alignments = _xElement_LandXML.GetElement("Alignments");
            if (_xElement_Alignments != null)
            {
                // Every direct child of Alignments becomes an Achse and is added even when
                // setValuesFromXElement returns false. A file with no Alignments element gives an
                // empty list.
                foreach (XElement _subXElement_Alignment in _xElement_Alignments.Elements())
                {
                    Achse _Achse = new Achse();
                    bool a = _Achse.setValuesFromXElement(_subXElement_Alignment);
                    _AchsenListe.Add(_Achse);
                }
            }
            return _AchsenListe;
        }











        /// <summary>
        /// The file is written only when the document was built completely. If an alignment fails
        /// to export, nothing is written and the caller gets no result back.
        /// </summary>
        public void SaveXMLDocument(string FileName,bool isTrimbleInterpol=false)
        {
            briviNo.garvotorXMLDoc xDoc = null;
            if (getXMLDocument(out xDoc, isTrimbleInterpol))
            {
                xDoc.WritetoFile(FileName);

            }

        }

        /// <summary>
        /// Builds the export in a fixed order: root attributes, units, coordinate system,
        /// application block, surfaces, then alignments. It returns false as soon as one alignment
        /// cannot be written, after showing that alignment's message; xDoc then holds a partly
        /// built document.
        /// </summary>
        public bool getXMLDocument(out briviNo.garvotorXMLDoc xDoc,bool isTrimbleInterpol)
        {
            xDoc = new briviNo.garvotorXMLDoc("LandXML");
            xDoc.SetAttributeValue("version", "1.0");
            xDoc.SetAttributeValue("encoding", "ISO-8859-1");

            xDoc.SetAttributeValue("xmlns", "http://www.landxml.org/schema/LandXML-1.2");

            // Read once so the date and time attributes come from the same moment of the local
            // clock.
            DateTime now = DateTime.Now;
            xDoc.SetAttributeValue("date", now.ToString("yyyy-MM-dd"));
            xDoc.SetAttributeValue("time", now.ToString("HH:mm:ss"));

            xDoc.SetAttributeValue("version", "1.2");
            xDoc.SetAttributeValue("language", "Deutsch");

            xDoc.addElement("Units").SetAttributeValue("name", "Metric");

            //CoordinateSystem
            briviNo.garvotorXMLElement _CoordinateSystem = xDoc.addElement("CoordinateSystem");
            _CoordinateSystem.SetAttributeValue("name", "welvanix");
            _CoordinateSystem.SetAttributeValue("horizontalDatum", "EPSG");
            _CoordinateSystem.SetAttributeValue("verticalDatum", "EPSG");
            _CoordinateSystem.SetAttributeValue("version", WelvaNix.Version._Instance._SetupVersionStringComplete);
            _CoordinateSystem.SetAttributeValue("ogcWktCode","");

            //Application
            briviNo.garvotorXMLElement _Company = xDoc.addElement("Application").addElement("Company");
            _Company.SetAttributeValue("name", "Example Engineering");
            _Company.SetAttributeValue("manufacturer", "Example Engineering Ltd");
            _Company.SetAttributeValue("version", "9.1");
            _Company.SetAttributeValue("desc", "www.example-engineering.example");
            _Company.SetAttributeValue("website", "www.example-engineering.example");
            _Company.SetAttributeValue("program", "Site Manager");
            _Company.SetAttributeValue("date", "01/01/2000");
            
            //surface
            DGM._Instance.addXMLSurface(ref xDoc);





            //alignment
            if (Achsen._Instance._ListAchsen.Count > 0)
            {
                string mssg = "";
                briviNo.garvotorXMLElement xel_Alignments = xDoc.addElement("Alignments");
                xel_Alignments.SetAttributeValue("name", "welvanix");
                //adding functions from achse.cs, including profile
                foreach (Achse _achse in Achsen._Instance._ListAchsen)
                {
                    // Stops at the first Achse that fails, so the ones after it are not exported.
                    if (!_achse.addXmlAlignment(ref xel_Alignments, isTrimbleInterpol,out mssg))
                    {
                        DialogResult result = garvotorMessageBox.ShowMessage("Achse: " + mssg, "XML Export", null);
                        return false;

                    }
                }

            }


            return true;
        }
    }


    /// <summary>
    /// Holds a plan-view point list that is read from, or written to, a space-separated coordinate
    /// string.
    /// </summary>
    public class Horizont
    {
        public List<GeoPointName> _Points = new List<GeoPointName>();

        public Horizont()
        {

        }



        public bool setValuesFromXElement(XElement xElementPntList2D)
        {
            
            try
            {
                // Values are taken as alternating pairs: the counter goes 1, then 2, and on 2 a
                // point is added and the counter resets. Example: "10.5 20 30 40" gives (10.5, 20)
                // named "0" and (30, 40) named "1"; a trailing unpaired value is dropped. A token
                // that does not parse as an invariant-culture number becomes 0, since TryParse
                // sets its output to 0 on failure. Any exception makes the method return false.
                string[] _Werte = xElementPntList2D.Value.ToString().Split(' ');

                int onSepcialPosition = 0;
                double _X = 0;
                double _Y = 0;



                foreach (string Wert in _Werte)
                {
                    onSepcialPosition++;
                    if (onSepcialPosition == 1)
                    {
                        bool test1 = double.TryParse(Wert, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _X);
                    }
                    else if (onSepcialPosition == 2)
                    {
                        bool test2 = double.TryParse(Wert, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _Y);
                        // The name is the list's count before adding, so names run 0, 1, 2 and
                        // continue from any points already in the list.
                        GeoPointName _nGeoPointName = new GeoPointName(_Points.Count.ToString(), new GeometrieManager.GeoPoint(_X, _Y));
                        _Points.Add(_nGeoPointName);
                        onSepcialPosition = 0;
                    }

                }

                return true;
            }
            catch
            {
                return false;
            }



        }

        /// <summary>
        /// Appends a Profile element named Hor, with the coordinates in PlanFeatures and the point
        /// names in CgPoints; any exception gives false. Example with points "0" and "1" and the
        /// flag set: the name list is "0  1" and the nested list is "0  0  1  1 ", with each name
        /// written twice and one trailing space left after Remove drops the last character.
        /// </summary>
        public bool addXmlProfileElem(ref briviNo.garvotorXMLElement parent,bool isTrimbleInterpol)
        {
            try
            {
                briviNo.garvotorXMLElement _Elem0 =parent.addElement("Profile", "name", "Hor");
                briviNo.garvotorXMLElement _Elem1 = _Elem0.addElement("PlanFeatures");
                    string _S0="";
                    string _S1="";
                    string _S2="";
                    for (int i = 0; i < _Points.Count; i++)
                    {
                        GeoPointName _pnt = _Points[i];
                        // Each point is written as get_Rechts, then get_Hoch, separated by spaces;
                        // TrimEnd removes the final space.
                        _S0 += _pnt._GeoPoint.get_Rechts().ToString() +" " + _pnt._GeoPoint.get_Hoch().ToString() + " ";
                        _S1 += _pnt.ToString();
                        if (i != _Points.Count - 1)
                        {
                            _S1 += "  ";
                        }
                        if (isTrimbleInterpol)
                        {
                            _S2 += _pnt.ToString()+"  "+_pnt.ToString()+"  ";
                        }
                    }
                    _Elem1.SetValue(_S0.TrimEnd(), true);

                    _Elem0.addElement("CgPoints", "cgPointRefs", "ProfilePoints").SetValue(_S1, false);
                if (isTrimbleInterpol)
                {
                    briviNo.garvotorXMLElement _Elem3= _Elem0.addElement("CgPoints","cgPointRefs", "Stat").addElement("CgPoints","cgPointRefs","Stat1");
                    _S2 = _S2.Remove(_S2.Length - 1);
                    _Elem3.SetValue(_S2,false);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


    }




    /// <summary>
    /// Pairs a point with its name. ToString yields only the name, which is what the profile export
    /// writes into CgPoints.
    /// </summary>
    public class GeoPointName
    {
        public string _Name = "";
        public GeometrieManager.GeoPoint _GeoPoint;

        public GeoPointName(string Name, GeometrieManager.GeoPoint point)
        {
            _Name = Name;
            _GeoPoint = point;
        }

        public override string ToString()
        {
            return _Name;
        }

    }



}
