/*
 * Holds the current editing state for Graben objects (the current Graben, Teilflaeche and Bautyp)
 * in a lazily created, replaceable singleton. Create and delete operations change the shared
 * GARVOTOR_GRAEBEN list or the Graben's Teilflaeche lists, then route the new selection through
 * setActObjects. setActObjects calls the virtual setPropertyGrid and refreshAll hooks, and those
 * hooks do nothing here unless a subclass overrides them. The drawing methods render the current
 * Graben into a display list and a construction preview into a temporary list. The XML methods
 * load and save the whole Graben list as one file per Graben in a configuration folder, using
 * backup renames so a failed save can be rolled back.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using lorlaZa;
using GeometrieManager;
using torvaRel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using WelvaNix;
using System.Xml.Serialization;

namespace MELSANOR
{
    public class Fachkonzept
    {
        /// <summary>
        /// Created on the first read of _Instance unless a different object has already been
        /// assigned through the setter.
        /// </summary>
        private static Fachkonzept instance;

        #region Members
        private GARVOTOR_GRABEN actGraben;
        private GARVOTOR_TEILFLAECHE actTeilflaeche;
        private GARVOTOR_GRABEN.Bautyp actBautyp = GARVOTOR_GRABEN.Bautyp.Alle;
        private bool saveProcess = false;
        /// <summary>
        /// Computed once per instance; LoadCopyGraben, ReadXMLGraeben and WriteXMLGraeben all work
        /// only with the files directly inside this folder.
        /// </summary>
        private string configPath = Pfade._Instance._KonfigurationspfadMisc + @"\ConfigGraben\";
       #endregion

        #region Konstruktor
        public Fachkonzept() { }
        #endregion

        public static Fachkonzept _Instance
        {
            get
            {
                if (instance == null)
                    instance = new Fachkonzept();


                return instance;
            }
            set { instance = value; }
        }

        #region Properties
        public GARVOTOR_GRABEN _ActGraben
        {
            get { return actGraben; }
            set { actGraben = value; }
        }

        public GARVOTOR_TEILFLAECHE _ActTeilflaeche
        {
            get { return actTeilflaeche; }
            set { actTeilflaeche = value; }
        }

        public GARVOTOR_GRABEN.Bautyp _ActBautyp
        {
            get { return actBautyp; }
            set { actBautyp = value; }
        }

        /// <summary>
        /// Set to true for the whole duration of WriteXMLGraeben and reset to false on both its
        /// success path and its failure path.
        /// </summary>
        public bool _SaveProcess
        {
            get { return saveProcess; }
            set { saveProcess = value; }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Recalculates the current Graben through the list singleton; setActObjects calls this
        /// after every selection change.
        /// </summary>
        public virtual void refreshAll()
        {
            GARVOTOR_GRAEBEN._Instance.calcActGraben();
        }

        /// <summary>
        /// Receives the current Teilflaeche, or the Graben when there is no Teilflaeche (which may
        /// be null); the body here is empty.
        /// </summary>
        public virtual void setPropertyGrid(Object actObject)
        {
        }

        public virtual void ShowFlaechendaten()
        {
        }

        public virtual void ShowCreateDitch()
        {
        }

        public virtual void ShowCreateSubarea()
        {
        }

        public virtual void ShowPointKonstruction(Type objectType)
        {
        }

        /// <summary>
        /// Called by createGraben once the new Graben is current; the body here is empty.
        /// </summary>
        public virtual void expandGrabenNode(GARVOTOR_GRABEN graben)
        {
        }

        /// <summary>
        /// Redraws the main display list from scratch. If there is no current Graben, the list is
        /// only cleared and redrawn. Otherwise the Aushub axis and outline are always drawn. The
        /// Einbau axis and outline are drawn only when the current Graben is found in the shared
        /// list, so a Graben already removed from the list shows only its Aushub part, unselected.
        /// </summary>
        public void drawAll(lorlaZa.graphicDataSourceModule GI)
        {
            Boolean bSelected = false;
            GI.GL.Clear();

            if (this.actGraben != null)
            {
                foreach (GARVOTOR_GRABEN actG in GARVOTOR_GRAEBEN._Instance._GrabenListe)
                {
                    if (this.actGraben == actG)
                        bSelected = true;
                }

                drawAchse(GI.GL, this.actGraben._AchseAushub);
                _Instance._ActGraben.drawMe(GI.GL, GARVOTOR_GRABEN.Typ.Aushub, bSelected);

                if (bSelected)
                {
                    drawAchse(GI.GL, _Instance._ActGraben._AchseEinbau);
                    _Instance._ActGraben.drawMe(GI.GL, GARVOTOR_GRABEN.Typ.Einbau, bSelected);
                }
            }

            // Redraw and zoom run even when nothing was drawn, which leaves an empty view.
            GI.RedrawNew();
            GI.ZoomAll();
        }

        /// <summary>
        /// Draws an axis as a dashed light-gray line inside a display group started for that axis;
        /// the line width comes from the shared points line width.
        /// </summary>
        private void drawAchse(localDisplayList GL, GeoLine achse)
        {
            double linewidth = GARVOTOR_GRAEBEN._Instance._getLinewidthPoints;
            Pen p = new Pen(Color.LightGray);
            Brush b = Brushes.LightGray;

            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            displayObjectGroup gA = GL.StartGroup(achse);
            GL.AddPenBrush(p, b);
            GL.AddLine2D(achse, linewidth);
            GL.StopGroup();
        }

        /// <summary>
        /// Rebuilds the temporary preview list for a point under construction: the point itself,
        /// then its construction lines. Relative and polar-absolute points get a line from
        /// RefPoint1 to the point. Polar-relative points get the reference line RefPoint1 to
        /// RefPoint2, plus a line from the computed station point to the point. Any exception is
        /// swallowed, and in that case RedrawTemp is skipped.
        /// </summary>
        public void drawTemp(graphicDataSourceModule GI, GARVOTOR_PUNKT basePoint)
        {
            try
            {
                double linewidth = GARVOTOR_GRAEBEN._Instance._getLinewidthPoints;
                Pen p = new Pen(Color.Magenta);

                p.CustomEndCap = this.getArrowAfterBevorEnd(2);

                GI.TGL.Clear();
                basePoint.drawMe(GI.TGL, true, true);

                if ((basePoint._KonstruktionsTyp == GARVOTOR_PUNKT.KonstructionType.relativ) ||
                    (basePoint._KonstruktionsTyp == GARVOTOR_PUNKT.KonstructionType.polar_absoluter_Winkel))
                {
                    GI.TGL.AddLine2D(basePoint._RefPoint1._PositionX, basePoint._RefPoint1._PositionY, basePoint._PositionX, basePoint._PositionY, linewidth);
                }

                else if (basePoint._KonstruktionsTyp == GARVOTOR_PUNKT.KonstructionType.polar_relativer_Winkel)
                {
                    GI.TGL.AddLine2D(basePoint._RefPoint1._PositionX, basePoint._RefPoint1._PositionY, basePoint._RefPoint2._PositionX, basePoint._RefPoint2._PositionY, linewidth);

                    GeoPoint stationPoint = basePoint.calcStationPoint();
                    GI.TGL.AddLine2D(stationPoint.X, stationPoint.Y, basePoint._PositionX, basePoint._PositionY, linewidth);
                }

                GI.RedrawTemp();
            }
            catch { }
        }

        /// <summary>
        /// Builds an arrowhead path whose tip sits back from the line end; every coordinate scales
        /// with factor. For example, factor 2 gives a tip at (0,-8), an edge to (-4,-24), a base
        /// segment to (2,-24), and an edge from (4,-24) back to the tip.
        /// </summary>
        public CustomLineCap getArrowAfterBevorEnd(int factor)
        {
            GraphicsPath pa = new GraphicsPath();

            int y5 = -1 * (4 * factor);
            int x3 = (-2 * factor);
            int y3 = (-12 * factor);
            int x4 = (2 * factor);
            int x5 = (1 * (factor));

            pa.AddLine(new System.Drawing.Point(0, y5), new System.Drawing.Point(x3, y3));
            pa.AddLine(new System.Drawing.Point(x3, y3), new System.Drawing.Point(x5, y3));
            pa.AddLine(new System.Drawing.Point(x4, y3), new System.Drawing.Point(0, y5));

            return new CustomLineCap(null, pa);
        }

        /// <summary>
        /// The new Graben gets a fresh Guid string as its id. The winkel argument is applied only
        /// for abgeboescht; every other type ignores it. The Graben is added to the shared list
        /// before default points are created for both Aushub and Einbau. It then becomes current
        /// with no Teilflaeche and Bautyp.Keine, so the property grid shows it and refreshAll runs
        /// before its tree node is expanded.
        /// </summary>
        public GARVOTOR_GRABEN createGraben(string bezeichnung, GARVOTOR_GRABEN.Grabentyp typ = GARVOTOR_GRABEN.Grabentyp.standard, double winkel = 0)
        {
            GARVOTOR_GRABEN graben = new GARVOTOR_GRABEN(Guid.NewGuid().ToString(), bezeichnung, typ);

            if(typ == GARVOTOR_GRABEN.Grabentyp.abgeboescht)
            {
                graben._BoeschungsWinkel = winkel;
            }

            GARVOTOR_GRAEBEN._Instance._GrabenListe.Add(graben);

            graben.addDefaultPoints(GARVOTOR_GRABEN.Typ.Aushub, graben._GrabenTyp);
            graben.addDefaultPoints(GARVOTOR_GRABEN.Typ.Einbau, graben._GrabenTyp);

            this.setActObjects(graben, null, GARVOTOR_GRABEN.Bautyp.Keine);
            this.expandGrabenNode(graben);

            return graben;
        }

        /// <summary>
        /// Requires a current Graben, because its _Id is read. Both thicknesses start at the same
        /// value. Only a rechteck Teilflaeche is stored, and only when the current Bautyp is one of
        /// the four Aushub/Einbau Oben/Unten values. Any other type or Bautyp (Alle, Keine) still
        /// becomes the current object but is put into no list.
        /// </summary>
        public void createTeilflaeche(string name, GARVOTOR_TEILFLAECHE.Flaechentyp typ, garvotor_mengenTypen mengentyp, Color color, double dicke, double breite)
        {
            GARVOTOR_TEILFLAECHE teilflaeche = new GARVOTOR_TEILFLAECHE(name, actGraben._Id, typ, color);

            teilflaeche._Mengentyp = mengentyp;
            teilflaeche._Dicke = dicke;
            teilflaeche._SecondDicke = dicke;
            teilflaeche._Breite = breite;

            if (typ == GARVOTOR_TEILFLAECHE.Flaechentyp.rechteck)
            {
                if (actBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben)
                    this.actGraben._TeilflaechenAushubOben.Add(teilflaeche);

                else if (actBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten)
                    this.actGraben._TeilflaechenAushubUnten.Add(teilflaeche);

                else if (actBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    this.actGraben._TeilflaechenEinbauOben.Add(teilflaeche);

                else if (actBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                    this.actGraben._TeilflaechenEinbauUnten.Add(teilflaeche);
            }

            this.setActObjects(actGraben, teilflaeche, actBautyp);
        }

        /// <summary>
        /// All three fields are assigned before setPropertyGrid and refreshAll run, so those hooks
        /// see the new state. A non-null Teilflaeche takes precedence in the property grid;
        /// otherwise the Graben is shown.
        /// </summary>
        public void setActObjects(GARVOTOR_GRABEN tempGraben, GARVOTOR_TEILFLAECHE tempTeilflaeche, GARVOTOR_GRABEN.Bautyp tempBautyp)
        {
            if (tempGraben != this.actGraben)
                this.actGraben = tempGraben;

            this.actBautyp = tempBautyp;
            this.actTeilflaeche = tempTeilflaeche;

            if (this.actTeilflaeche == null)
                this.setPropertyGrid(this.actGraben);
            else
                this.setPropertyGrid(this.actTeilflaeche);

            this.refreshAll();
        }

        /// <summary>
        /// The successor is looked up while the Graben is still in the list. It becomes current
        /// even if Remove finds nothing to remove.
        /// </summary>
        public void deleteGraben(GARVOTOR_GRABEN graben)
        {
            GARVOTOR_GRABEN nextGraben = GARVOTOR_GRAEBEN._Instance.getNextGraben(graben);

            Boolean isOK = GARVOTOR_GRAEBEN._Instance._GrabenListe.Remove(graben);

            this.setActObjects(nextGraben, null, GARVOTOR_GRABEN.Bautyp.Keine);
        }

        /// <summary>
        /// The list is chosen from the current Bautyp. For Alle or Keine it stays a fresh empty
        /// list, so no Graben list is changed, but selection still moves to whatever
        /// getNextTeilflaeche returns. The successor is computed before removal.
        /// </summary>
        public void deleteTeilflaeche(GARVOTOR_TEILFLAECHE teilflaeche)
        {
            List<GARVOTOR_TEILFLAECHE> flaechenListe = new List<GARVOTOR_TEILFLAECHE>();

            switch (this.actBautyp)
            {
                case GARVOTOR_GRABEN.Bautyp.AushubOben:
                    flaechenListe = this.actGraben._TeilflaechenAushubOben;
                    break;

                case GARVOTOR_GRABEN.Bautyp.AushubUnten:
                    flaechenListe = this.actGraben._TeilflaechenAushubUnten;
                    break;

                case GARVOTOR_GRABEN.Bautyp.EinbauOben:
                    flaechenListe = this.actGraben._TeilflaechenEinbauOben;
                    break;

                case GARVOTOR_GRABEN.Bautyp.EinbauUnten:
                    flaechenListe = this.actGraben._TeilflaechenEinbauUnten;
                    break;

            }

            GARVOTOR_TEILFLAECHE nextTeilflaeche = this.actGraben.getNextTeilflaeche(teilflaeche, flaechenListe);

            Boolean isOK = flaechenListe.Remove(teilflaeche);

            this.setActObjects(this.actGraben, nextTeilflaeche, this.actBautyp);
        }

        /// <summary>
        /// Returns the absolute intersection points of the two curves in the tool's index order, or
        /// an empty list when Perform fails or finds no cuts.
        /// </summary>
        public List<GeoPoint> getCutPoints(GeoCurve c1, GeoCurve c2)
        {
            List<GeoPoint> cutPointList = new List<GeoPoint>();
            GeoToolIntersection cutTool = new GeoToolIntersection();

            cutTool.SetData(c1, c2);
            cutTool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;

            if (cutTool.Perform() == true)
            {
                for (int i = 0; i < cutTool.GetCutCount(); i++)
                {
                    GeoPoint cutPoint = cutTool.GetCutPoint(i);
                    cutPointList.Add(cutPoint);
                }
            }

            return cutPointList;
        }

        /// <summary>
        /// Picks the cut point closest to the axis end point's X on each side: the largest X not
        /// above EP.X, and the smallest X not below it. For example, with X values 2, 5 and 9 and
        /// EP.X = 6, the line runs from the point at 5 to the point at 9. A point exactly at EP.X
        /// qualifies for both sides. A side with no point keeps its sentinel at X = ±999999999, Y =
        /// 0.
        /// </summary>
        public GeoLine createCutLine(List<GeoPoint> cutPointList, GeoLine achse)
        {
            GeoPoint leftestPoint = new GeoPoint(-999999999, 0);
            GeoPoint rightestPoint = new GeoPoint(999999999, 0);

            foreach (GeoPoint p in cutPointList)
            {
                if (p.X <= achse.EP.X)
                {
                    if (p.X > leftestPoint.X)
                        leftestPoint = p;
                }
            }

            foreach (GeoPoint p in cutPointList)
            {
                if (p.X >= achse.EP.X)
                {
                    if (p.X < rightestPoint.X)
                        rightestPoint = p;
                }
            }
            return new GeoLine(leftestPoint, rightestPoint);
        }

        /// <summary>
        /// Copies every polyline vertex's X, Y and Z in order into a new named line; returns null
        /// for a null curve.
        /// </summary>
        public CommonDataNamedLine PolylineToBorderline(GeoObjectPolyline curve)
        {
            if (curve != null)
            {
                CommonDataNamedLine plb = new CommonDataNamedLine();

                for (int i = 0; i < curve.PL.Count; i++)
                {
                    CommonDataLineVertex lv1 = new CommonDataLineVertex();

                    lv1.X = curve.PL[i].X;
                    lv1.Y = curve.PL[i].Y;
                    lv1.Z = curve.PL[i].Z;

                    plb.VertexList.Add(lv1);
                }

                return plb;
            }
            return null;
        }


        /// <summary>
        /// Re-reads a Graben from disk. A file matches when its name with ".xml" removed equals
        /// _Bezeichnung and its deserialized _Id equals the given Graben's. The first such match is
        /// returned. Returns null when the folder is missing or no file matches.
        /// </summary>
        public GARVOTOR_GRABEN LoadCopyGraben(GARVOTOR_GRABEN graben)
        {
            if (Directory.Exists(configPath))
            {
                DirectoryInfo folder = new DirectoryInfo(configPath);

                foreach (FileInfo pathFile in folder.GetFiles())
                {
                    if (pathFile.Name.Replace(".xml", "") == graben._Bezeichnung)
                    {

                        XmlSerializer xmls = new XmlSerializer(typeof(GARVOTOR_GRABEN));

                        StreamReader reader = new StreamReader(configPath + @"\" + pathFile.Name);
                        GARVOTOR_GRABEN graben1 = (GARVOTOR_GRABEN)xmls.Deserialize(reader);
                        reader.Close();

                        if (graben1._Id == graben._Id)
                        {
                            return graben1;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The shared list is cleared only when the folder exists; otherwise it keeps its current
        /// contents. Every file in the folder is deserialized as a Graben, whatever its extension.
        /// </summary>
        public void ReadXMLGraeben()
        {
            if (Directory.Exists(configPath))
            {
                DirectoryInfo folder = new DirectoryInfo(configPath);

                GARVOTOR_GRAEBEN._Instance._GrabenListe.Clear();

                foreach (FileInfo pathFile in folder.GetFiles())
                {
                    XmlSerializer xmls = new XmlSerializer(typeof(GARVOTOR_GRABEN));

                    StreamReader reader = new StreamReader(configPath + @"\" + pathFile.Name);
                    GARVOTOR_GRABEN graben = (GARVOTOR_GRABEN)xmls.Deserialize(reader);
                    GARVOTOR_GRAEBEN._Instance._GrabenListe.Add(graben);

                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Saves in three phases. First, every existing file is renamed as a backup (for example
        /// A.xml becomes A_saveCheck.xml). Next, each Graben is written to
        /// &lt;_Bezeichnung&gt;.xml. Last, every file whose name contains _saveCheck is deleted.
        /// Two Graben with the same _Bezeichnung write to the same file, so the later one replaces
        /// the earlier. Returns true on success and false after a rollback.
        /// </summary>
        public Boolean WriteXMLGraeben()
        {
            this.saveProcess = true;
            StreamWriter wrt = null;
            string usedExtension = "_saveCheck";
            bool writeStarted = false;
            List<string> movedFiles = new List<string>();

            try
            {
                if (Directory.Exists(configPath) == false)
                {
                    DirectoryInfo dirInfo = Directory.CreateDirectory(configPath);
                }

                DirectoryInfo folder = new DirectoryInfo(configPath);
                foreach (FileInfo pathFile in folder.GetFiles())
                {
                    File.Move(configPath + @"\" + pathFile.Name, configPath + @"\" + pathFile.Name.Replace(".xml", "") + usedExtension + ".xml");
                    movedFiles.Add(pathFile.Name);
                }

                // Set only after all renames succeed. A failure while renaming therefore deletes
                // no files during rollback; it only moves the backups already made back to their
                // names.
                writeStarted = true;
                foreach (GARVOTOR_GRABEN graben in GARVOTOR_GRAEBEN._Instance._GrabenListe)
                {
                    XmlSerializer x = new XmlSerializer(graben.GetType());

                    wrt = new StreamWriter(configPath + @"\" + graben._Bezeichnung + ".xml");
                    x.Serialize(wrt, graben);
                    wrt.Close();

                }

                // Deletes every file containing the marker, including backups left by earlier
                // runs.
                foreach (FileInfo pathFile in folder.GetFiles())
                {
                    if (pathFile.Name.Contains(usedExtension))
                    {
                        File.Delete(configPath + @"\" + pathFile.Name);
                    }
                }

                this.saveProcess = false;
                return true;
            }
            catch
            {
                // Rollback: once writing has started, every non-backup file is treated as partial
                // output and deleted, then each recorded backup is renamed back to its original
                // name.
                if (wrt != null)
                    wrt.Close();

                DirectoryInfo folder = new DirectoryInfo(configPath);
                foreach (FileInfo pathFile in folder.GetFiles())
                {
                    if (writeStarted && !pathFile.Name.Contains(usedExtension))
                    {
                        File.Delete(configPath + @"\" + pathFile.Name);
                    }
                }

                foreach (string movedName in movedFiles)
                {
                    // A backup that the final clean-up had already deleted is not there to restore.
                    string backupPath = configPath + @"\" + movedName.Replace(".xml", "") + usedExtension + ".xml";
                    if (File.Exists(backupPath))
                        File.Move(backupPath, configPath + @"\" + movedName);
                }

                this.saveProcess = false;
                return false;
            }
        }

        /// <summary>
        /// Lists the construction type names in the order Enum.GetValues returns them (by
        /// underlying value), with underscores shown as spaces; for example polar_relativer_Winkel
        /// becomes "polar relativer Winkel".
        /// </summary>
        public List<string> getKonstructionTypeAsString()
        {
            List<string> type = new List<string>();
            string name = "";
            foreach (var item in Enum.GetValues(typeof(GARVOTOR_PUNKT.KonstructionType)))
            {
                name = item.ToString().Replace("_", " ");
                type.Add(name);
            }

            return type;
        }

        #endregion
    }
}
