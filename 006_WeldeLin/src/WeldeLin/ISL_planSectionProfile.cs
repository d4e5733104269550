/*
 * Builds a trench model along a chain of sewer sections (GarvotorHaltungProfile) and their
 * manholes, and holds the settings and label rows for drawing that chain as a long section.
 * createMiddleAxis walks the sections in list order and fills middelAxis with 3D vertices whose
 * stations run cumulatively across all sections, then sorts them by station. createPitPlanum
 * rebuilds that axis and turns each vertex into a width/elevation station for clsPipePitTools to
 * turn into breaklines, and it can optionally create a terrain horizon. A deltaZ within 0.001 of
 * zero selects the isSoilExchange mode, which reads the real pit bottom and adds soil-exchange and
 * support stations. Text rows are kept one per internal name; copies are made through each row
 * type's createCopy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using ELRILIN;
using torvaRel;
using solsaBex;
using zendaZa;
using Newtonsoft.Json;
using System.Drawing.Design;
using System.Windows.Forms;
using WelvaNix;

namespace WeldeLin
{
    public class ISL_SectionProfile : isl_interface_PipePit
    {
        /// <summary>
        /// Liste der Schächte die zugehörig sind
        /// Auch hier: Wird der Schacht gelöscht, wird er aus der Liste entfernt
        /// </summary>
        public Dictionary<String, GarvotorSchachtProfile> manholDict = new Dictionary<string, GarvotorSchachtProfile>();

        /// <summary>
        /// Keyed by each row's _InternalName; addTextRow keeps at most one row per name.
        /// </summary>
        private Dictionary<String, garvotor_textRow> textRows = new Dictionary<string, garvotor_textRow>();

        /// <summary>
        /// Refreshed by every read of _TotalLength; setManholePitZ reads this field directly, so it
        /// only holds the current chain length after such a read.
        /// </summary>
        private double totalLength = 0;
        private isl_Decision isStandardHeader;
        private List<GarvotorHaltungProfile> pipeSection = new List<GarvotorHaltungProfile>();
        private string description = "";
        private string planHeader = "";
        private double scale = 100;
        private double higthfactor = 10;
        double bufferZone = 25;
        /// <summary>
        /// Rebuilt from scratch by each createMiddleAxis call; pickStations and createPitPlanum
        /// both overwrite it.
        /// </summary>
        pipePolyContainer middelAxis = new pipePolyContainer();

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ISL_SectionProfile()
        { }



        /// <summary>
        /// Liste der Beschriftungsleisten
        /// </summary>
        [Category("Längsprofil"),
        Browsable(false),
        ReadOnly(true),
        Description("Liste der Beschriftungsleisten"),
        ]
        public Dictionary<String, garvotor_textRow> TextRows
        {
            get { return textRows; }
        }

        [Category("Längsprofil"),
        DisplayName("Randabstand"),
        DefaultValue("10"),
        Browsable(true),
        Description("Mindestabstand Zeichnung zum Rahmen in [mm]"),
        ReadOnly(false)]
        public double BufferZone
        {
            get { return bufferZone; }
            set { bufferZone = value; }
        }


        [Category("Längsprofil"),
        Browsable(false),
        ReadOnly(true)]
        public List<GarvotorHaltungProfile> _PipeSection
        {
            get { return pipeSection; }
            set { pipeSection = value; }
        }


        [Category("Längsprofil"),
        DisplayName("Maßstab"),
        DefaultValue("1000"),
        Browsable(true),
        ReadOnly(false),
        Description("Maßstab der Länge")]
        public double _Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        [Category("Längsprofil"),
        DisplayName("Überhöhungsfaktor"),
        DefaultValue("10"),
        Browsable(true),
        ReadOnly(false),
        Description("Zeichnung wird entsprechend überhöht gezeichnet")]
        public double _Higthfactor
        {
            get { return higthfactor; }
            set { higthfactor = value; }
        }

        [Category("Längsprofil"),
        DisplayName("Gesamtlänge"),
        Description("Gesamtlänge des Strangs in [m]"),
        Browsable(true),
        ReadOnly(true)]
        public double _TotalLength
        {
            get
            {
                // Sums Haltungslaenge of every section and stores the unrounded sum in the field
                // before rounding the returned value to two decimals, e.g. 12.3456 + 7.5 gives
                // 19.8456 stored and 19.85 returned; an empty list gives 0.
                totalLength = 0;
                foreach (GarvotorHaltungProfile tpip in pipeSection)
                {
                    totalLength += tpip.Sewer.Haltungslaenge;
                }
                return Math.Round(totalLength, 2);
            }
        }




        [Category("Längsprofil"),
        DisplayName("Bezeichnung"),
        Description("wird im Stempelfeld angezeigt"),
        Browsable(true),
        ReadOnly(false)]
        public string _Description
        {
            get { return description; }
            set { description = value; }
        }

        [Category("Längsprofil"),
        DisplayName("Stempelfeld Standard"),
        Description("Stempelfeld, welches in der Zeichnung dargestellt wird"),
        Browsable(false)]
        public isl_Decision _IsStandardHeader
        {
            get { return isStandardHeader; }
            set { isStandardHeader = value; }
        }

        [Category("Längsprofil"),
        DisplayName("Stempelfeld"),
        Description("Stempelfeld, welches in der Zeichnung dargestellt wird"),
        Browsable(false),
        Editor(typeof(FilteredFileNameEditor), typeof(UITypeEditor)),
        ReadOnly(false)]
        public string _PlanHeader
        {
            get { return planHeader; }
            set { planHeader = value; }
        }


        /// <summary>
        /// Modal property-grid editor for _PlanHeader that shows an open-file dialog filtered to
        /// .lpt files, starting in the stamp configuration folder; one dialog instance is reused
        /// for every edit of this editor.
        /// </summary>
        internal class FilteredFileNameEditor : UITypeEditor
        {
            private OpenFileDialog ofd = new OpenFileDialog();

            public FilteredFileNameEditor()
            {
            }

            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                ofd.Filter = "Vorlagedateien (*.lpt)|*.lpt";
                ofd.Title = "Vorlage auswählen";
                ofd.InitialDirectory = Pfade._Instance._KonfigurationspfadStempel;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    return ofd.FileName;
                }

                // On cancel the base UITypeEditor implementation is used, which hands back the
                // current value unchanged.
                return base.EditValue(context, provider, value);
            }
        }

        /// <summary>
        /// The field isStandardHeader is never assigned in the constructor, so it starts at nein,
        /// the first member.
        /// </summary>
        public enum isl_Decision
        {
            nein, ja
        }


        /// <summary>
        /// Schacht zur Profilsicht hinzufügen. Hier dürfen nur noch die Schächte hinzugefügt werden,
        /// deren Haltung auch teilvorhanden ist
        /// </summary>
        /// <param name="manHole"></param>
        public void addManHole(GarvotorSchacht manHole)
        {
            // Duplicates by Nummer are ignored, so the first manhole added under a number stays in
            // the dictionary.
            if (!manholDict.ContainsKey(manHole.Nummer))
            {
                GarvotorSchachtProfile mp = new GarvotorSchachtProfile(manHole);
                manholDict.Add(manHole.Nummer, mp);
            }
        }
  

        /// <summary>
        /// Adds every vertex of the section's own axis as a knick vertex, with the real pit bottom
        /// as Z and its station shifted by offset, the summed length of the sections before this
        /// one.
        /// </summary>
        private void addKinksToAxis(GarvotorHaltung pipe, double offset)
        {
            foreach (pipeKink pk in pipe._PipeAxis.VertexList)
            {
                double zP = pipe.getPitBottomRealAtStation(pk.StationRohrLaenge);
                                
                middelAxis.addvertex(new GeoPoint3D(pk.X, pk.Y,zP), pk.StationRohrLaenge + offset,pipe, vertextyp.knick);
            }
        }
        /// <summary>
        /// Each station where the pit width changes becomes a double station, so the trench steps
        /// there instead of tapering between vertices; a null width list adds nothing.
        /// </summary>
        private void addPitWidthToAxis(GarvotorHaltung pipe, double offset)
        {
            if (pipe.ListOfPitWidth == null)
                return;

            foreach (pitWidthStation pWs in pipe.ListOfPitWidth.StationList)
            {
                addDoubleStation(pipe, pWs.Station, offset);
            }
        }

        /// <summary>
        /// Inserts two vertices close together to form a step: stations at or outside StartStatPit
        /// and EndStatPit are skipped. For stat 10 and offset 40, the first vertex gets station
        /// 49.998, the XY at 10 and Z at 9.998. The second gets station 49.998 + 0.05 = 50.048, but
        /// its XY and Z are sampled at 10.05.
        /// </summary>
        private void addDoubleStation(GarvotorHaltung pipe, double stat, double offset) 
        {
            if (stat <= pipe.StartStatPit)
                return;
            if (stat >= pipe.EndStatPit)
                return;

            //Double-Punkt einfügen
            double z2 = stat - 0.002;
            double zX2 = pipe.getPitBottomRealAtStation(z2);
            double stat2 = z2 + offset;

            double d2 = 0.05;
            double stat3 = stat + d2;


            GeoPoint gP = pipe.GetCoordByStation(stat);
            middelAxis.addvertex(new GeoPoint3D(gP.X, gP.Y, zX2), stat2, pipe,vertextyp.knick);

            zX2 = pipe.getPitBottomRealAtStation(stat3);
            gP = pipe.GetCoordByStation(stat3);
            middelAxis.addvertex(new GeoPoint3D(gP.X, gP.Y, zX2), stat2 + d2, pipe,vertextyp.knick);
        }

        /// <summary>
        /// Soil-exchange stations also become steps; createMiddleAxis calls this only in
        /// isSoilExchange mode.
        /// </summary>
        private void addSoilRpelaceToAxis(GarvotorHaltung pipe, double offset)
        {
            foreach (GARVOTOR_soilExchange bodenA in pipe.BodenAustausch)
            {
                addDoubleStation(pipe, bodenA.Station, offset);
            }
        }

        /// <summary>
        /// Support stations become steps; createMiddleAxis calls this only in isSoilExchange mode.
        /// </summary>
        private void addVarSupportToAxis(GarvotorHaltung pipe, double offset)
        {
            foreach (GARVOTOR_pipeSupport ps in pipe.PipeSupport)
            {
                addDoubleStation(pipe, ps.Station, offset);
            }
        }

        /// <summary>
        /// Shoring stations become steps; a null shoring list adds nothing, and stations at or
        /// before the pit start are filtered here as well as in addDoubleStation.
        /// </summary>
        private void addVarCoverToAxis(GarvotorHaltung pipe, double offset)
        {
            if (pipe.ListOfShoring==null)
                return;

            foreach (shoringObj so in pipe.ListOfShoring.UserStationList)
            {
                if (so.Station > pipe.StartStatPit)
                    addDoubleStation(pipe, so.Station, offset);
            }
        }
        
        //für Bodenaustausch alte Höhenlage nehmen
        private double getZPit(GarvotorHaltung h,bool isSoilExchange, double stat)
        {
            // In isSoilExchange mode the real pit bottom is used; otherwise getPitBottomAtStation
            // is called with true.
            if (isSoilExchange)
                return h.getPitBottomRealAtStation(stat);

            return h.getPitBottomAtStation(stat,true);
        }


        /// <summary>
        /// Gives the station of the first axis vertex: minus half the pit length for a new
        /// polygonal start manhole, otherwise 0. Because the expression evaluates as (L / 2) * -1,
        /// a pit length of 3 gives -1.5, which sorts the vertex before station 0.
        /// </summary>
        private double getStartOffset(GarvotorHaltungProfile hP)
        {
            double s = 0;            

            if (hP.Sewer.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                if (hP.Sewer.Manhole1.IsExisting)
                    s = 0;
                else
                    s = hP.Sewer.Manhole1.SchachtGrubenLaenge / 2*-1;
            }
            else
            {
                s = 0;
            }
            return s;
        }


        
        /// <summary>
        /// Clears the axis and walks pipeSection in order, with startStatPitKnot holding the summed
        /// length of the sections already done. The first section adds the start vertices, every
        /// section adds its kinks, width changes and shoring steps, inner sections end at the next
        /// manhole centre, and the last section adds the end and an optional manhole-pit vertex.
        /// The list is then sorted by station. An empty pipeSection leaves the axis empty.
        /// </summary>
        public void createMiddleAxis(double deltaZ) 
        {
            middelAxis.PL.Clear();
            double Z = 0;

          
            GeoPoint gTmp;
            GeoPoint gTmp2;

            int index = 0;
            double startStatPitKnot = 0;

            bool isSoilExchange = false;
            if (Math.Abs(deltaZ) < 0.001)
                isSoilExchange = true;

            foreach (GarvotorHaltungProfile hP in pipeSection)
            {
                // Z at the pit start of each section; only the first section's start vertices use
                // it.
                Z = getZPit(hP.Sewer,isSoilExchange,hP.Sewer.StartStatPit);

                if (index == 0)
                {
                    double gap = getStartOffset(hP);

                    // A polygonal start manhole gets a schachtGrubeA vertex plus an anfang vertex
                    // at the pit start. That anfang vertex keeps hasManhole true, so
                    // createPitPlanum also adds a manhole station in front of it.
                    if (hP.Sewer.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        if (hP.Sewer.Manhole1.IsExisting)
                        {
                            // An existing manhole has gap 0, so its centre sits at station 0.
                            middelAxis.addvertex(new GeoPoint3D(hP.Sewer.Manhole1.Schachtmitte.X, hP.Sewer.Manhole1.Schachtmitte.Y, Z), gap, hP.Sewer,vertextyp.schachtGrubeA, true);
                        }
                        else 
                        {
                            //Lage von Schachtmitte auf Haltungsachse legen
                            gTmp = hP.Sewer.Manhole1.Schachtmitte.createCopy();
                            gTmp2 = new GeoPoint(hP.Sewer.Haltungsanfang.X, hP.Sewer.Haltungsanfang.Y);

                            // The point placed at station gap is derived by GeoTool from the
                            // manhole centre and the section start, using the positive length
                            // |gap|.
                            bool gfd = GeoTool.Get().LineChangeLength(ref gTmp, ref gTmp2, Math.Abs(gap), 0);
                            middelAxis.addvertex(new GeoPoint3D(gTmp.X, gTmp.Y, Z), gap, hP.Sewer,vertextyp.schachtGrubeA, true);
                        }

                        gTmp = hP.Sewer.GetCoordByStation(hP.Sewer.StartStatPit);
                        middelAxis.addvertex(new GeoPoint3D(gTmp.X, gTmp.Y, Z), hP.Sewer.StartStatPit + startStatPitKnot, hP.Sewer, vertextyp.anfang);
                    }
                    else
                    {
                        // Any other manhole type gives one anfang vertex at the XY of station 0
                        // and station gap (here 0), with hasManhole false so no manhole station is
                        // added.
                        gTmp = hP.Sewer.GetCoordByStation(0);
                        middelAxis.addvertex(new GeoPoint3D(gTmp.X, gTmp.Y, Z), gap, hP.Sewer, vertextyp.anfang,false);
                    }
                }              
                
                addKinksToAxis(hP.Sewer, startStatPitKnot);
                addPitWidthToAxis(hP.Sewer, startStatPitKnot);
                if (isSoilExchange)
                {
                    addSoilRpelaceToAxis(hP.Sewer, startStatPitKnot);
                    addVarSupportToAxis(hP.Sewer, startStatPitKnot);
                }
                addVarCoverToAxis(hP.Sewer, startStatPitKnot);

        

                if (index == pipeSection.Count - 1)
                {
                    // The end vertex takes its station and Z from EndStatPit of the last section.
                    Z = getZPit(hP.Sewer,isSoilExchange,hP.Sewer.EndStatPit);
                    gTmp = hP.Sewer.GetCoordByStation(hP.Sewer.EndStatPit);

                    middelAxis.addvertex(new GeoPoint3D(gTmp.X, gTmp.Y, Z), hP.Sewer.EndStatPit + startStatPitKnot, hP.Sewer,vertextyp.ende);

                    if (hP.Sewer.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        gTmp = hP.Sewer.Manhole2.Schachtmitte.createCopy();
                        gTmp2 = new GeoPoint(hP.Sewer.Haltungsende.X, hP.Sewer.Haltungsende.Y);

                        bool gfd = GeoTool.Get().LineChangeLength(ref gTmp, ref gTmp2, hP.Sewer.Manhole2.SchachtGrubenLaenge / 2, 0);
                        // Here the point is moved by half the pit length, but the vertex station
                        // is EndStatPit plus the full SchachtGrubenLaenge. For EndStatPit 24, a
                        // length of 3 and offset 40, the station is 67.
                        middelAxis.addvertex(new GeoPoint3D(gTmp.X, gTmp.Y, Z), hP.Sewer.EndStatPit + hP.Sewer.Manhole2.SchachtGrubenLaenge + startStatPitKnot, hP.Sewer,vertextyp.schachtGrubeE, true);
                    }
                    else 
                    {
                        // Still before sorting, so Last() is the ende vertex just appended; with
                        // hasManhole false, createPitPlanum adds no manhole station after it.
                        middelAxis.PL.Last().hasManhole = false;
                    }
                }
                else 
                {
                    Z = getZPit(hP.Sewer, isSoilExchange, hP.Sewer.EndStatPit);
                    gTmp = hP.Sewer.Manhole2.Schachtmitte.createCopy();
                    // The junction vertex lies at the next manhole's centre, at the cumulative end
                    // of this section and at the Z of its pit end.
                    middelAxis.addvertex(new GeoPoint3D(gTmp.X, gTmp.Y, Z), hP.Sewer.Haltungslaenge + startStatPitKnot, hP.Sewer,vertextyp.knick);
                }

                index++;
                // For sections of 40 m and 25 m, the second section's stations are shifted by 40
                // and its junction vertex lands at 65.
                startStatPitKnot += hP.Sewer.Haltungslaenge;
            }

            // List.Sort is not stable and pipeVertex compares only stations, so vertices with
            // equal stations may end up in any order.
            middelAxis.PL.Sort();



        }

        /// <summary>
        /// Berechnet die Stationen, bei denen die Beschreibungen erscheinen sollen
        /// Für Verzeichnisse etc.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public bool pickStations(out double start, out double end)
        {
            // Both outputs are always 0; the only effect is rebuilding middelAxis in
            // isSoilExchange mode, because deltaZ is 0.
            start = 0;
            end = 0;

            createMiddleAxis(0);

            return true;
        }

        /// <summary>
        /// Die eigentliche Geometrie der Baugrube wird erstellt in Anhängigkeit der Stationierung
        /// 
        /// </summary>
        /// <returns>Breakline für die Baugrube</returns>
        public pitBreakLineContainer createPitPlanum(bool createOwnHorizon, double deltaZ) 
        {
            // The read refreshes the totalLength field, which setManholePitZ compares stations
            // against.
            double tLength = _TotalLength;

            createMiddleAxis(deltaZ);

            List<PointPairStation> pStats = new List<PointPairStation>();
            PointPairStation tStat = null;

            int s = 0;
            // Each axis vertex gives one station. An anfang vertex with a manhole gets an extra
            // station 0.001 before its own, and an ende vertex with a manhole gets one 0.001
            // after, so pStats stays in station order.
            foreach (pipeVertex p in middelAxis.PL)
            {
                if (p.vType == vertextyp.anfang)
                {
                    if (p.hasManhole)
                    {
                        tStat = createManholePitStatAtOther(p, p.station, deltaZ);
                        pStats.Add(tStat);
                    }
                }
                tStat = createNewStatByPoint(p, p.station, deltaZ);

                pStats.Add(tStat);

                if (p.vType == vertextyp.ende)
                {
                    if (p.hasManhole)
                    {
                        tStat = createManholePitStatAtOther(p, p.station, deltaZ);
                        pStats.Add(tStat);
                    }
                }
                s++;
            }

            GeoObjectPolyline hull = null;

            bool isSoilExchange = false;
            if (Math.Abs(deltaZ) < 0.001)
                isSoilExchange = true;

            // The breaklines are returned whether or not a horizon is also created.
            pitBreakLineContainer bl = clsPipePitTools.getBreakLines(pStats, isSoilExchange);
            if (createOwnHorizon)
            {
                hull = clsPipePitTools.getHullByBreaklines(bl);
                List<pitBreakLineContainer> lBl = new List<pitBreakLineContainer>();
                lBl.Add(bl);

                // The horizon name includes this object's ToString, and with it _Description.
                isl_interface_dgmHorizon z = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPitContainer("Grabenhorizont" + this.ToString(), lBl, hull, true);
            }

            return bl;
        }

        /// <summary>
        /// Collects extra pit horizons for manholes. A section's start manhole is included when it
        /// is not existing and not fiktiv, and the last section's end manhole is included when it
        /// is polygonal. Scanning starts at index 1 unless the first start manhole is polygonal.
        /// </summary>
        public List<isl_interface_dgmHorizon> createspecialManholePits()
        {
            List<isl_interface_dgmHorizon> ret = new List<isl_interface_dgmHorizon>();
            if (pipeSection.Count < 1)
                return ret;

            int start = 1;
            if (pipeSection[0].Sewer.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                start = 0;

            // When start is 0, every included manhole gets angle 0. Otherwise each one gets the
            // HaltungsWinkelS1_S2 of the section before it, so index b - 1 is always valid.
            for (int b = start; b < pipeSection.Count; b++)
            {
                GarvotorHaltungProfile sP = pipeSection[b];
                if (sP.Sewer.Manhole1.IsExisting == false)
                {
                    if (sP.Sewer.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                        continue;

                    if (start == 0)
                    {
                        ret.Add(sP.Sewer.Manhole1.getManholeAddPit(sP.Sewer.getPitBottomAtStation(sP.Sewer.StartStatPit),0));
                    }
                    else
                    {
                        ret.Add(sP.Sewer.Manhole1.getManholeAddPit(sP.Sewer.getPitBottomAtStation(sP.Sewer.StartStatPit), pipeSection[b - 1].Sewer.HaltungsWinkelS1_S2));
                    }
                }
            }

            GarvotorHaltung pLast = pipeSection.Last().Sewer;
            if (pLast.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                // Unlike the start manholes, IsExisting is not checked here.
                ret.Add(pLast.Manhole2.getManholeAddPit(pLast.getPitBottomAtStation(pLast.EndStatPit), 0));
            }
            return ret;
        }

        //normale Haltung
        private PointPairStation createNewStatByPoint(pipeVertex p, double stat, double deltaZ) 
        {
            // Manhole-pit vertices are handed to createManholePitStat; all other types get a width
            // taken from the section.
            if (p.vType == vertextyp.schachtGrubeA || p.vType == vertextyp.schachtGrubeE)
                return createManholePitStat(p,stat,deltaZ);

            PointPairStation pP = new PointPairStation(p.vType);

            pP.station = stat;
            pP.midPoint = p.gP;
            // The section width is read at a local station: the global station minus the lengths
            // of all sections listed before pipeLink. With sections of 40 m and 25 m, a vertex at
            // 52 on the second section reads width at 12. If pipeLink is not in the list, every
            // length is subtracted.
            pP.wP = p.pipeLink.GetPitWidthAtStation(stat - pipeSection.TakeWhile(h => h.Sewer != p.pipeLink).Sum(h => h.Sewer.Haltungslaenge));
            // Only a positive deltaZ above 0.0001 switches to the depth-based width model and
            // widens both sides by 20%; zero and negative values keep the section width.
            if (deltaZ > 0.0001)
            {
                pP.wP = p.pipeLink.getWidthPairByDepthForModel(deltaZ, pP.wP.TotalWidth);
                pP.wP.leftWidth = pP.wP.leftWidth * 1.2;
                pP.wP.rightWidth = pP.wP.rightWidth * 1.2;
            }
            pP.setPitElevation(p.gP.Z + deltaZ);
            return pP;
        }

        //merkwürdige Haltung --> Schacht fi
        private PointPairStation createManholePitStatAtOther(pipeVertex p, double stat, double deltaZ)
        {
            // The type is swapped: an anfang vertex yields a schachtGrubeE station and an ende
            // vertex a schachtGrubeA station, which decides whether setManholePitZ sets a manhole
            // bottom.
            vertextyp verLocal = vertextyp.schachtGrubeA;
            if (p.vType == vertextyp.anfang)
                verLocal = vertextyp.schachtGrubeE;

            PointPairStation pP = new PointPairStation(verLocal);
            pP.midPoint = p.gP;

            if (p.vType == vertextyp.anfang)
            {
                // The start side uses Manhole1's pit width, 0.001 before the vertex; the end side
                // uses Manhole2's, 0.001 after it.
                pP.wP = new WidthPair(p.pipeLink.Manhole1.SchachtGrubenBreite);
                pP.station = stat-0.001;
            }
            else
            {
                pP.wP = new WidthPair(p.pipeLink.Manhole2.SchachtGrubenBreite);
                pP.station = stat+0.001;
            }
            pP.setPitElevation(p.gP.Z + deltaZ);

          
            setManholePitZ(ref pP, p, verLocal);

            return pP;
        }

       /// <summary>
       /// schachtGrubeA stations leave manholePitZ untouched. Otherwise a station more than 1 m
       /// before totalLength takes Manhole1's pit bottom and anything later takes Manhole2's. For
       /// totalLength 65, station 0 uses Manhole1 and 64.5 uses Manhole2.
       /// </summary>
       private void setManholePitZ(ref PointPairStation ppS, pipeVertex p, vertextyp locType)
        {
            if (locType == vertextyp.schachtGrubeA)
                return;

            if (ppS.station < totalLength -1)
                ppS.manholePitZ = p.pipeLink.Manhole1.SchachtGrubenSohle;
            else
                ppS.manholePitZ = p.pipeLink.Manhole2.SchachtGrubenSohle;

        }

        //Schacht in Ha
        private PointPairStation createManholePitStat(pipeVertex p, double stat, double deltaZ) 
        {
            PointPairStation pP = new PointPairStation(p.vType);
            pP.midPoint = p.gP;

            if (p.vType == vertextyp.schachtGrubeA)
            {
                pP.wP = new WidthPair(p.pipeLink.Manhole1.SchachtGrubenBreite);
                pP.station = stat;
            }
            else 
            {
                pP.wP = new WidthPair(p.pipeLink.Manhole2.SchachtGrubenBreite);
                pP.station = stat - 0.001;
            }
            pP.setPitElevation(p.gP.Z + deltaZ);

            setManholePitZ(ref pP, p, p.vType);
            
            return pP;
        }


        /// <summary>
        /// Pulls each row's position from the WeldeLin singleton by its internal name.
        /// </summary>
        public void updatePositionOftextRows()
        {
            foreach (garvotor_textRow _item in textRows.Values)
            {
                _item._Position = WeldeLin.Get().getPositionOftextRow (_item._InternalName);
            }
        }

        /// <summary>
        /// Only rows for which the lookup returns true are updated; the returned line height is
        /// stored in _LineWidth.
        /// </summary>
        public void updateTextRowPropertys()
        {
            double textHeigh, textHeighHeader, lineHeigth;
            string lineText;

            foreach (garvotor_textRow _item in textRows.Values)
            {
                if (WeldeLin.Get().getTextRowPropertyByName(_item._InternalName, out textHeigh, out textHeighHeader, out lineHeigth, out lineText))
                {
                    _item._TextHight = textHeigh;
                    _item._TextHightHeader = textHeighHeader;
                    _item._LineText = lineText;
                    _item._LineWidth = lineHeigth;
                }
            }
        }


        /// <summary>
        /// A new name stores the passed row itself. An existing name replaces the stored row with a
        /// copy of the passed one, picking the cast from the stored row's type. The cast throws
        /// InvalidCastException if the passed row is of another type, and a stored row of none of
        /// the four types is left as it is.
        /// </summary>
        public void addTextRow(garvotor_textRow textRow)
        {
            if (textRows.ContainsKey(textRow._InternalName))
            {
                garvotor_textRow t = textRows[textRow._InternalName];
                if (t is garvotor_textRowProfile)
                {
                    garvotor_textRowProfile nL = (garvotor_textRowProfile)textRow;
                    textRows[textRow._InternalName] = nL.createCopy();
                }
                else if (t is garvotor_textRowTextAtStat)
                {
                    garvotor_textRowTextAtStat nL = (garvotor_textRowTextAtStat)textRow;
                    textRows[textRow._InternalName] = nL.createCopy();
                }
                else if (t is garvotor_textRowTextbetweenStations)
                {
                    garvotor_textRowTextbetweenStations nL = (garvotor_textRowTextbetweenStations)textRow;
                    textRows[textRow._InternalName] = nL.createCopy();
                }
                else if (t is garvotor_textRowValueAtStat)
                {
                    garvotor_textRowValueAtStat nL = (garvotor_textRowValueAtStat)textRow;
                    textRows[textRow._InternalName] = nL.createCopy();
                }
            }
            else
                textRows.Add(textRow._InternalName, textRow);
        }



        /// <summary>
        /// Rückgabe der textRow mit Name trName
        /// </summary>
        /// <param name="trName"></param>
        /// <returns></returns>
        public garvotor_textRow getTextRowbyName(string trName)
        {
            if (textRows.ContainsKey(trName))
                return textRows[trName];

            return null;
        }
        /// <summary>
        /// Rückgabe der Kopie des textRow mit Name trName
        /// </summary>
        /// <param name="trName"></param>
        /// <returns></returns>
        public garvotor_textRow getTextRowCopyByName(string trName) 
        {
            garvotor_textRow tR = null;
            if (textRows.ContainsKey(trName))
            {
                tR = textRows[trName];
                if (tR is garvotor_textRowProfile)
                {
                    return ((garvotor_textRowProfile)tR).createCopy();
                }
                else if (tR is garvotor_textRowTextAtStat)
                {
                    return ((garvotor_textRowTextAtStat)tR).createCopy();
                }
                else if (tR is garvotor_textRowTextbetweenStations)
                {
                    return ((garvotor_textRowTextbetweenStations)tR).createCopy();
                }
                else if (tR is garvotor_textRowValueAtStat)
                {
                    return ((garvotor_textRowValueAtStat)tR).createCopy();
                }
            }
            return null;
        }

       /// <summary>
       /// Copies the sections and drawing settings. Fields not set here keep their initial values
       /// in the copy: empty manholDict and textRows, an empty axis and isStandardHeader nein.
       /// </summary>
       public ISL_SectionProfile createCopy() 
        {
            ISL_SectionProfile ret = new ISL_SectionProfile();
            ret.pipeSection = getPipeSectionCopy();

            ret.description = description;
            ret.planHeader = planHeader;
            ret.scale = scale;
            ret.higthfactor = higthfactor;
            ret.totalLength = totalLength;
            ret.bufferZone = bufferZone;

            return ret;
        }

        /// <summary>
        /// Each entry is a new profile wrapper with the same stations, but Sewer refers to the same
        /// section object as the original.
        /// </summary>
        List<GarvotorHaltungProfile> getPipeSectionCopy()
        {
            List < GarvotorHaltungProfile > ret = new List<GarvotorHaltungProfile>();
            foreach (GarvotorHaltungProfile o in pipeSection)
            {
                GarvotorHaltungProfile s = new GarvotorHaltungProfile();
                s._FirstStatInprofile = o._FirstStatInprofile;
                s._LastStatInprofile = o._LastStatInprofile;
                s.Sewer = o.Sewer;                
                ret.Add(s);
            }
            return ret;
        }

        /// <summary>
        /// Also used in the name of the horizon built by createPitPlanum.
        /// </summary>
        public override string ToString()
        {
            return "- ISL_SectionProfile " + _Description;
        }
    }

    /// <summary>
    /// One point of the middle axis: 3D position, cumulative station, owning section and vertex
    /// type. hasManhole starts true and only matters for anfang and ende vertices.
    /// </summary>
    public class pipeVertex : IComparable<pipeVertex>
    {
        public GarvotorHaltung pipeLink = null;
        public double station = 0;
        public GeoPoint3D gP = new GeoPoint3D();
        public vertextyp vType = vertextyp.knick;
        public bool hasManhole = true;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="g"></param>
        /// <param name="stat"></param>
        /// <param name="pipe"></param>
        /// <param name="vTypeExt"></param>
        public pipeVertex(GeoPoint3D g, double stat, GarvotorHaltung pipe, vertextyp vTypeExt)
        {
            gP = g;
            pipeLink = pipe;
            vType = vTypeExt;
            station = stat;
        }

        /// <summary>
        /// Vergleichen Station
        /// </summary>
        /// <param name="otherStat"></param>
        /// <returns></returns>
        public int CompareTo(pipeVertex otherStat)
        {
            // Orders only by station; equal stations compare as 0, and a null argument throws
            // NullReferenceException.
            int erg = 0;

            if (station < otherStat.station)
                erg = -1;
            else if (station > otherStat.station)
                erg = 1;

            return erg;
        }

        public override string ToString()
        {
            return Math.Round(station,3).ToString() + " - " + vType.ToString();
        }
    }

    /// <summary>
    /// Holds the unsorted axis vertices; sorting is left to the caller.
    /// </summary>
    public class pipePolyContainer 
    {
        public List<pipeVertex> PL = new List<pipeVertex>();

        public pipePolyContainer() { }
        /// <summary>
        /// This overload leaves hasManhole at its default of true.
        /// </summary>
        public void addvertex(GeoPoint3D g, double stat, GarvotorHaltung pipe, vertextyp vTypeExt) 
        {
            pipeVertex pT = new pipeVertex(g, stat, pipe, vTypeExt);
            PL.Add(pT);
        }
        public void addvertex(GeoPoint3D g, double stat, GarvotorHaltung pipe, vertextyp vTypeExt,bool hasManhole)
        {
            pipeVertex pT = new pipeVertex(g, stat, pipe, vTypeExt);
            pT.hasManhole = hasManhole;
            PL.Add(pT);
        }
    }



    /// <summary>
    /// Pairs a pipe type with a length; both are fixed at construction, while Point can be set
    /// later.
    /// </summary>
    public class PipeTypeContainer 
    {
        public PipeTypeContainer(PipeTypes pipeType, double length) 
        {
            this.PipeType = pipeType;
            this.Length = length;
        } 

        public PipeTypes PipeType { get; }
        public double Length { get; }
        public GeoPoint3D Point { get; set; }

        public override string ToString()
        {
            // The length is shown rounded to three decimals, e.g. 12.34567 as 12.346.
            return String.Format("PipeType: {0}, Length: {1} [m]", PipeType, Math.Round(Length, 3));
        }
    }

}
