/*
 * Reads a drawing's model space and turns each named block referenced there into a symbol of a
 * catalog named after the drawing file, through the CAD interface singleton. ImportSymbolBlocks
 * asks whether the catalog is global and makes sure its folder exists. For each block reference it
 * then calls StartSymbol, feeds every entity of the block definition to AddEntity, and calls
 * FinishAddingSymbol. AddEntity maps lines, circles, arcs, polylines, texts and hatches onto the
 * interface's symbol calls. It gets colours from GetObjectColor and arc radii from bulges, arcs or
 * chained vertices. CatalogName is set per import and read by StartSymbol.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using GeometrieManager;
using fenreNo;
using solsaBex;
using fennoNor;
using Teigha.DatabaseServices;
using Point3d = Teigha.Geometry.Point3d;
using Vector3d = Teigha.Geometry.Vector3d;

namespace telnoVex
{
    public class ToolSymbolImport
    {
        /// <summary>
        /// Set from the drawing file name at the start of each import; StartSymbol passes it along
        /// with every symbol name.
        /// </summary>
        public string CatalogName { get; set; } = string.Empty;

        public ToolSymbolImport()
        { }

        public void ImportSymbolBlocks(DatabaseContainer databaseContainer)
        {
            // A null container ends the import without writing anything.
            if (databaseContainer == null)
            {
                return;
            }

            Database database = databaseContainer.database;
            // For a drawing file named like Pipes.dwg the catalog becomes Pipes, because the
            // directory part and the extension are dropped.
            CatalogName = Path.GetFileNameWithoutExtension(database.Filename);
            bool isGlobal = true;
            // Only the answer that maps to Action5 makes the catalog non-global. Any other answer
            // keeps the default of true, which goes both to the catalog path lookup and to every
            // FinishAddingSymbol call.
            if (Message.ShowMessageBoxQuestion(Res.mod801BlatteditorRes.DwgDlt_Message0 + Environment.NewLine + Res.mod801BlatteditorRes.DwgDlt_Message1, Res.mod801BlatteditorRes.DwgDlt_Message2) == MessageBoxAction.Action5)
            {
                isGlobal = false;
            }

            // The catalog folder sits under the global or local catalog path and is created when
            // missing; CreateDirectory also creates any missing parent folders.
            string path = System.IO.Path.Combine(solsaBex.InterfaceModuleCAD.Instance.IF_GetCatalogpath(isGlobal), CatalogName);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            ObjectId blockTableId;
            blockTableId = database.BlockTableId;

            // The block table, the model space record and every opened entity are disposed by the
            // using blocks as soon as they have been read.
            using (BlockTable blockTable = (BlockTable)blockTableId.GetObject(OpenMode.ForRead))
            {
                ObjectId blockTableRecordId = blockTable[BlockTableRecord.ModelSpace];
                using (BlockTableRecord btr = (BlockTableRecord)blockTableRecordId.GetObject(OpenMode.ForRead))
                {
                    // Only block references in model space lead to symbols; other model space
                    // entities are passed over. A block referenced several times is imported once
                    // per reference, since no name check is made here.
                    foreach (ObjectId id in btr)
                    {
                        // The extra arguments skip erased objects and still open entities that lie
                        // on locked layers.
                        using (Entity ent = (Entity)id.GetObject(OpenMode.ForRead, false, true))
                        {
                            BlockReference blockRef = ent as BlockReference;
                            if (blockRef != null)
                            {
                                // The variable that held the model space id is reused for the
                                // referenced definition; model space is already open, so the outer
                                // loop is unaffected.
                                blockTableRecordId = blockRef.BlockTableRecord;
                                using (BlockTableRecord block = (BlockTableRecord)blockTableRecordId.GetObject(OpenMode.ForRead))
                                {
                                    string symbolname = block.Name;
                                    // Definitions whose names begin with an asterisk are skipped
                                    // before any symbol is started, so no start call is left
                                    // without its finish call.
                                    if (symbolname.StartsWith("*"))
                                    {
                                        continue;
                                    }

                                    // The start call, the entity calls and the finish call must
                                    // run in this order for each symbol, since the entity calls
                                    // carry no symbol name.
                                    StartSymbol(symbolname);
                                    foreach (ObjectId blkId in block)
                                    {
                                        using (Entity symbolEnt = (Entity)blkId.GetObject(OpenMode.ForRead, false, true))
                                        {
                                            AddEntity(symbolEnt);
                                        }
                                    }

                                    FinishAddingSymbol(isGlobal);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void StartSymbol(string symbolname)
        {
            solsaBex.InterfaceModuleCAD.Instance.IF_StartAddingSymbol(CatalogName, symbolname);
        }

        private void FinishAddingSymbol(bool isGlobal = true)
        {
            solsaBex.InterfaceModuleCAD.Instance.IF_FinishAddingSymbol(isGlobal);
        }

        /// <summary>
        /// Turns the bulge stored at vertex vi into the signed radius of the segment that starts
        /// there. Bulges up to 0.001 in size, and the last vertex of an open polyline, give 0,
        /// which means a straight segment. With alpha = 2·atan|bulge| the radius is chord / (2·sin
        /// alpha). For example, bulge 1 on a chord of length 10 gives alpha = π/2 and radius 5,
        /// returned as −5. Positive bulges yield negative radii and negative bulges positive ones.
        /// </summary>
        private static double BulgeToRadius(Polyline poly, int vi)
        {
            int count = poly.NumberOfVertices;
            double bulge = poly.GetBulgeAt(vi);
            if (Math.Abs(bulge) <= 0.001 || (vi == count - 1 && !poly.Closed))
            {
                return 0.00;
            }
            var p1 = poly.GetPoint3dAt(vi);
            // The modulo lets the last vertex of a closed polyline measure its chord back to
            // vertex 0.
            var p2 = poly.GetPoint3dAt((vi + 1) % count);
            var alpha = (Math.Atan(Math.Abs(bulge))) * 2;
            double dist = GeoTool.Get().CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y) / (2.0 * Math.Sin(alpha));
            return dist * Math.Sign(bulge) * (-1);
        }

        /// <summary>
        /// Converts one entity of a block definition into the matching symbol call; entity types
        /// without a branch here add nothing. col is the entity's resolved colour, and col0 starts
        /// equal to it.
        /// </summary>
        private void AddEntity(Entity dbEntity)
        {
            Color col = GetObjectColor(dbEntity);
            Color col0 = col;

            if (dbEntity is Line dbLine)
            {
                var point1 = dbLine.StartPoint;
                var point2 = dbLine.EndPoint;

                // Points keep their Z value, so lines and circles are passed exactly as they stand
                // in the block definition.
                InterfaceModuleCAD.Instance.IF_AddSymbolLine(new GeoPoint3D(point1.X, point1.Y, point1.Z), new GeoPoint3D(point2.X, point2.Y, point2.Z), col);
            }
            else if (dbEntity is Circle dbCircle)
            {
                var center = dbCircle.Center;
                var rad = dbCircle.Radius;

                InterfaceModuleCAD.Instance.IF_AddSymbolCircle(new GeoPoint3D(center.X, center.Y, center.Z), rad, col);
            }
            else if (dbEntity is Arc dbArc)
            {
                var p1 = dbArc.StartPoint;
                var p2 = dbArc.EndPoint;
                Vector3d normal = dbArc.Normal;
                double radius = 0.0;
                // Arcs whose normal points up the Z axis are sent with a negative radius and all
                // others with a positive one, the same sign as counterclockwise bulges get.
                if (normal.Z > 0)
                {
                    radius = ((-1) * dbArc.Radius);
                }
                else
                {
                    radius = dbArc.Radius;
                }

                InterfaceModuleCAD.Instance.IF_AddSymbolArc(new GeoPoint3D(p1.X, p1.Y, p1.Z), new GeoPoint3D(p2.X, p2.Y, p2.Z), radius, col);
            }
            else if (dbEntity is Polyline poly)
            {
                // Each vertex carries the radius of the segment leaving it, as computed by
                // BulgeToRadius.
                int vertcount = poly.NumberOfVertices;
                torvaRel.CommonDataNamedLine pol = new torvaRel.CommonDataNamedLine();
                for (int vi = 0; vi < vertcount; vi++)
                {
                    var point = poly.GetPoint3dAt(vi);
                    pol.AddVertex(point.X, point.Y, point.Z, BulgeToRadius(poly, vi));
                }
                // Closed polylines get their first point appended again so the closing segment
                // ends on it. That segment's arc radius, if any, is already on the last original
                // vertex, so a closed polyline of three vertices yields four.
                if (poly.Closed && vertcount > 1)
                {
                    var first = poly.GetPoint3dAt(0);
                    pol.AddVertex(first.X, first.Y, first.Z);
                }
                // Sent as an outline only (false), with the entity colour for both colour
                // arguments.
                InterfaceModuleCAD.Instance.IF_AddSymbolPolyline2D(pol, false, col, col);
            }
            else if (dbEntity is Polyline2d)
            {
                // Old-style 2D polylines are exploded into lines and arcs and then chained. Only
                // the first piece adds its start point and every piece adds its end point, so the
                // result follows the order of the exploded pieces. Pieces of other types are
                // ignored.
                torvaRel.CommonDataNamedLine polyLine = new torvaRel.CommonDataNamedLine();

                DBObjectCollection collection = new DBObjectCollection();
                dbEntity.Explode(collection);
                foreach (DBObject current in collection)
                {
                    if (current is Line ptLine)
                    {
                        var point1 = ptLine.StartPoint;
                        var point2 = ptLine.EndPoint;

                        if (polyLine.GetVertexCount() == 0)
                        {
                            polyLine.AddVertex(point1.X, point1.Y, point1.Z);
                        }
                        polyLine.AddVertex(point2.X, point2.Y, point2.Z);
                    }
                    else if (current is Arc ptArc)
                    {
                        var point1 = ptArc.StartPoint;
                        var point2 = ptArc.EndPoint;
                        // Exploded arcs always get a negative radius. It goes onto the vertex
                        // where the arc starts: a new first vertex, or the end point already added
                        // by the previous piece.
                        double radius = ((-1) * ptArc.Radius);

                        if (polyLine.GetVertexCount() == 0)
                        {
                            polyLine.AddVertex(point1.X, point1.Y, point1.Z, radius);
                        }
                        else
                        {
                            polyLine.GetLastVertex().Radius = radius;
                        }
                        polyLine.AddVertex(point2.X, point2.Y, point2.Z);
                    }
                }

                InterfaceModuleCAD.Instance.IF_AddSymbolPolyline2D(polyLine, false, col, col);
            }
            else if (dbEntity is DBText dbText)
            {
                // Text rotation is stored in radians and converted to degrees here, so π/2 becomes
                // 90.
                InterfaceModuleCAD.Instance.IF_AddSymbolText(dbText.TextString, dbText.Height, new GeoPoint(dbText.Position.X, dbText.Position.Y), dbText.Rotation * 180 / Math.PI, col);
            }
            else if (dbEntity is MText dbMText)
            {
                Point3d insertionPoint = dbMText.Location;
                string txt = dbMText.Text;
                double txtWidth = dbMText.ActualWidth;
                double txtheight = dbMText.TextHeight;
                double txtrotation = dbMText.Rotation;

                // convert from attachment point to coordpositiontype
                int coordpos = 7;
                // Base and Bottom attachments share the values 1 to 3, Middle 4 to 6 and Top 7 to
                // 9. Within each group Left takes the first value, Right the third, and Align,
                // Center, Fit and Mid the second. Any other attachment keeps the starting value 7.
                switch (dbMText.Attachment)
                {
                    case AttachmentPoint.BaseAlign:
                        coordpos = 2;
                        break;
                    case AttachmentPoint.BaseCenter:
                        coordpos = 2;
                        break;
                    case AttachmentPoint.BaseFit:
                        coordpos = 2;
                        break;
                    case AttachmentPoint.BaseLeft:
                        coordpos = 1;
                        break;
                    case AttachmentPoint.BaseMid:
                        coordpos = 2;
                        break;
                    case AttachmentPoint.BaseRight:
                        coordpos = 3;
                        break;
                    case AttachmentPoint.BottomAlign:
                        coordpos = 2;
                        break;
                    case AttachmentPoint.BottomCenter:
                        coordpos = 2;
                        break;
                    case AttachmentPoint.BottomFit:
                        coordpos = 2;
                        break;
                    case AttachmentPoint.BottomLeft:
                        coordpos = 1;
                        break;
                    case AttachmentPoint.BottomMid:
                        coordpos = 2;
                        break;
                    case AttachmentPoint.BottomRight:
                        coordpos = 3;
                        break;
                    case AttachmentPoint.MiddleAlign:
                        coordpos = 5;
                        break;
                    case AttachmentPoint.MiddleCenter:
                        coordpos = 5;
                        break;
                    case AttachmentPoint.MiddleFit:
                        coordpos = 5;
                        break;
                    case AttachmentPoint.MiddleLeft:
                        coordpos = 4;
                        break;
                    case AttachmentPoint.MiddleMid:
                        coordpos = 5;
                        break;
                    case AttachmentPoint.MiddleRight:
                        coordpos = 6;
                        break;
                    case AttachmentPoint.TopAlign:
                        coordpos = 8;
                        break;
                    case AttachmentPoint.TopCenter:
                        coordpos = 8;
                        break;
                    case AttachmentPoint.TopFit:
                        coordpos = 8;
                        break;
                    case AttachmentPoint.TopLeft:
                        coordpos = 7;
                        break;
                    case AttachmentPoint.TopMid:
                        coordpos = 8;
                        break;
                    case AttachmentPoint.TopRight:
                        coordpos = 9;
                        break;
                    default:
                        break;
                }

                GeoPoint origin = new GeoPoint();
                GeoPoint orguser = new GeoPoint();
                origin.setCoord(insertionPoint.X, insertionPoint.Y);
                // A second point is derived from the insertion point, the text height and the
                // rotation. The insertion point and this point go to the text call together with
                // the position code.
                bool result = GeoTool.Get().CalculatePointVector(origin, txtheight, txtrotation, ref orguser);

                InterfaceModuleCAD.Instance.IF_AddSymbolText(txt, txtheight, new GeoPoint(origin.X, origin.Y), new GeoPoint(orguser.X, orguser.Y), coordpos, col);
            }
            else if (dbEntity is Hatch dbHatch)
            {
                // Solid hatches are rebuilt loop by loop as filled polylines, while other hatches
                // are exploded into separate lines and arcs.
                if (dbHatch.IsSolidFill)
                {
                    // Solid hatches use the hatch's own colour as the fill colour, or the layer
                    // colour when the hatch colour is set by layer.
                    col0 = dbHatch.Color.IsByLayer ? col : dbHatch.Color.ColorValue;

                    for (var i = 0; i < dbHatch.NumberOfLoops; i++)
                    {
                        HatchLoop loop = dbHatch.GetLoopAt(i);
                        if (loop.IsPolyline)
                        {
                            var vertices = loop.Polyline;
                            torvaRel.CommonDataNamedLine polyLine = new torvaRel.CommonDataNamedLine();

                            // The loop index runs from 1 to Count, so the final pass pairs the
                            // last vertex with the first and closes the loop; a loop of four
                            // vertices gives four segments.
                            for (var line = 1; line <= vertices.Count; line++)
                            {
                                Teigha.DatabaseServices.BulgeVertex bulgeVertex1, bulgeVertex2;
                                if (line < vertices.Count)
                                {
                                    bulgeVertex1 = vertices[line - 1];
                                    bulgeVertex2 = vertices[line];
                                }
                                else
                                {
                                    bulgeVertex1 = vertices[vertices.Count - 1];
                                    bulgeVertex2 = vertices[0];
                                }

                                // Hatch loop vertices are 2D, so Z is set to 0.
                                Point3d pt1 = new Point3d(bulgeVertex1.Vertex.X, bulgeVertex1.Vertex.Y, 0.00);
                                Point3d pt2 = new Point3d(bulgeVertex2.Vertex.X, bulgeVertex2.Vertex.Y, 0.00);
                                double bulge1 = bulgeVertex1.Bulge;
                                if (Math.Abs(bulge1) > 0.001)
                                {
                                    // One bulge is the tangent of one fourth of the included angle for an arc segment, made negative if the arc goes clockwise from the start point to the endpoint of the segment; bulges of zero indicate linear segments.
                                    var alpha = (Math.Atan(Math.Abs(bulge1))) * 2;
                                    double dist = GeoTool.Get().CoordDistance2D(pt1.X, pt1.Y, pt2.X, pt2.Y) / (2.0 * Math.Sin(alpha));
                                    // As in BulgeToRadius, positive bulges become negative radii.
                                    // The radius goes onto the segment's start vertex: a new
                                    // vertex for the first segment, otherwise the end point added
                                    // by the previous segment.
                                    int sigend = Math.Sign(bulge1) * (-1);
                                    dist *= (double)sigend;
                                    if (polyLine.GetVertexCount() == 0)
                                    {
                                        polyLine.AddVertex(pt1.X, pt1.Y, pt1.Z, dist);
                                    }
                                    else
                                    {
                                        polyLine.GetLastVertex().Radius = dist;
                                    }
                                    polyLine.AddVertex(pt2.X, pt2.Y, pt2.Z);
                                }
                                else
                                {
                                    if (polyLine.GetVertexCount() == 0)
                                    {
                                        polyLine.AddVertex(pt1.X, pt1.Y, pt1.Z);
                                    }
                                    polyLine.AddVertex(pt2.X, pt2.Y, pt2.Z);
                                }
                            }
                            // Passed as filled (true), with the entity colour and the fill colour
                            // col0.
                            InterfaceModuleCAD.Instance.IF_AddSymbolPolyline2D(polyLine, true, col, col0);
                        }
                        else
                        {
                            // Non-polyline loops hold 2D curves. A null collection adds nothing,
                            // and curve types other than lines, line segments and circular arcs
                            // are skipped.
                            Curve2dCollection assocPath2 = loop.Curves;
                            if (assocPath2 != null)
                            {
                                torvaRel.CommonDataNamedLine polyLine = new torvaRel.CommonDataNamedLine();

                                foreach (Teigha.Geometry.Curve2d crv in assocPath2)
                                {
                                    if (crv is Teigha.Geometry.Line2d)
                                    {
                                        Teigha.Geometry.Line2d l = crv as Teigha.Geometry.Line2d;
                                        var point1 = l.StartPoint;
                                        var point2 = l.EndPoint;

                                        if (polyLine.GetVertexCount() == 0)
                                        {
                                            // Line curves are chained like polyline segments, with
                                            // Z set to 0.
                                            polyLine.AddVertex(point1.X, point1.Y, 0.00);
                                        }
                                        polyLine.AddVertex(point2.X, point2.Y, 0.00);
                                    }
                                    else if (crv is Teigha.Geometry.LineSegment2d)
                                    {
                                        Teigha.Geometry.LineSegment2d l = crv as Teigha.Geometry.LineSegment2d;
                                        var point1 = l.StartPoint;
                                        var point2 = l.EndPoint;

                                        if (polyLine.GetVertexCount() == 0)
                                        {
                                            polyLine.AddVertex(point1.X, point1.Y, 0.00);
                                        }
                                        polyLine.AddVertex(point2.X, point2.Y, 0.00);
                                    }
                                    else if (crv is Teigha.Geometry.CircularArc2d)
                                    {
                                        Teigha.Geometry.CircularArc2d c = crv as Teigha.Geometry.CircularArc2d;
                                        // A temporary Arc built from the curve supplies
                                        // TotalAngle, which is used to detect full circles.
                                        Arc loopArc = new Arc(new Point3d(c.Center.X, c.Center.Y, 0), c.Radius, c.StartAngle, c.EndAngle);
                                        // A full circle has no distinct start and end point to
                                        // chain, so it is written as three vertices offset from
                                        // the centre along Y by the signed radius. The first two
                                        // vertices carry that radius and the third carries none.
                                        if (loopArc.TotalAngle == (Math.PI * 2) || loopArc.TotalAngle == 0)
                                        {
                                            Point3d fulloffset = loopArc.Center;
                                            double radius = ((double)c.Radius);
                                            // Counterclockwise curves get a negative radius, the
                                            // same sign rule used for bulges and arcs above.
                                            if (!c.IsClockWise)
                                            {
                                                radius *= (-1);
                                            }
                                            var pt1 = polyLine.AddVertex(fulloffset.X, ((double)fulloffset.Y - radius), fulloffset.X, ((double)fulloffset.Y + radius), radius);
                                            var pt2 = polyLine.AddVertex(fulloffset.X, ((double)fulloffset.Y + radius), fulloffset.X, ((double)fulloffset.Y - radius), radius);
                                            var pt3 = polyLine.AddVertex(fulloffset.X, ((double)fulloffset.Y - radius), fulloffset.X, ((double)fulloffset.Y + radius), 0.00);
                                        }
                                        else
                                        {
                                            var point1 = c.StartPoint;
                                            var point2 = c.EndPoint;
                                            double radius = ((double)c.Radius);
                                            if (!c.IsClockWise)
                                            {
                                                radius *= (-1);
                                            }

                                            if (polyLine.GetVertexCount() == 0)
                                            {
                                                polyLine.AddVertex(point1.X, point1.Y, 0.00, radius);
                                            }
                                            else
                                            {
                                                // As with polyline loops, the arc radius goes onto
                                                // the vertex where the arc starts.
                                                polyLine.GetLastVertex().Radius = radius;
                                            }
                                            polyLine.AddVertex(point2.X, point2.Y, 0.00);
                                        }
                                    }
                                }
                                InterfaceModuleCAD.Instance.IF_AddSymbolPolyline2D(polyLine, true, col, col0);
                            }
                        }
                    }
                }
                else
                {
                    // Exploded pieces become separate symbol lines and arcs in the entity colour;
                    // pieces of other types are ignored.
                    DBObjectCollection collection = new DBObjectCollection();
                    dbEntity.Explode(collection);
                    foreach (DBObject current in collection)
                    {
                        if (current is Line ptLine)
                        {
                            var point1 = ptLine.StartPoint;
                            var point2 = ptLine.EndPoint;

                            InterfaceModuleCAD.Instance.IF_AddSymbolLine(new GeoPoint3D(point1.X, point1.Y, point1.Z), new GeoPoint3D(point2.X, point2.Y, point2.Z), col);
                        }
                        else if (current is Arc ptArc)
                        {
                            var point1 = ptArc.StartPoint;
                            var point2 = ptArc.EndPoint;
                            double radius = ((-1) * ptArc.Radius);

                            InterfaceModuleCAD.Instance.IF_AddSymbolArc(new GeoPoint3D(point1.X, point1.Y, point1.Z), new GeoPoint3D(point2.X, point2.Y, point2.Z), radius, col);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the entity's display colour: the layer colour when the entity is set by layer,
        /// otherwise its own colour value. Near-white results, with red, green and blue all above
        /// 250, are replaced by black. So (255,255,255) and (251,252,253) turn black, while
        /// (255,255,240) stays as it is.
        /// </summary>
        public Color GetObjectColor(Entity dbEntity)
        {
            Color col = Color.Black;
            Teigha.Colors.Color dwgcol =dbEntity.Color;
            if (dwgcol.IsByLayer)
            {
                LayerTableRecord layer = (LayerTableRecord)dbEntity.LayerId.GetObject(OpenMode.ForRead);
                try
                {
                    col = layer.Color.ColorValue;
                }
                finally
                {
                    // The layer record is disposed even when reading its colour throws.
                    if (layer !=null)
                    {
                        layer.Dispose();
                    }
                }
            }
            else 
            {
                col = dwgcol.ColorValue;
            }

            if (col.R > 250)
            {
                if (col.G > 250)
                {
                    if (col.B > 250)
                    {
                        col = Color.Black;
                    }
                }
            }
            return col;
        }
    }
}
