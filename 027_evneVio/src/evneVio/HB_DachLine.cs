/*
 * Wraps one roof line: a named polyline with a line type, a fixed height, an optional coordinate
 * system and a parent component. It shows these in the property grid, serializes them and draws
 * the line as a thick 2D polyline. Vertices coded with CProtoPoint.codeEnum are cut points that
 * other roof lines share, so height changes skip them and vertex moves are passed on to the parent
 * roof's line container. Editing runs in a fixed order. EditDachLine builds a coded copy from the
 * container, moved out of its coordinate system. The callback then maps the edited vertices back
 * by those codes, updates a container copy and swaps it into the parent. The line keeps its ID
 * across copies, which is how lookups in container copies find it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using valtenia.VectorGeometry;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using static solsaBex.isl_interface_HB_Definition;
using evneVio;
using lorlaZa;
using caldero;
using static galnono.CoordinateSystemTool;

using Point = valtenia.VectorGeometry.Point;

namespace evneVio
{
    [SortablePropertiesAttribute()]
    public class HB_DachLine : SerializationInterface, garvotor_interface_drawable, isl_interface_HB_DachLine
    {
        /// <summary>
        /// Each constructor assigns a new Guid. CreateCopy carries the same Guid over, so
        /// FindDachline can locate this line inside copies of the parent's container.
        /// </summary>
        private Guid myID;
        /// <summary>
        /// The line geometry. Only _Name checks it for null; every other member assumes it has been
        /// set.
        /// </summary>
        private CommonDataNamedLine internalLine;
        private DachLineType lineType;
        /// <summary>
        /// Height relative to the line's own coordinate system. _Z returns it, and the _Z setter
        /// writes it.
        /// </summary>
        private double fixHeight;
        /// <summary>
        /// Used only by the _Z setter to turn a local height into a global Z. When it is null, no
        /// transform is applied.
        /// </summary>
        private CoordinateSystem3D coordSys;
        /// <summary>
        /// The parent component. CreateCopy copies this reference, not the object. The height and
        /// editing code calls GetGeoObject on it without a null check.
        /// </summary>
        private HB_Bauteil parentDach;

        /// <summary>
        /// In this class it is only read and written through DefineSerializationData.
        /// </summary>
        private CommonDataNamedLine originLine;

        /// <summary>
        /// internalLine stays null until it is set through _InternalLine, IF_InternalLine or
        /// deserialization.
        /// </summary>
        public HB_DachLine()
        {
            myID = Guid.NewGuid();
        }

        public HB_DachLine(CommonDataNamedLine line)
        {
            myID = Guid.NewGuid();
            internalLine = line;
        }

        public HB_DachLine(CommonDataNamedLine line, DachLineType lineType)
        {
            myID = Guid.NewGuid();
            internalLine = line;
            this.lineType = lineType;
        }

        public HB_DachLine(CommonDataNamedLine line, DachLineType lineType, double height)
        {
            myID = Guid.NewGuid();
            internalLine = line;
            this.lineType = lineType;
            fixHeight = height;
        }

        #region Properties

        /// <summary>
        /// Hidden from the property grid. It returns an empty string when there is no line, so
        /// ToString can test for a name without a null check.
        /// </summary>
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        public string _Name
        {
            get
            {
                if (internalLine != null)
                {
                    return internalLine.Name;
                }
                return "";
            }
            set
            {
                if (internalLine != null)
                {
                    internalLine.Name = value;
                }
            }
        }

        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        public CommonDataNamedLine _InternalLine
        {
            get
            {
                return internalLine;
            }

            set
            {
                internalLine = value;
            }
        }

        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        public isl_interface_commonDataNamedLine IF_InternalLine
        {
            get
            {
                return internalLine;
            }

            set
            {
                // A non-null value that is not a CommonDataNamedLine makes this cast throw
                // InvalidCastException.
                internalLine = (CommonDataNamedLine)value;
            }
        }

        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        public isl_interface_HB_Definition.DachLineType _LineType
        {
            get
            {
                return lineType;
            }

            set
            {
                lineType = value;
            }
        }

        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        public double _FixHeight
        {
            get
            {
                return fixHeight;
            }

            set
            {
                fixHeight = value;
            }
        }

        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        public CoordinateSystem3D _CoordSys
        {
            get
            {
                return coordSys;
            }

            set
            {
                coordSys = value;
            }
        }

        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Linienname")]
        [System.ComponentModel.DisplayName("Name")]
        public string _DisplayName
        {
            get
            {
                // Delegates to ToString, so the grid shows the type alone or "TYPE: name".
                return ToString();
            }
        }

        /// <summary>
        /// This is the only grid-editable height. Its setter updates this line, the lines sharing
        /// its vertices and the matching line in the parent container.
        /// </summary>
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Description("Gemeinsame Höhe aller Vertices in Meter")]
        [System.ComponentModel.DisplayName("Höhe (m)")]
        public double _Z
        {
            get
            {
                return fixHeight;
            }
            set
            {
                // The entered value is the height in the line's local system. The container line
                // also needs the global equivalent.
                double distanceToGround = value;
                double globalZ = 0;

                // The parent must be set here, because GetParentDach is dereferenced without a
                // check.
                HB_GeoBase geoDach = GetParentDach().GetGeoObject();

                // Only the Z of the transformed point (0,0,value) is kept. Without coordSys,
                // globalZ equals the entered value.
                GeoPoint3D p = new GeoPoint3D(0, 0, distanceToGround);
                if (coordSys != null)
                {
                    coordSys.TransformIn(p);
                }
                globalZ = p.Z;

                // Runs first on this object, with the local height. SetHeight also moves matching
                // vertices in the parent's lines.
                SetHeight(distanceToGround);

                if (geoDach is HB_GeoDach)
                {
                    // The container holds its own copy of this line, found by ID. The lookup
                    // result is used unchecked, so the container must contain a line with this ID.
                    HB_DachLine containerLine = ((HB_GeoDach)geoDach)._DachLineContainer.FindDachline(dachline => dachline.myID == this.myID);
                    containerLine.SetHeight(globalZ);
                    containerLine._FixHeight = distanceToGround;
                }

                fixHeight = distanceToGround;
            }
        }

        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Gesamte 2D Länge der Linie in Meter")]
        [System.ComponentModel.DisplayName("Länge 2D (m)")]
        public double _Length2D
        {
            get
            {
                double erg = 0;
                // Sums the planar distances between consecutive vertices and ignores Radius, so
                // arcs count as chords. For example, (0,0), (3,4), (3,10) gives 5 + 6 = 11. Fewer
                // than two vertices give 0, and the result is rounded to three decimals.
                for (int i = 1; i < this.internalLine.VertexList.Count; i++)
                {
                    erg += GeoTool.Get().CoordDistance2D(this.internalLine.VertexList[i - 1].X, this.internalLine.VertexList[i - 1].Y, this.internalLine.VertexList[i].X, this.internalLine.VertexList[i].Y);
                }
                return Math.Round(erg, 3);
            }
        }

        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Gesamte 3D Länge der Linie in Meter")]
        [System.ComponentModel.DisplayName("Länge 3D (m)")]
        public double _Length3D
        {
            get
            {
                double erg = 0;
                // Same sum, but the Z difference is included. For example, (0,0,0) to (3,4,12)
                // gives 13.
                for (int i = 1; i < this.internalLine.VertexList.Count; i++)
                {
                    erg += GeoTool.Get().CoordDistance3D(this.internalLine.VertexList[i - 1].X, this.internalLine.VertexList[i - 1].Y, this.internalLine.VertexList[i - 1].Z, this.internalLine.VertexList[i].X, this.internalLine.VertexList[i].Y, this.internalLine.VertexList[i].Z);
                }
                return Math.Round(erg, 3);
            }
        }

        #endregion

        #region SerializationInterface

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The callback both writes and reads. The values it returns are assigned back to the
            // fields, and fixHeight is passed by reference.
            cb.HandleVersion(1);

            Guid myID_ = this.myID;
            myID_ = cb.AddGUID(this.myID);

            this.originLine = cb.AddObjectNullable<CommonDataNamedLine>(this.originLine);
            this.internalLine = cb.AddObjectNullable<CommonDataNamedLine>(this.internalLine);
            this.lineType = (DachLineType)cb.AddEnum((int)this.lineType);
            cb.AddDouble(ref this.fixHeight);
        }

        #endregion

        #region garvotor_interface_drawable

        public bool drawObject(localDisplayList GL)
        {
            // The second argument to AddPolyline2D is half the line's width. SetConnectedObject
            // comes last and names this object as the owner of what was just added.
            GL.AddBorderFillModes(true, false);
            GL.AddPolyline2D(GeoToolHB.ConvertNamedLineToPolyline(this.internalLine), this.internalLine.GetLineWidth() / 2); // 2D thick lines
            GL.SetConnectedObject(this);
            return true;
        }

        #endregion

        #region class functions

        public override string ToString()
        {
            // The type name alone, or "TYPE: name" when a name exists and the type is neither
            // EMPTY nor UNDEFINED. An EMPTY line called "A" still shows only "EMPTY".
            string txt = lineType.ToString();
            if (_Name != "")
            {
                if (lineType != DachLineType.EMPTY && lineType != DachLineType.UNDEFINED)
                {
                    txt = txt + ": " + internalLine.Name;
                }
            }

            return txt;
        }

        /// <summary>
        /// Draws all vertices of the dachline. Used to inspect geometry validity.
        /// </summary>
        /// <param name="GL"></param>
        public void DrawPoints(localDisplayList GL)
        {
            // Each vertex is drawn as a temporary named point, and the bool result is ignored.
            foreach (CommonDataLineVertex p in this.internalLine.VertexList)
            {
                bool s = new CommonDataNamedPoint(p.X, p.Y, p.Z).drawObject(GL);
            }
        }

        public void Close()
        {
            this.internalLine.Close();
        }

        /// <summary>
        /// Kreiert vollständige Kopie vom HB_DachLine Objekt. Inhalt der Member Daten (CommonDataNamedLine) wird mit CreateCopy(setRadius:true) kopiert
        /// </summary>
        /// <returns></returns>
        public HB_DachLine CreateCopy()
        {
            // The new line keeps the same ID and parent reference. coordSys and originLine are not
            // copied, so the copy's coordSys is null.
            HB_DachLine newCopy = new HB_DachLine(internalLine.CreateCopy(true));

            newCopy.myID = this.myID;
            newCopy.lineType = this.lineType;
            newCopy.fixHeight = this.fixHeight;
            newCopy.parentDach = this.parentDach;

            return newCopy;
        }

        /// <summary>
        /// Transformiert die Linie sodass der erste Punkte der Linie (startPoint) der Zentralpunkt im Koordinatensystem ist.
        /// Alle weiteren Punkte werden relativ zum Startpunkt ausgerichtet.
        /// for explanation see TransformToStartPointZero(CommonDataLineVertex startPoint)
        /// </summary>
        /// <param name="line"></param>
        public void TransformToStartPointZero(GeoPoint3D startPoint)
        {
            // The field is reassigned to whatever the helper returns.
            this.internalLine = GeoToolHB.TransformToStartPointZero(this.internalLine, startPoint);
        }

        /// <summary>
        /// Gibt eine Liste mit HB_DachLineVertex zurück, die alle Vertices kapseln, um auf famile Bearbeitung der Daten zuzugreifen.
        /// DachlineVertex dient für Edit-Events im Projektmanager
        /// </summary>
        /// <returns></returns>
        public List<HB_DachLineVertex> GetVertexList()
        {
            // Each wrapper carries the vertex object, its index and this line. Those indices only
            // hold until the vertex list is changed or replaced.
            List<HB_DachLineVertex> erg = new List<HB_DachLineVertex>();

            for (int i = 0; i < this.internalLine.VertexList.Count; i++)
            {
                erg.Add(new HB_DachLineVertex(this.internalLine.VertexList[i], i, this));
            }
            return erg;
        }

        public double GetMaxHeight()
        {
            // Returns double.MinValue when the line has no vertices.
            double maxHeight = double.MinValue;

            foreach (CommonDataLineVertex p in this.internalLine.VertexList)
            {
                if (p.Z > maxHeight)
                {
                    maxHeight = p.Z;
                }
            }

            return maxHeight;
        }

        public Guid GetID()
        {
            return this.myID;
        }

        public HB_Bauteil GetParentDach()
        {
            return this.parentDach;
        }

        public void SetParentDach(HB_Bauteil dach)
        {
            this.parentDach = dach;
        }

        /// <summary>
        /// Ändert einen Vertex der Dachlinie
        /// </summary>
        /// <param name="oldVertex"></param>
        /// <param name="newVertex"></param>
        public bool SetNewVertex(CommonDataLineVertex oldVertex, CommonDataLineVertex newVertex, bool setRadius = false)
        {
            // Every vertex within 0.00001 of oldVertex is moved, not only the first. Radius is
            // copied only when setRadius is true.
            bool found = false;
            foreach (CommonDataLineVertex p in this.internalLine.VertexList)
            {
                if (GeoTool.Get().PointDistance(p, oldVertex) <= 0.00001)
                {
                    p.X = newVertex.X;
                    p.Y = newVertex.Y;
                    p.Z = newVertex.Z;

                    if (setRadius)
                    {
                        p.Radius = newVertex.Radius;
                    }
                    found = true;
                }
            }

            // Runs even when nothing matched, so moving a vertex onto an existing one collapses
            // the duplicate. The vertex list object is replaced by this call.
            RemoveDoubleVertices();

            return found;
        }

        /// <summary>
        /// Die original native Funktion ist unzulässig, da die "defekten" CprotoPoints aus der Linie entferenr werden müssen, die Punkte existieren schließlich auch in den anderen Dachlinien.
        /// Diese Funktion entfernt wirklich alle Punkte
        /// </summary>
        public void RemoveDoubleVertices()
        {
            // Passes the cut-point code to the helper, and the vertex list is replaced by its
            // result.
            this.internalLine.VertexList = GeoToolHB.RemoveDoubleVertices(this.internalLine.VertexList, CProtoPoint.codeEnum);
        }

        /// <summary>
        /// Setzt alle Vertices, die keine Schnittpunkte sind, auf die gleiche Höhe
        /// </summary>
        /// <param name="height"></param>
        public void SetHeight(double height)
        {
            // Cut points keep their Z, because other lines share them as intersections. Only when
            // the parent's geometry is a roof is the change passed on to its other lines.
            HB_Bauteil parent = GetParentDach();
            HB_GeoDach parentDach = null;

            if (parent != null)
            {
                HB_GeoBase geo = parent.GetGeoObject();

                if (geo is HB_GeoDach)
                {
                    parentDach = (HB_GeoDach)geo;
                }
            }

            foreach (CommonDataLineVertex p in this.internalLine.VertexList)
            {
                // Only non-cut vertices are changed.
                if (p.Code.Contains(CProtoPoint.codeEnum) == false)
                {
                    if (parentDach != null)
                    {
                        CommonDataLineVertex titlePoint = new CommonDataLineVertex(new GeoPoint3D(p.X, p.Y, height));
                        // The search key is a copy taken before p.Z changes. That way the other
                        // lines are searched for the old position, not the new one.
                        parentDach.SetNewVertexAtAllLines(p.CreateCopy(), titlePoint);
                    }
                    p.Z = height;
                }
            }
        }

        /// <summary>
        /// Transformiert alle Vertices in das angegebene Koordinatensystem.
        /// </summary>
        /// <param name="coordSys"></param>
        public void TransformIN(CoordinateSystem3D coordSys)
        {
            // Transforms every vertex in place, one at a time.
            foreach (CommonDataLineVertex p in this.internalLine.VertexList)
            {
                coordSys.TransformIn(p);
            }
        }

        /// <summary>
        /// Transformiert alle Vertices aus dem angegebenen Koordinatensystem heraus.
        /// </summary>
        /// <param name="coordSys"></param>
        public void TransformOUT(CoordinateSystem3D coordSys)
        {
            // The inverse of TransformIN, also done in place per vertex.
            foreach (CommonDataLineVertex p in this.internalLine.VertexList)
            {
                coordSys.TransformOut(p);
            }
        }

        /// <summary>
        /// Fügt einen Schnittpunkt schichtweise zwischen zwei existierende Vertices ein.
        /// </summary>
        /// <param name="cutPoint"></param>
        public void InsertCutPoint(GeoPoint3D cutPoint)
        {
            GeoPoint footpoint = new GeoPoint();
            int segment = -1;
            int insertIndex = -1;
            // The cut point's XY position is projected to a station along the line.
            // GetClosestSegment then gives the index to insert before. If no segment is found,
            // nothing is inserted.
            double station = GeoToolHB.getStationOnAxis(this.internalLine, cutPoint.X, cutPoint.Y);

            if (this.internalLine.GetClosestSegment(station, ref footpoint, out segment, out insertIndex))
            {
                InsertCutPoint(insertIndex, cutPoint);
            }
        }

        /// <summary>
        /// insertIndex must be less than the vertex count, because VertexList[insertIndex] is read
        /// without a bounds check.
        /// </summary>
        public void InsertCutPoint(int insertIndex, GeoPoint3D cutPoint)
        {
            bool insertEnabled = true;
            double radiusToInsert = 0;
            if (insertIndex - 1 >= 0)
            {
                // A vertex within 0.1 of the cut point counts as that cut point. It takes the cut
                // point's Z, and no new vertex is added. For example, insertIndex 2 with vertex 1
                // at 0.05 away only updates vertex 1's Z.
                if (GeoTool.Get().PointDistance(this.internalLine.VertexList[insertIndex - 1], cutPoint) <= 0.1)
                {
                    insertEnabled = false;
                    this.internalLine.VertexList[insertIndex - 1].Z = cutPoint.Z;
                }

                // The new vertex takes the radius of the vertex before it. At index 0 that radius
                // stays 0.
                radiusToInsert = this.internalLine.VertexList[insertIndex - 1].Radius;
            }

            if (GeoTool.Get().PointDistance(this.internalLine.VertexList[insertIndex], cutPoint) <= 0.1)
            {
                insertEnabled = false;
                this.internalLine.VertexList[insertIndex].Z = cutPoint.Z;
            }

            if (insertEnabled)
            {
                // The inserted vertex is coded as a cut point, so SetHeight and the edit-line
                // codes treat it as shared.
                CommonDataLineVertex cutLineVertex = new CommonDataLineVertex(new CommonDataNamedPoint(cutPoint));
                cutLineVertex.Code = CProtoPoint.codeEnum;
                cutLineVertex.Radius = radiusToInsert;
                this.internalLine.VertexList.Insert(insertIndex, cutLineVertex);
            }
        }

        #endregion

        #region Dachline Editing EasyDatage

        /// <summary>
        /// Editiert die Dachline des Bauteils.
        /// </summary>
        public void EditDachLine()
        {
            // The edit copy comes from the parent container's version of this line, moved out of
            // the container's coordinate system. The parent must be set.
            CommonDataNamedLine editLine = GetOriginalAsEditLine();

            Fachkonzept._Instance.DrawRegionTemp();
            // The callback is registered before the editor starts, so each edit comes back through
            // editDachLineCallback.
            baseModuleLineEdit.SetEditLineCallback(new baseModuleLineEdit.EditLineObjectCallback(editDachLineCallback));
            EditLineSettings als = new EditLineSettings(editLine);
            // Appending points is offered only for open lines.
            als.AllowAppendFunction = !editLine.IsClosed();
            als.ShowArcFunctions = true;
            als.UseTempMode = true;
            baseModuleLineEdit._Instance.EditLineCustom(als, true, null);
        }

        /// <summary>
        /// Event, wenn die Dachlinie editiert wurde. Editierte Punkte müssen bei allen Dachlines abgeglichen werden.
        /// </summary>
        /// <param name="line"></param>
        private void editDachLineCallback(CommonDataNamedLine line)
        {
            // Changes are applied only when the parent's geometry is a roof. The parent is
            // dereferenced without a check.
            HB_Bauteil dach = GetParentDach();

            if (dach.GetGeoObject() is HB_GeoDach)
            {
                UpdateByEditLine(line);

                dach.CalculateMe(true);
                Fachkonzept._Instance.refreshAll();
                // Updating can insert or remove vertices, which makes the old index codes stale.
                // The editor therefore gets a freshly coded line.
                baseModuleLineEdit._Instance.SetCurrentLine(this.GetOriginalAsEditLine());
            }
        }

        /// <summary>
        /// Gibt die Lokale Linie als EditLine zurück
        /// </summary>
        /// <returns></returns>
        public CommonDataNamedLine GetOriginalAsEditLine()
        {
            // Works on a copy of the container, so moving it out of its coordinate system leaves
            // the stored container untouched.
            HB_GeoBase parentBase = this.GetParentDach().GetGeoObject();

            if (parentBase is HB_GeoDach)
            {
                HB_GeoDach parentDach = (HB_GeoDach)parentBase;

                HB_DachLineContainer transformedOriginal = parentDach._DachLineContainer.CreateCopy();
                transformedOriginal.TransformOUT();
                HB_DachLine original = transformedOriginal.FindDachline(dachline => dachline.myID == this.myID);

                return GetEditLine(original.internalLine.CreateCopy(true));
            }

            // Falls back to this object's own line when the parent's geometry is not a roof.
            return GetEditLine();
        }

        public CommonDataNamedLine GetEditLine()
        {
            return GetEditLine(this.internalLine.CreateCopy(true));
        }

        public CommonDataNamedLine GetEditLine(CommonDataNamedLine editLine)
        {
            // Each vertex code is replaced by its index. Cut points get codeEnumEdit plus "-" and
            // the index, and other vertices get the bare index. UpdateByEditLine tests codes
            // against CProtoPoint.codeEnum and reads the number after the first '-'.
            for (int i = 0; i < editLine.VertexList.Count; i++)
            {
                CommonDataLineVertex p = editLine.VertexList[i];

                if (p.Code.Contains(CProtoPoint.codeEnum))
                {
                    p.Code = CProtoPoint.codeEnumEdit + "-" + i.ToString();
                }
                else
                {
                    p.Code = i.ToString();
                }
            }

            // On a closed line, the last entry is replaced by the first vertex object itself, so
            // both ends are the same instance in the list.
            if (editLine.IsClosed())
            {
                editLine.VertexList.RemoveAt(editLine.VertexList.Count - 1);
                editLine.VertexList.Add(editLine.VertexList[0]);
            }

            return editLine;
        }

        /// <summary>
        /// Edit-line vertices with a numeric code map back to original vertices by that index, and
        /// uncoded vertices are new. Everything is applied to a transformed-out copy of the
        /// parent's container. That copy replaces the stored container only at the end, so an
        /// exception part-way leaves the parent's container as it was.
        /// </summary>
        public void UpdateByEditLine(CommonDataNamedLine line)
        {
            HB_GeoBase parentBase = this.GetParentDach().GetGeoObject();

            if (parentBase is HB_GeoDach)
            {
                HB_GeoDach parentDach = (HB_GeoDach)parentBase;
                bool dachlinePropertyHasChanged = false;

                CommonDataLineVertex oldVertex = null;
                CommonDataLineVertex newVertex = null;
                int index = 0;
                CommonDataLineVertex insertCopy = null;
                List<Tuple<int, CommonDataLineVertex>> toInsert = new List<Tuple<int, CommonDataLineVertex>>();

                HB_DachLineContainer transformedDachLineContainer = parentDach._DachLineContainer.CreateCopy();
                transformedDachLineContainer.TransformOUT();

                HB_DachLine modDachLine = this.CreateCopy();
                // modDachLine shares the edit line object itself. The cut-point lookups therefore
                // see vertices that were already snapped earlier in this loop.
                modDachLine.internalLine = line;

                HB_DachLine originalDachLine = transformedDachLineContainer.FindDachline(dachline => dachline.myID == this.myID);
                // A snapshot of the original vertices. Old positions looked up by index stay as
                // they were before any move in this update.
                HB_DachLine originDachLineCopy = originalDachLine.CreateCopy();

                if (originalDachLine != null)
                {
                    for (int index_vertex = 0; index_vertex < line.VertexList.Count; index_vertex++)
                    {
                        dachlinePropertyHasChanged = false;

                        newVertex = line.VertexList[index_vertex].CreateCopy();

                        if (newVertex.Code.Contains(CProtoPoint.codeEnum))
                        {
                            // A cut-point code yields the number after '-'. Int32.Parse throws on
                            // any code not built by GetEditLine.
                            index = Int32.Parse((newVertex.Code.Split('-')[1]).Trim());
                        }
                        else if (newVertex.Code != "")
                        {
                            index = Int32.Parse(newVertex.Code);
                        }
                        else
                        {
                            // An empty code marks a vertex added in the editor. It skips the
                            // change comparison below and is inserted later.
                            dachlinePropertyHasChanged = true;
                            int index_left = index_vertex - 1;
                            if (index_left < 0)
                            {

                                if (line.IsClosed())
                                {
                                    // On a closed line, the last entry repeats the first, so the
                                    // left neighbour of vertex 0 is Count-2. On an open line, the
                                    // vertex is its own neighbour.
                                    index_left = line.VertexList.Count - 2;
                                }
                                else
                                {
                                    index_left = index_vertex;
                                }
                            }

                            int index_right = index_vertex + 1;
                            if (index_right >= line.VertexList.Count)
                            {
                                if (line.IsClosed())
                                {
                                    // Wraps to 1 on closed lines for the same reason, since index
                                    // 0 equals the last entry.
                                    index_right = 1;
                                }
                                else
                                {
                                    index_right = index_vertex;
                                }
                            }

                            baseModuleLineInterpolationTool linearInterpolation = new baseModuleLineInterpolationTool();
                            // A new vertex gets a Z interpolated from its neighbours before it is
                            // stored for insertion.
                            line.VertexList[index_vertex].Z = linearInterpolation.GetInterpolatedHeight(line, index_vertex, index_left, index_right);

                            CommonDataLineVertex p1 = new CommonDataLineVertex(new CommonDataNamedPoint(line.VertexList[index_vertex].X, line.VertexList[index_vertex].Y, line.VertexList[index_vertex].Z));
                            p1.Radius = line.VertexList[index_vertex].Radius;
                            toInsert.Add(new Tuple<int, CommonDataLineVertex>(index_vertex, p1));

                        }


                        if (dachlinePropertyHasChanged == false)
                        {
                            oldVertex = originDachLineCopy.internalLine.VertexList[index].CreateCopy();
                            // A vertex counts as changed if it moved more than 0.00001 in 3D or
                            // its radius differs by more than 0.00001.
                            if (GeoTool.Get().PointDistance3D(oldVertex, newVertex) > 0.00001 || GeoTool.Get().Diff(oldVertex.Radius, newVertex.Radius) > 0.00001)
                            {
                                // The moved vertex is snapped onto a nearby cut point, and all
                                // three coordinates are overwritten.
                                GeoPoint3D cutPoint = transformedDachLineContainer.GetNearbyCutPointOnDachline(modDachLine, index_vertex);

                                newVertex.X = cutPoint.X;
                                newVertex.Y = cutPoint.Y;
                                newVertex.Z = cutPoint.Z;


                                // Moves the old position to the new one across the container copy,
                                // passing this line's ID as well.
                                transformedDachLineContainer.SetNewVertexAtAllLines(oldVertex, newVertex, modDachLine.myID);
                                // This object's own internalLine lives outside the container copy,
                                // so it is updated separately.
                                this.SetNewVertex(oldVertex, newVertex,setRadius:true);
                                // The edit line keeps the snapped vertex, so the insertion and
                                // deletion steps compare against snapped positions.
                                line.VertexList[index_vertex] = newVertex;
                            }
                        }

                    } // iterate over line vertices

                    // Reassigned so the cut-point lookups below use the edit line with its snapped
                    // vertices.
                    modDachLine.internalLine = line;

                    // Entries are in ascending edit-line index order. Each insertion shifts the
                    // original so later indices line up with the edit line.
                    foreach (Tuple<int, CommonDataLineVertex> kvp in toInsert)
                    {
                        GeoPoint3D cutPoint = transformedDachLineContainer.GetNearbyCutPointOnDachline(modDachLine, kvp.Item1);
                        kvp.Item2.X = cutPoint.X;
                        kvp.Item2.Y = cutPoint.Y;
                        kvp.Item2.Z = cutPoint.Z;
                        // Inserted as a copy into the container's line. The edit line keeps the
                        // snapped original object.
                        originalDachLine.internalLine.VertexList.Insert(kvp.Item1, kvp.Item2.CreateCopy());
                        line.VertexList[kvp.Item1] = kvp.Item2;
                    }


                    // possibly remove deleted vertex points
                    bool toDelete = true;
                    List<int> removeables = new List<int>();
                    // An original vertex with no edit-line vertex within 0.00001 in 3D is treated
                    // as deleted.
                    for (int i = 0; i < originalDachLine.internalLine.VertexList.Count; i++)
                    {
                        toDelete = true;
                        for (int j = 0; j < line.VertexList.Count; j++)
                        {
                            if (GeoTool.Get().PointDistance3D(originalDachLine.internalLine.VertexList[i], line.VertexList[j]) <= 0.00001)
                            {
                                toDelete = false;
                                break;
                            }
                        }
                        if (toDelete) removeables.Add(i);
                    }
                    // Removal runs in descending order, so the indices still to be removed stay
                    // valid. The bounds check only prevents an out-of-range index.
                    removeables.Reverse();
                    foreach (int i in removeables)
                    {

                        if (i < originalDachLine.internalLine.VertexList.Count)
                        {
                            // Cut points tied to this vertex on the other lines are removed before
                            // the vertex itself.
                            transformedDachLineContainer.RemoveCutPointsOnDachlines(originalDachLine, i);
                            originalDachLine.internalLine.VertexList.RemoveAt(i);
                        }
                    }
                }

                // Moves the edited copy back into the container's coordinates and then replaces
                // the parent's container with it.
                transformedDachLineContainer.TransformIN();
                parentDach._DachLineContainer = transformedDachLineContainer;
            }
        }

        #endregion
    }

    /// <summary>
    /// Plain holder that pairs a cut point with a distance and the roof line it lies on. It has no
    /// logic of its own, and its fields are public and mutable.
    /// </summary>
    public class HB_DachlineCutDistance
    {
        public GeoPoint CutPoint;
        public double Distance;
        public HB_DachLine CutDachline;

        public HB_DachlineCutDistance(GeoPoint cutPoint, double dist, HB_DachLine dachline)
        {
            this.CutPoint = cutPoint;
            this.Distance = dist;
            this.CutDachline = dachline;
        }
    }
}
