using System;
using System.Collections.Generic;
using solsaBex;
using lorlaZa;
using telnezo;
using GeometrieManager;
using galvoTo;








using System.Windows.Controls;
using valtenia.VectorGeometry;


namespace mellaTor
{
    // Darauf sollte man alle objekte entwickeln, die sich Osnap nennen.
    // hier wird eine Liste von Osnappunktenm verwaltet und immer mit dem Nullpunkt verglichen und sortiert
    
    public class OsnapManager
    {
        //***************

        private static OsnapManager _instance = new OsnapManager();
        public static OsnapManager _Instance
        {
            get
            {
                return _instance;
            }
        }

        //***************


        // OsnapModule sind vom Application-Level. Top-Level objects
        public NamedList<OsnapModuleBase> OsnapModuleList = new NamedList<OsnapModuleBase>();
        // Is die Liste der aktuell aktiven osnap-modes
        public List<OsnapModeBase> ActiveOsnapModeList = new List<OsnapModeBase>();

        // aktuelle Koordinaten des Pointer, die verwaltet werden sollen
        public GeoPoint CurrentCursorPosition = new GeoPoint();
        
        // Liste der bisher vorhandenen Osnap Treffer
        public List<OsnapPoint> CurrentOsnapPoints = new List<OsnapPoint>();




        //konstruktor, privat
        private OsnapManager()
        {
            Init();
        }

        /// <summary>
        /// Each call adds one more default module, so calling it again after construction produces
        /// duplicate entries.
        /// </summary>
        public void Init()
        {
            OsnapModuleBase module = new OsnapModuleBase();
            OsnapModuleList.Add(module);
            module.DisplayName = "UBCSharp Coordinates";
            module.OsnapModeList.Add(new OsnapModePointSnapMatrixOLD());
            module.OsnapModeList.Add(new OsnapModeEndPoint());
            module.OsnapModeList.Add(new OsnapModeMidPoint());
            module.OsnapModeList.Add(new OsnapModeCenterPoint());
        }

        //**************  Manager core functions, as used in the execution of a rendering routine

        // benutzt von anderen Funktionen
        // initialisiert die arbeitsliste, neuer pointer eingelegt, neue arbeitsliste aufgebaut.
        public void InitCurrentLoop(InterfacePointBase cursor)
        {
            // The cursor has to be set before points are added, because each point's distance is
            // computed once against it when the point is added.
            CurrentCursorPosition.set(cursor);
            CurrentOsnapPoints.Clear();
        }

        // muss man immer machen, wenn eine Ausgabe abgeschlossen ist, sortiert im wesentlichen nach min.
        public bool CloseCurrentLoop()
        {
            bool result = false;
            if (CurrentOsnapPoints.Count > 0)
            {
                CurrentOsnapPoints.Sort();
                result = true;
            }
            return result;
        }

        // Einen Osnappunkt hinzufügen, typischerweise ein Linienanfang, Kreismittelpunkt etc., die sich daraus ergebende Distanz wird 
        // auch gleich berechnet.
        public void AddOsnapPoint(double xc, double yc, double zc)
        {
            OsnapPoint newPoint = new OsnapPoint();
            newPoint.SetCoordinates(xc, yc, zc);
            newPoint.SetDistance(CurrentCursorPosition);
            CurrentOsnapPoints.Add(newPoint);
        }
        public void AddOsnapPoint(InterfacePointBase point)
        {
            OsnapPoint newPoint = new OsnapPoint();
            newPoint.SetCoordinates(point);
            newPoint.SetDistance(CurrentCursorPosition);
            CurrentOsnapPoints.Add(newPoint);
        }

        // result function
        // Liefert den nähesten punkt zurück
        public OsnapPoint GetClosestOsnapPoint()
        {
            // Valid only after CloseCurrentLoop has returned true. With an empty list this throws
            // ArgumentOutOfRangeException.
            return CurrentOsnapPoints[0]; // ist ja sortiert nach der Distanz
        }

        public void  InitCallbackDrawable()
        {
            // The iterator and callback are created once and reused for every later call.
            if (graphicIteratorTool==null)
            {
                graphicIteratorTool = new DrawableObjectGraphicIterator();
                graphicCallback = new internalGraphicCallback();

                graphicCallback.CurrentOsnapManager = this;
                graphicIteratorTool.RegisterCallback(graphicCallback);
            }



        }


        // Einstiegsfunktion
        DrawableObjectGraphicIterator graphicIteratorTool;
        internalGraphicCallback graphicCallback;

        /// <summary>
        /// Collects candidate snap points from one drawable object, measured from currentcoord. The
        /// result is true when at least one point was found, and then GetClosestOsnapPoint can be
        /// called.
        /// </summary>
        public bool PerformOsnapDrawable(garvotor_interface_drawable drawableobj, InterfacePointBase currentcoord)
        {
            bool result = false;
            InitCallbackDrawable();
            InitCurrentLoop(currentcoord); // dem OsnapManager mitteilen. von wo die Rechnung ausgeht

            graphicIteratorTool.Perform(drawableobj); // führt die Tätigkeit aus

            if (CloseCurrentLoop())
            {
                result = true;
            }
            return result;
        }















        //***********************************
        public abstract class OsnapNamedObjectBase
        {
            string name = String.Empty;
            [SearchObjectName]
            public string Name { get { return name; } set { this.name = value; } }

            string displayName = String.Empty;
            public string DisplayName { get { return displayName; } set { this.displayName = value; } }


            protected OsnapNamedObjectBase()
            { }

            public override string ToString()
            {
                return DisplayName;
            }
        }


        //***********************************
        //***********************************
        public class OsnapModeBase : OsnapNamedObjectBase
        {
            bool isActive = false;
            public bool IsActive
            {
                get { return isActive; }
                set { isActive = value; }
            }
            public OsnapModeBase()
            {
            }

            // die Frage lautet, ob die implementierung von process active flag hier oder außerhalb liegt. ob   objektorientiert oder nicht.
            // ich denke, es muss außerhalb liegen da hardware-abhängig.  - falsch
            public virtual void EventSetActiveFlag()
            {
            }

            /// <summary>
            /// The event only fires when the state actually changes, so setting the same value
            /// again has no side effects.
            /// </summary>
            public void SetActiveStateWithCheckAndEvent(bool state)
            {
                if (state != isActive)
                {
                    isActive = state;
                    EventSetActiveFlag();
                }
            }


        }
        public class OsnapModePointSnapMatrixOLD : OsnapModeBase
        {
            public OsnapModePointSnapMatrixOLD()
            {
                Name = DisplayName = "PointSnapMatrixOLD";
            }
            //wird nur an einer einzigen stelle überschrieben.
            public override void EventSetActiveFlag()
            {

                // Switches point-selection snapping in the interactive context on or off to match
                // the new flag. The return values are ignored.
                if (IsActive == true)
                {
                    bool b = lorlaZa.graphicInteractiveContext.SetPointSelectionOsnapON();
                }
                else
                {
                    bool erg = lorlaZa.graphicInteractiveContext.SetPointSelectionOsnapOFF();
                }

            }
        }


        public class OsnapModeSelection : OsnapModeBase
        {
            public OsnapModeSelection()
            {
                Name = DisplayName = "SELECTION";
            }
        }
        public class OsnapModeEndPoint : OsnapModeBase
        {
            public OsnapModeEndPoint()
            {
                Name = DisplayName = "ENDPOINT";
            }
        }

        public class OsnapModeMidPoint : OsnapModeBase
        {
            public OsnapModeMidPoint()
            {
                Name = DisplayName = "MIDPOINT";
            }
        }

        public class OsnapModeCenterPoint : OsnapModeBase
        {
            public OsnapModeCenterPoint()
            {
                Name = DisplayName = "CENTER";
            }
        }




        //***********************************
        //***********************************
        public class OsnapModuleBase : OsnapNamedObjectBase
        {
            public NamedList<OsnapModeBase> OsnapModeList = new NamedList<OsnapModeBase>();
            public OsnapModuleBase()
            {
            }
        }


        //***********************************
        //***********************************
        public class OsnapPoint : OsnapNamedObjectBase, IComparable<OsnapPoint>
        {
            //das ist der Punkt, der aus den PosInfo-Infos kommt und in diese rein kommt. aber ein geaom3D wäre auch gut.
            //auch nur ein point - 3d gäbe jedenfalls keine dimensionen.
            public GeoPoint3D InternalPoint = new GeoPoint3D();



            //Distance
            public double Distance = Double.MaxValue;


            public OsnapPoint() //empty constructor
            { }
            //der Vergleich wird in der List.Sort - methode verwendet.
            public int CompareTo(OsnapPoint other)
            {
                // This comparison orders points by distance for List.Sort. Equal distances compare
                // as 0, and List.Sort is not stable, so ties may come back in any order.
                return this.Distance.CompareTo(other.Distance);
            }
            //updatedistance
            public void SetDistance(InterfacePointBase cursor)
            {
                Distance = GeoTool.Get().PointDistance3D(this.InternalPoint, cursor);
            }
            //set coordinates
            public void SetCoordinates(double xc, double yc, double zc)
            {
                this.InternalPoint.setCoord(xc, yc, zc);
            }
            public void SetCoordinates(InterfacePointBase point)
            {
                this.InternalPoint.set3D(point);
            }
        }




        //***********************************
        //***********************************


        private class internalGraphicCallback : DrawableObjectGraphicIterator.GraphicCallbackBase
        {
            public OsnapManager CurrentOsnapManager;



            public override void IteratorAddPoint3D(InterfacePointBase point, double diameter)
            {
                CurrentOsnapManager.AddOsnapPoint(point);
            }
            /// <summary>
            /// A line contributes only its two end points; no midpoint is added here.
            /// </summary>
            public override void IteratorAddLine3D(InterfacePointBase pa, InterfacePointBase pe)
            {
                CurrentOsnapManager.AddOsnapPoint(pa);
                CurrentOsnapManager.AddOsnapPoint(pe);
            }


            //******************

            // the callback for complexes

            public override void IteratorAddComplexCurve(GeoCurve maincurve)
            {
                // Connected curves contribute the start and end of every sub-curve, so shared
                // joints appear twice. Polylines contribute each vertex once. Other curve types
                // add nothing.
                if (maincurve is GeoConnectedCurve)
                    foreach (GeoCurve geo in ((GeoConnectedCurve)maincurve).CurveList)
                    {
                        CurrentOsnapManager.AddOsnapPoint(geo.GetStartpoint());
                        CurrentOsnapManager.AddOsnapPoint(geo.GetEndpoint());
                    }
                else
                    if (maincurve is GeoObjectPolyline)
                    foreach (GeoPoint geo in ((GeoObjectPolyline)maincurve).PL)
                    {
                        CurrentOsnapManager.AddOsnapPoint(geo);
                    }
            }
        }
    }
}
