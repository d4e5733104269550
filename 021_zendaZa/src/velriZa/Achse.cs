/*
 * Reads a road axis from an alignment XML element and writes it back out. The axis has three
 * parts: horizontal geometry elements (line, arc, clothoid), vertical gradient plans, and
 * cross-section stations. Parsing fills _ListElemente in document order. Each element takes its
 * start station from the end of the previous one through getLastAchsStation, so elements must be
 * appended before the next one is read. A zero-length closing element is appended after the last
 * element, then the Profile section is read into _Gradienten. addXmlAlignment walks the same lists
 * to rebuild the XML, skipping that closing element and writing Profile only when gradients or
 * stations exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GeometrieManager;
using WelvaNix;
using briviNo;

namespace velriZa
{
    public class Achse
    {
        /// <summary>
        /// Comes from the staStart attribute; getLastAchsStation returns it while no element
        /// exists, so the first parsed element begins here.
        /// </summary>
        public double       _StartStation       = 0;
        /// <summary>
        /// Cross-section stations; each is written only if its horizon holds points.
        /// </summary>
        public List<Station>    _Stationen      = new List<Station>();
        /// <summary>
        /// Ordered by station; after XML parsing the last entry is the zero-length closing element.
        /// </summary>
        public List<Element>    _ListElemente   = new List<Element>();
        public string           _ID             = "";
        public string           _Name           = "";
        public string           _Beschreibung   = "";
        public List<Gradiente>  _Gradienten     = new List<Gradiente>();

        /// <summary>
        /// Spans from the first element's start station to the last element's end station, e.g.
        /// staStart 100 and a final end of 350 give 250. The closing element ends where it starts,
        /// so it leaves the result unchanged; any exception yields 0.
        /// </summary>
        public double _Length {
            get
            {
                try
                {
                    if (_ListElemente.Count == 0) return 0;
                    else return _ListElemente.Last()._EndStation - _ListElemente.First()._StartStation;
                }
                catch { }
                return 0;
            }
        }
        /// <summary>
        /// Returns the new station so the caller can fill its _Horizont.
        /// </summary>
        public Station addStation(double Station)
        {
            Station st = new Station(Station);
            _Stationen.Add(st);

            return st;
        }
        /// <summary>
        /// Non-line elements get their tangent intersection and centre computed from the points,
        /// angles and start radius just assigned, so these calls must follow the initializer.
        /// </summary>
        public void addElement( double Station, double EndStation, GeoPoint StartPunkt, GeoPoint EndPunkt, double Radius, double Endradius, Element.ElementType type, double StartWinkel, double EndWinkel, double Length, double param = 0)
        {
            Element a = new Element() { _StartStation=Station,_EndStation=EndStation,_Startpunkt = StartPunkt, _Endpunkt = EndPunkt, _StartRadius=Radius,_EndRadius=Endradius, _ElementType = type, _Startwinkel = StartWinkel, _Endwinkel = EndWinkel,_Parameter = param };
            if (type != Element.ElementType.Linie) 
            {
                a.calculateTangentenschnittpunkt();
                a.calculateMittelpunkt();
            }
            _ListElemente.Add(a);
        }

        /// <summary>
        /// Always returns true; elements are parsed strictly in document order because each one
        /// reads its start station from the list built so far.
        /// </summary>
        public bool setValuesFromXElement(XElement alignment)
        {
            _Name = getAttibStr(alignment, "name");
            _StartStation = getAttibD(alignment, "staStart");
            _Beschreibung = getAttibStr(alignment, "desc");

            List<XElement> AlignmentElements = alignment.GetElement("CoordGeom").Elements().ToList();

            Element ele = null;

            foreach (XElement xele in AlignmentElements)
            {
                ele = new Element();
                if (ele.setValuesFromXElement(xele, this))
                    _ListElemente.Add(ele);

            }

            //EndStation!!

            ele = new Element();
            // Parsing appends a closing element that only carries the last element's end station
            // and end point. It gives a final entry whose start marks the axis end, and its own
            // end station equals its start. This line throws when CoordGeom yielded no elements, because
            // Last() on an empty list fails.
            ele._StartStation = _ListElemente.Last()._EndStation;
            ele._EndStation = ele._StartStation;
            ele._Startpunkt = _ListElemente.Last()._Endpunkt;
            _ListElemente.Add(ele);

            findGradients(alignment);

            return true;
        }
        /// <summary>
        /// Each child of Profile becomes one named Gradiente. Each child of a plan is kept only if
        /// its text has at least two space-separated values. Without a Profile element nothing is
        /// added.
        /// </summary>
        public void findGradients(XElement alignment)
        {
            XElement gradientElem = alignment.GetElement("Profile");
            if (gradientElem != null)
            {
                List<XElement> gradientPlans = gradientElem.Elements().ToList();

                foreach (XElement gradientPlan in gradientPlans)
                {
                    Gradiente grad = new Gradiente();
                    grad._PlanName = getAttibStr(gradientPlan, "name");

                    List<XElement> gradientElements = gradientPlan.Elements().ToList();
                    Gradiente.GradientenElement gradElement = null;

                    foreach (var gradEle in gradientElements)
                    {
                        gradElement = new Gradiente.GradientenElement();
                        if (gradElement.setValuesFromXElement(gradEle))
                            grad._ElementListe.Add(gradElement);
                    }

                    _Gradienten.Add(grad);
                }
            }
        }

        /// <summary>
        /// A missing attribute gives 0. Otherwise dots become commas before TryParse, e.g. "12.5"
        /// becomes "12,5", and a failed parse also leaves 0.
        /// </summary>
        private double getAttibD(XElement xEleme, string attName)
        {
            string val = getAttibStr(xEleme, attName);

            if (val == string.Empty) return 0;

            double dVal = 0;
            double.TryParse(val.Replace(".", ","), out dVal);

            return dVal;
        }
        /// <summary>
        /// A missing attribute yields an empty string, never null.
        /// </summary>
        private string getAttibStr(XElement xEleme, string attName)
        {
            XAttribute att = xEleme.Attribute(attName);
            if (att != null) return att.Value;
            return "";
        }
        /// <summary>
        /// Chains stations during parsing: with staStart 0 and a first Line of length 120, that
        /// element spans 0 to 120 and the next starts at 120.
        /// </summary>
        public double getLastAchsStation()
        {
            if (_ListElemente.Count > 0)
                return _ListElemente[_ListElemente.Count - 1]._EndStation;
            else
                return _StartStation;
        }
        /// <summary>
        /// Writes the axis under parent. The name comes from _ID, and staStart from element 0, so
        /// at least one element is required. On the first element that fails to write, it returns
        /// false with that element's message.
        /// </summary>
        public bool addXmlAlignment(ref garvotorXMLElement parent, bool isTrimbleInterpol, out string mssg)
        {
            garvotorXMLElement xmlAlignment = parent.addElement("Alignment");
            xmlAlignment.SetAttributeValue("name", _ID);
            xmlAlignment.SetAttributeValue("length", _Length);
            xmlAlignment.SetAttributeValue("staStart", _ListElemente[0]._StartStation);

            if (_Beschreibung != string.Empty)
                xmlAlignment.SetAttributeValue("desc", _Beschreibung);

            garvotorXMLElement listElemente = xmlAlignment.addElement("CoordGeom");

            foreach (Element ele in _ListElemente)
            {
                // Skips the zero-length closing element that parsing appends; a last element with
                // real length is still written.
                if (ele == _ListElemente.Last() && ele._Length == 0)
                    continue;
                if (!ele.addXMLAlignmElement(ref listElemente, out mssg))
                    return false;
            }

            // Profile is written if there is at least one gradient plan or at least one station.
            bool hatHorizont = false;

            
            if(_Gradienten!=null)
                if (_Gradienten.Count > 0)
                    hatHorizont=true;

            if(_Stationen.Count>0)
                hatHorizont=true;
            //add profil element

            if (hatHorizont)
            {

                // The Profile name is taken from the project designation held by the
                // Projekt._Instance singleton.
                garvotorXMLElement horizontElem = xmlAlignment.addElement("Profile");
                horizontElem.SetAttributeValue("name", Projekt._Instance._Projektinformationen._Projektbezeichnung);

                if(_Gradienten!=null)
                { 
                if (_Gradienten.Count > 0)
                {
                    foreach (Gradiente gradient in _Gradienten)
                    {
                            bool a = gradient.addXMLGradient(ref horizontElem);
                    }
                }
                }
                if (_Stationen.Count > 0)
                {
                    // Stations go into a ProfAlign element that is added to the Alignment element
                    // and named after the project designation; addXmlProfile skips stations whose
                    // horizon has no points.
                    garvotorXMLElement endStation = xmlAlignment.addElement("ProfAlign", "name", Projekt._Instance._Projektinformationen._Projektbezeichnung);
                    foreach (Station sta in _Stationen)
                    {
                        bool b = sta.addXmlProfile(ref endStation, isTrimbleInterpol);
                     }
                }
            }
            // mssg is empty on success; the out parameter must be set on every return path.
            mssg = "";
            return true;

        }

        /// <summary>
        /// A station value together with the cross-section horizon found there.
        /// </summary>
        public class Station
        {
            public double _Value = 0;
            public Horizont   _Horizont = new Horizont();

            public Station(double Station)
            {
                _Value = Station;
            }
            /// <summary>
            /// Unlike the other parsers here, staStart is read with the invariant culture, so a dot
            /// is the decimal separator. If staStart is missing, reading it throws and the method
            /// returns false. Only the first CrossSectElement found recursively is loaded into
            /// _Horizont.
            /// </summary>
            public bool setValuesFromXElement(XElement xElementCrossSect)
            {
                try
                {
                    XAttribute att = xElementCrossSect.Attribute("staStart");
                    bool a = double.TryParse(att.Value.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _Value);

                    // The horizon is parsed into _Horizont.
                    Horizont horizont = _Horizont;

                    if (xElementCrossSect.GetElementsRecursive("CrossSectElement").Count() > 0)
                    {
                        bool b = horizont.setValuesFromXElement(xElementCrossSect.GetElementsRecursive("CrossSectElement")[0]);
                    }

                    return true;
                }
                catch { return false; }
                
            }
            /// <summary>
            /// A horizon with no points writes nothing and still returns true. Otherwise a ProfSta
            /// child carrying this station is added and the horizon fills it; any exception gives
            /// false.
            /// </summary>
            public bool addXmlProfile(ref garvotorXMLElement parent, bool isTrimbleInterpol)
            {
                if (_Horizont._Points.Count == 0)
                    return true;

                try
                {
                    garvotorXMLElement endStation = parent.addElement("ProfSta", "staStart", _Value);
                    
                    return _Horizont.addXmlProfileElem(ref endStation, isTrimbleInterpol);
                }
                catch { return false; }
            }
        }
        /// <summary>
        /// One horizontal segment of the axis. Radii are signed: parsing multiplies them by -1 for
        /// "ccw", and writing turns a positive radius into "cw". A radius of 0 stands for an
        /// infinite (straight) end.
        /// </summary>
        public class Element
        {
            public enum ElementType
            {
                Linie,
                Kurve,
                Klothoide,
            }
            
            /// <summary>
            /// An element whose XML name is none of Line, Curve or Spiral keeps the enum default,
            /// Linie.
            /// </summary>
            public ElementType _ElementType;

            public GeoPoint _Startpunkt = new GeoPoint();
            public GeoPoint _Endpunkt   = new GeoPoint();
            /// <summary>
            /// The intersection of the start and end tangents, read from or written to the PI
            /// child.
            /// </summary>
            public GeoPoint _Tangentenschnittpunkt = new GeoPoint();
            /// <summary>
            /// Arc centre, read from the optional Center child or computed by calculateMittelpunkt.
            /// </summary>
            public GeoPoint _Mittelpunkt = new GeoPoint();

            public double _Startwinkel  = 0;
            public double _Endwinkel  = 0;

            public double _StartStation  = 0;
            public double _EndStation    = 0;
            public double _StartRadius   = 0;
            public double _EndRadius     = 0;

            /// <summary>
            /// The clothoid constant, computed while parsing a Spiral and rounded to three
            /// decimals.
            /// </summary>
            public double _Parameter = 0;

            /// <summary>
            /// 0 whenever the end is not beyond the start, as for the closing element.
            /// </summary>
            public double _Length { get
                {
                    if (_EndStation > _StartStation)
                        return _EndStation - _StartStation;
                    return 0;
                }
            }
            /// <summary>
            /// Projects a point 10 units from the start along _Startwinkel and one from the end
            /// along _Endwinkel. It then intersects the two tangent lines, writing the result into
            /// _Tangentenschnittpunkt by ref.
            /// </summary>
            public void calculateTangentenschnittpunkt()
            {
                GeoPoint PStart = new GeoPoint();
                GeoPoint PEnde = new GeoPoint();
                bool a1 = GeoTool.Get().CalculatePointVector(_Startpunkt, 10, _Startwinkel, ref PStart);
                bool a2 = GeoTool.Get().CalculatePointVector(_Endpunkt, 10, _Endwinkel, ref PEnde);

                GeoTool.MeetPointDef meet = GeoTool.Get().GetMeetPoint(_Startpunkt, PStart, _Endpunkt, PEnde, ref _Tangentenschnittpunkt);

            }
            /// <summary>
            /// Builds an arc through the start and end points with _StartRadius. On success it
            /// stores the arc's CP as the centre; on failure _Mittelpunkt is left unchanged and
            /// false is returned.
            /// </summary>
            public bool calculateMittelpunkt()
            {
                GeoArc arc = new GeoArc();
                if(arc.Create(_Startpunkt, _Endpunkt, _StartRadius))
                {
                    _Mittelpunkt = arc.CP;
                    return true;
                }
                return false;
            }
            private void setCoordByString(string[] StartPunkt,ref GeoPoint p)
            {
                
                if (StartPunkt.Length < 2)
                {
                    System.Windows.Forms.DialogResult diare = garvotorMessageBox.ShowMessage("Falscher Koordinatenstring!","Information");
                    return ;
                }

                string strY = StartPunkt[0].Replace(".", ",");
                string strX = StartPunkt[1].Replace(".", ",");

                p.setCoord(Convert.ToDouble(strX), Convert.ToDouble(strY));
            }
            /// <summary>
            /// "Infinity" maps to 0, the same encoding addXMLAlignmElement turns back into
            /// "Infinity" for clothoid radii. A missing or unparsable attribute also gives 0.
            /// </summary>
            private double getAttribVal(XElement elementAchselement, string attName)
            {
                double val = 0;
                XAttribute att = elementAchselement.Attribute(attName);

                if (att != null)
                {
                    if (att.Value == "Infinity")
                        val = 0;
                    else
                        Double.TryParse(att.Value.Replace(".", ","), out val);
                }

                return val;
            }

            /// <summary>
            /// Station values come only from the parent's running end station plus the length
            /// attribute. dir is read first; a Curve overwrites it with dirStart. Start and End
            /// children are read for every type. The method returns true on every path that does
            /// not throw.
            /// </summary>
            public bool setValuesFromXElement(XElement elementAchselement, Achse ParentAchse)
            {
                _StartStation = ParentAchse.getLastAchsStation();
         
                double gesamtLaenge = getAttribVal(elementAchselement, "length");
                _EndStation = _StartStation + gesamtLaenge;
                _Startwinkel = getAttribVal(elementAchselement, "dir");

                string[] StartPunkt = elementAchselement.GetElement("Start").Value.Split(' ');
                setCoordByString(StartPunkt, ref _Startpunkt);

                string[] EndPunkt = elementAchselement.GetElement("End").Value.Split(' ');
                setCoordByString(EndPunkt, ref _Endpunkt);

                string typ = elementAchselement.Name.LocalName.ToString();

                switch(typ)
                {
                    case "Line":
                        {
                            _ElementType = ElementType.Linie;
                            break;
                        }
                    case "Curve":
                        {
                            _ElementType = ElementType.Kurve;

                            // PI and Center are optional for a Curve; when absent those points
                            // keep their previous values.
                            XElement XcenterPoint = elementAchselement.GetElement("PI");
                            if (XcenterPoint != null)
                            {
                                string[] CenterPunkt = XcenterPoint.Value.Split(' ');
                                setCoordByString(CenterPunkt, ref _Tangentenschnittpunkt);
                            }
                            _Startwinkel = getAttribVal(elementAchselement, "dirStart");
                            // The radius sign encodes direction: with rot="ccw" a radius of 300 is
                            // stored as -300.
                            _StartRadius = getAttribVal(elementAchselement, "radius") * getRadiusOrientation(elementAchselement);
                            // An arc has constant curvature, so the end radius equals the start
                            // radius.
                            _EndRadius = _StartRadius;

                            XElement XCenter = elementAchselement.GetElement("Center");
                            if (XCenter == null)
                                break;
                            string[] PMitte = XCenter.Value.Split(' ');
                            setCoordByString(PMitte, ref _Mittelpunkt);
                            break;
                        }

                    case "Spiral": //Klothoide
                        {
                            _ElementType = ElementType.Klothoide;

                            // Unlike the Curve case, a Spiral reads its PI child without a null
                            // check.
                            string[] TSchnittPunkt = elementAchselement.GetElement("PI").Value.Split(' ');
                            setCoordByString(TSchnittPunkt, ref _Tangentenschnittpunkt);

                            _StartRadius = getAttribVal(elementAchselement, "radiusStart") * getRadiusOrientation(elementAchselement);
                            _EndRadius = getAttribVal(elementAchselement, "radiusEnd") * getRadiusOrientation(elementAchselement);

                            // With one straight end (radius near 0), A = sqrt(R·L): radius 200 and
                            // length 50 give sqrt(10000) = 100. With two radii, A = sqrt(L / |1/R1
                            // − 1/R2|): radii 400 and 200 with length 50 give 50/0.0025 = 20000,
                            // so A ≈ 141.421. Either order of subtraction yields the same value
                            // inside Math.Abs.
                            if (Math.Abs(_StartRadius) < 0.0001)
                                _Parameter = Math.Sqrt(Math.Abs(_EndRadius) * gesamtLaenge);
                            else if (Math.Abs(_EndRadius) < 0.0001)
                                _Parameter = Math.Sqrt(Math.Abs(_StartRadius) * gesamtLaenge);
                            else if(Math.Abs(_StartRadius) > Math.Abs(_EndRadius))
                                _Parameter = Math.Sqrt(gesamtLaenge / Math.Abs((1 / _EndRadius) - (1 / _StartRadius)));
                            else
                                _Parameter = Math.Sqrt(gesamtLaenge / Math.Abs((1 / _StartRadius) - (1 / _EndRadius)));

                            // Rounding to three decimals turns 141.4213… into 141.421; this value
                            // is written back as the constant attribute.
                            _Parameter = Math.Round(_Parameter, 3);

                            break;
                        }
                }
                
                return true;
            }
            /// <summary>
            /// Only "ccw" gives -1; any other value gives 1. A missing rot attribute throws inside
            /// the try, shows an error box and also gives 1.
            /// </summary>
            private int getRadiusOrientation(XElement element)
            {
                try
                {
                    // gegen den Uhrzeigersinn
                    if (element.Attribute("rot").Value == "ccw")
                        return -1;
                }
                catch (Exception e)
                {
                    garvotorMessageBox.ShowMessage("getRadiusOrientation:  " + e.Message , "Fehler");
                }

                return 1;
            }

            /// <summary>
            /// An unnamed child is added first and named by the switch. Radii are written as
            /// absolute values, with their sign turned into the rot attribute; a Kurve with radius
            /// 0 therefore gets "ccw". Any exception returns false with its message.
            /// </summary>
            public bool addXMLAlignmElement( ref garvotorXMLElement parent, out string mssg)
            {
                garvotorXMLElement xmlAchsElement = parent.addElement("");

                try
                {
                    switch (_ElementType)
                    {
                        case ElementType.Linie:
                            {
                                xmlAchsElement.ElementName = "Line";
                                xmlAchsElement.SetAttributeValue("dir", _Startwinkel);
                                xmlAchsElement.SetAttributeValue("length", _Length);
                                garvotorXMLElement start = xmlAchsElement.addElement("Start", _Startpunkt.get_Hoch(), _Startpunkt.get_Rechts());
                                xmlAchsElement.addElement("End", _Endpunkt.get_Hoch(), _Endpunkt.get_Rechts());

                                break;
                            }
                        case ElementType.Kurve:
                            {
                                xmlAchsElement.ElementName = "Curve";
                                if (_StartRadius > 0)   xmlAchsElement.SetAttributeValue("rot", "cw"); // im Uhrzeigersinn
                                else                    xmlAchsElement.SetAttributeValue("rot", "ccw");
                                xmlAchsElement.SetAttributeValue("crvType", "arc");
                                xmlAchsElement.SetAttributeValue("dirStart", _Startwinkel);
                                xmlAchsElement.SetAttributeValue("length", _Length);
                                xmlAchsElement.SetAttributeValue("radius", Math.Abs(_StartRadius));
                                garvotorXMLElement start = xmlAchsElement.addElement("Start", _Startpunkt.get_Hoch(), _Startpunkt.get_Rechts());
                                garvotorXMLElement Center = xmlAchsElement.addElement("Center", _Mittelpunkt.get_Hoch(), _Mittelpunkt.get_Rechts());
                                garvotorXMLElement end = xmlAchsElement.addElement("End", _Endpunkt.get_Hoch(), _Endpunkt.get_Rechts());

                                garvotorXMLElement planElement = xmlAchsElement.addElement("PI", _Tangentenschnittpunkt.get_Hoch(), _Tangentenschnittpunkt.get_Rechts());

                                break;
                            }
                        case ElementType.Klothoide:
                            {
                                xmlAchsElement.ElementName = "Spiral";
                                xmlAchsElement.SetAttributeValue("length", _Length);
                                // A zero radius is written as "Infinity", which getAttribVal reads
                                // back as 0, so the straight end survives a write-then-read cycle.
                                if (_StartRadius == 0)
                                {
                                    xmlAchsElement.SetAttributeValue("radiusStart", "Infinity");
                                }
                                else

                                    xmlAchsElement.SetAttributeValue("radiusStart", Math.Abs(_StartRadius));
                                if (_EndRadius == 0)
                                    xmlAchsElement.SetAttributeValue("radiusEnd", "Infinity");
                                else
                                    xmlAchsElement.SetAttributeValue("radiusEnd", Math.Abs(_EndRadius));

                                // Since a clothoid usually has one zero end, direction is taken
                                // from whichever radius is positive; two non-positive radii give
                                // "ccw".
                                if (_StartRadius > 0 || _EndRadius > 0)
                                    xmlAchsElement.SetAttributeValue("rot", "cw");
                                else
                                    xmlAchsElement.SetAttributeValue("rot", "ccw");
                                xmlAchsElement.SetAttributeValue("spiType", "clothoid");
                                // The rounded constant computed during parsing is written
                                // unchanged; addElement callers set it through the param argument.
                                xmlAchsElement.SetAttributeValue("constant", _Parameter);

                                garvotorXMLElement start = xmlAchsElement.addElement("Start", _Startpunkt.get_Hoch(), _Startpunkt.get_Rechts());
                                garvotorXMLElement planElement = xmlAchsElement.addElement("PI", _Tangentenschnittpunkt.get_Hoch(), _Tangentenschnittpunkt.get_Rechts());
                                garvotorXMLElement end = xmlAchsElement.addElement("End", _Endpunkt.get_Hoch(), _Endpunkt.get_Rechts());
                                break;
                            }
                    }
                }
                catch(Exception e)
                {
                    mssg = e.Message;
                    return false;
                }
                mssg = "";
                return true;
            }
        }
        /// <summary>
        /// A named vertical alignment plan: an ordered list of gradient points.
        /// </summary>
        public class Gradiente
        {
            public string _PlanName = "";
            public List<GradientenElement> _ElementListe = new List<GradientenElement>();

            public void addGradientenElement(double Length, double Station, double Hoehe, double Ausrundung)
            {
                _ElementListe.Add(new GradientenElement(Length, Station, Hoehe, Ausrundung));
            }
            /// <summary>
            /// An empty plan writes nothing and returns true; otherwise a ProfAlign element named
            /// _PlanName receives one child per gradient element.
            /// </summary>
            public bool addXMLGradient(ref garvotorXMLElement parent)
            {
                if (_ElementListe.Count < 1)
                    return true;

                try
                {
                    garvotorXMLElement grad = parent.addElement("ProfAlign", "name", _PlanName);

                    for (int i = 0; i < _ElementListe.Count; i++)
                    {
                        bool a = _ElementListe[i].addXMLGradElem(ref grad);
                    }
                }
                catch { return false; }
                return true;
            }

            /// <summary>
            /// One vertical point: station and height, plus the length and radius of its vertical
            /// curve when rounded.
            /// </summary>
            public class GradientenElement
            {
                public double _Length   = 0;
                public double _Station  = 0;
                public double _Hoehe    = 0;
                public double _Ausrundung = 0;

                public GradientenElement(double Length, double Station, double Hoehe,double Ausrundung)
                {
                    _Length = Length;
                    _Station = Station;
                    _Hoehe = Hoehe;
                    _Ausrundung = Ausrundung;
                }
                public GradientenElement()
                {

                }
                /// <summary>
                /// Station is set before height, in the same order setValuesFromXElement reads them
                /// back from the element text.
                /// </summary>
                public bool addXMLGradElem(ref garvotorXMLElement parent)
                {
                    try
                    {
                        garvotorXMLElement profesElem = null;
                        // A rounding of 0 marks a tangent point. Any other value writes a vertical
                        // curve carrying its length and radius.
                        if (_Ausrundung == 0)
                        {
                            profesElem = parent.addElement("ProfTan");
                        }
                        else
                        {
                            profesElem = parent.addElement("ProfCircVert", "length", _Length);
                            profesElem.SetAttributeValue("radius", _Ausrundung);
                        }

                        profesElem.SetValue(_Station);
                        profesElem.SetValue(_Hoehe);
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }

                /// <summary>
                /// Dots become commas before TryParse; a failed parse yields 0.
                /// </summary>
                private double getDoubleFromString(string sVal)
                {
                    double vVal = 0;
                    Double.TryParse(sVal.Replace(".", ","), out vVal);
                    return vVal;
                }

                /// <summary>
                /// The text is split on single spaces; station is the first token and height the
                /// second, e.g. "120.0 35.5". Fewer than two tokens returns false, and
                /// findGradients drops the element. ProfTan reads only length, ProfCircVert reads
                /// length and radius, and any other name keeps both at 0, so it is written back as
                /// a ProfTan.
                /// </summary>
                public bool setValuesFromXElement(XElement elementGradElement)
                {
                    string[] liste = elementGradElement.Value.Split(' ');

                    if (liste.Length < 2)
                        return false;

                    _Station = getDoubleFromString(liste[0]);
                    _Hoehe = getDoubleFromString(liste[1]);

                    if(elementGradElement.Name.LocalName.ToString()=="ProfTan")
                        _Length = getAttibVal(elementGradElement, "length");
                    else if(elementGradElement.Name.LocalName.ToString()=="ProfCircVert")
                    {
                        _Length = getAttibVal(elementGradElement, "length");
                        _Ausrundung = getAttibVal(elementGradElement, "radius");
                    }
                    return true;
                }

                /// <summary>
                /// A missing attribute gives 0; otherwise the dot-to-comma replacement precedes
                /// TryParse, and a failed parse also yields 0.
                /// </summary>
                private double getAttibVal(XElement xEleme, string attName)
                {
                    XAttribute att = xEleme.Attribute(attName);

                    if (att != null)
                    {
                        double dVal = 0;

                        Double.TryParse(att.Value.Replace(".", ","), out dVal);
                        return dVal;
                    }

                    return 0;
                }
            }
        }
    }
}
