/*
 * Arranges a list of legend objects into a grid and draws it as a bordered table, with an optional
 * caption row on top. Each draw rebuilds a DataTable from the object list, filling it row by row
 * with ColumnCount cells per row. It then draws the frame, separator lines and caption inside one
 * group, and afterwards draws each cell object into its own display list fitted to its cell. Row 0
 * of the table is the top band, directly under the caption, because Y grows upwards from
 * StartPoint. CalculateMe sorts the list, so the order shown is the list order at draw time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using caldero;
using fennoNor;

namespace talreVio
{
    public class GARVOTOR_Legend : GARVOTOR_LegendBase
    {
        /// <summary>
        /// Created once for each instance when the legend is constructed. It is serialized only in
        /// format version 2, and GetSimpleModel casts it to the simple container type.
        /// </summary>
        public isl_interface_cadDataModelContainerBase ModelContainer = (isl_interface_cadDataModelContainerBase)InterfaceModuleCAD.Instance.IF_CreateContainerSimple();
        private GARVOTOR_LegendText _captionObj;
        private double _width;
        private int _columnCount;
        private double _rowHeight;
        private List<GARVOTOR_LegendObject> _objectList = new List<GARVOTOR_LegendObject>();
        /// <summary>
        /// Scratch grid that createTable rebuilds on every draw; its contents come from _objectList
        /// and it is not serialized.
        /// </summary>
        private DataTable _table = new DataTable("Objekte");
        private List<CommonDataSymbolEntryBase> _symboleList = new List<CommonDataSymbolEntryBase>();

        public DataTable Table { get => _table; set => _table = value; }


        public List<GARVOTOR_LegendObject> ObjectList { get => _objectList; set => _objectList = value; }

        public GARVOTOR_LegendText CaptionObj { get => _captionObj; set => _captionObj = value; }
        public double Width { get => _width; set => _width = value; }
        public int ColumnCount { get => _columnCount; set => _columnCount = value; }
        public double RowHeight { get => _rowHeight; set => _rowHeight = value; }
        public List<CommonDataSymbolEntryBase> SymboleList { get => _symboleList; set => _symboleList = value; }

        public override string ToString()
        {
            return this._name;
        }

        /// <summary>
        /// Only sorts the object list with LegendObjectComparer; the table picks up the new order
        /// on the next draw.
        /// </summary>
        public override void CalculateMe()
        {
            sortObjects();
        }

        public override bool drawObject(localDisplayList GL)
        {
            // When hidden, returns false without drawing. CaptionObj must not be null, because its
            // Name is read further down with no check.
            if (!_isVisible)
            {
                return false;
            }
            // Rebuilds the grid first, because every size below uses the current row and column
            // counts.
            createTable();

            GL.StartGroup(this);

            GL.AddAdaptiveModesOff();
            GL.AddBorderFillModes(true, false);

            GL.AddColorDef(Color.Black, Color.Black);
            // With table lines switched off, a second, transparent colour definition is added
            // after the black one before the frame and lines are drawn.
            if (!Options._Instance.TableLinesVisible)
            {
                GL.AddColorDef(Color.Transparent, Color.Transparent);
            }

            // An empty caption name means there is no caption row, so the frame covers only the
            // table rows. With a caption, the frame is one row taller and a line at rows ×
            // RowHeight separates the caption from the grid; for example, 3 rows of height 5 give
            // a frame 20 high with the separator at 15.
            if (this.CaptionObj.Name != "")
            {
                // +1, da ein zusätlicher Freiraum für den Text dazukommt.
                GL.AddRectangle(_startPoint.X, _startPoint.Y, _startPoint.X + _width, _startPoint.Y + _rowHeight * (_table.Rows.Count + 1), Options._Instance.TableLineWidth);

                GeoLine captionLine = new GeoLine(_startPoint.X, _startPoint.Y + _rowHeight * (_table.Rows.Count), _startPoint.X + _width, _startPoint.Y + _rowHeight * (_table.Rows.Count));
                GL.AddLine2D(captionLine, Options._Instance.TableLineWidth);
                GL.SetConnectedObject(captionLine);
            }



            else
            {
                GL.AddRectangle(_startPoint.X, _startPoint.Y, _startPoint.X + _width, _startPoint.Y + _rowHeight * (_table.Rows.Count), Options._Instance.TableLineWidth);
            }





            // Horizontale Linien setzen
            for (int y = _table.Rows.Count - 1; y > 0; y--)
            {
                // The loop runs from Rows.Count - 1 down to 1, so it draws only the inner
                // separators, since the frame supplies the outer edges. For 3 rows of height 5 the
                // lines lie at 5 and 10 above StartPoint; a single row draws none.
                double Y = _startPoint.Y + _rowHeight * ((_table.Rows.Count) - y);
                GeoLine horizontalLine = new GeoLine(_startPoint.X, Y, _startPoint.X + _width, Y);
                GL.AddLine2D(horizontalLine, Options._Instance.TableLineWidth);
                GL.SetConnectedObject(horizontalLine);
            }





            // Vertikale Linien setzen
            for (int x = 0; x < _table.Columns.Count - 1; x++)
            {
                // Draws Columns.Count - 1 inner dividers at equal cell widths, reaching only up to
                // the table top so the caption row stays undivided. For example, width 90 with 3
                // columns puts them at 30 and 60.
                double X = _startPoint.X + ((_width) / _columnCount) * (x + 1);
                GeoLine verticalLine = new GeoLine(X, _startPoint.Y, X, _startPoint.Y + _rowHeight * (_table.Rows.Count));
                GL.AddLine2D(verticalLine, Options._Instance.TableLineWidth);
                GL.SetConnectedObject(verticalLine);
            }


            if (this.CaptionObj.Name != "")
            {

                bool drawn = drawLegendCaption(GL);
            }


            // The group ends before the cells are drawn, so the cell display lists are added to GL
            // outside this group.
            GL.StopGroup();

            bool drawn2 = drawLegendObjects(GL, null, false);
            return true;


        }

        /// <summary>
        /// Reading and writing go through the same calls, so their order defines the stored layout.
        /// Version 2 stores the model container and the symbol list ahead of the fields that
        /// version 1 already had, and the base data always follows.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                SerializationInterface mc = cb.AddObject((SerializationInterface)ModelContainer);
                cb.AddGenericReferencedObjectList(_symboleList);
                cb.AddGenericObjectList(_objectList);
                _captionObj = cb.AddObjectNullable(_captionObj);
                cb.AddDouble(ref _width);
                cb.AddInt(ref _columnCount);
                cb.AddDouble(ref _rowHeight);
            }

            else if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(_objectList);
                _captionObj = cb.AddObjectNullable(_captionObj);
                cb.AddDouble(ref _width);
                cb.AddInt(ref _columnCount);
                cb.AddDouble(ref _rowHeight);
            }

            base.DefineSerializationData(cb);
        }

        public override List<System.Reflection.PropertyInfo> GetProperties()
        {
            List<System.Reflection.PropertyInfo> properties = new List<System.Reflection.PropertyInfo>();
            // The fresh list is replaced at once by the base result. Table and SymboleList are not
            // added, so they are not offered as properties.
            properties = base.GetProperties();

            // Dynamische Listeneintraege
            properties.Add(Fachkonzept.PropertyHelper<GARVOTOR_Legend>.GetProperty(tiat => tiat.ObjectList));
            properties.Add(Fachkonzept.PropertyHelper<GARVOTOR_Legend>.GetProperty(tiat => tiat.CaptionObj));
            properties.Add(Fachkonzept.PropertyHelper<GARVOTOR_Legend>.GetProperty(tiat => tiat.Width));
            properties.Add(Fachkonzept.PropertyHelper<GARVOTOR_Legend>.GetProperty(tiat => tiat.ColumnCount));
            properties.Add(Fachkonzept.PropertyHelper<GARVOTOR_Legend>.GetProperty(tiat => tiat.RowHeight));

            return properties;
        }

        public garvotor_interface_cadDataModelContainerSimple GetSimpleModel()
        {
            // Throws InvalidCastException if the container created for this legend is not of the
            // simple type.
            return (garvotor_interface_cadDataModelContainerSimple)ModelContainer;
        }

        /// <summary>
        /// Zeichnet temporär ein Legendenobjekt
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="myObj">Das temporär zu zeichnende Objekt</param>
        /// <returns></returns>
        public bool DrawTemp(localDisplayList GL, GARVOTOR_LegendObject myObj)
        {
            bool zw = drawLegendObjects(GL, myObj, true);
            return zw;
        }

        /// <summary>
        /// Serves both the full draw and highlighting. With isTemp set, only the cell holding the
        /// very same instance as myObj is drawn, compared by reference. Empty cells in the last row
        /// hold DBNull and fail the type test.
        /// </summary>
        private bool drawLegendObjects(localDisplayList GL, GARVOTOR_LegendObject myObj, bool isTemp)
        {
            for (int y = 0; y < _table.Rows.Count; y++)
            {
                for (int x = 0; x < _table.Columns.Count; x++)
                {
                    if (isTemp)
                    {
                        if (_table.Rows[y][x] != myObj)
                        {
                            continue;
                        }
                    }
                    object zw = _table.Rows[y][x];
                    if (zw is GARVOTOR_LegendObject)
                    {
                        // Column x spans x to x+1 cell widths, and row y is counted from the top;
                        // for 3 rows of height 5, row 0 spans 10 to 15 above StartPoint.
                        GeoPoint startPoint = new GeoPoint(_startPoint.X + (_width / _columnCount) * x, _startPoint.Y + (_rowHeight) * (_table.Rows.Count - (y + 1)));
                        GeoPoint endPoint = new GeoPoint(_startPoint.X + (_width / _columnCount) * (x + 1), _startPoint.Y + (_rowHeight) * ((_table.Rows.Count) - y));

                        localDisplayList ZeichenElement = new localDisplayListImplementation();
                        ZeichenElement.ModuleGraphic = GL.ModuleGraphic;
                        GARVOTOR_LegendObject cellObject = (GARVOTOR_LegendObject)zw;
                        // Parent, measured size, cell width and multiplier are all set on the
                        // object before its draw call.
                        cellObject.SetParentLegend(this);

                        cellObject.CalculateSize(ZeichenElement);
                        cellObject.SetCellWidth(this.GetCellWidth());

                        double calculateMultiplicator = CalculateMultiplicator(cellObject);

                        if (isTemp)
                        {
                            bool drawn = cellObject.DrawTemp(ZeichenElement);
                        }
                        else
                        {
                            bool drawn = cellObject.drawObject(ZeichenElement);
                        }




                        ZeichenElement.SetConnectedObject(cellObject);

                        // Drawing the text of a symbol here (legend text should be drawn in Legend Object), so that it does not use Copy-Transformation
                        GARVOTOR_LegendSymbol garvotor_LegendSymbol = cellObject as GARVOTOR_LegendSymbol;
                        if (garvotor_LegendSymbol != null)
                        {
                            if(garvotor_LegendSymbol.IsTextVisible)
                            {
                                //Wenn die Textgröße manuell eingestellt wurde, sollte der Text an dieser Stelle gezeichnet werden
                                if (!garvotor_LegendSymbol.IsAutoTextSize)
                                {
                                    // Manually sized symbol text is drawn straight into GL at
                                    // legend coordinates rather than into the cell list. It starts
                                    // (1 + symbol width) × multiplier from the cell's left edge
                                    // and is centred vertically in the row.
                                    garvotor_LegendSymbol.DrawText(GL, isTemp, (startPoint.X + (1 + garvotor_LegendSymbol.GetSymbolWidth()) * calculateMultiplicator), (startPoint.Y + (this._rowHeight - garvotor_LegendSymbol.GetHeight()) / 2));
                                }
                            }
                        }

                        // Fits the cell's list into its cell, using a margin that grows with the
                        // multiplier and the object's alignment passed as its enum number.
                        ZeichenElement.SetViewportRectangle(startPoint, endPoint, 0.5 * calculateMultiplicator, (int)cellObject.ObjectAlignment, 1.0);
                        ZeichenElement.ZoomToViewport();

                        GL.AddDisplayList(ZeichenElement);
                    }
                }
            }
            // Highlight drawing reports false; a normal draw reports true.
            if (isTemp)
            {
                return false;
            }
            return true;
        }

        private bool drawLegendCaption(localDisplayList GL)
        {
            GeoPoint captionStartPoint = new GeoPoint(_startPoint.X, _startPoint.Y + (_rowHeight) * (_table.Rows.Count));
            GeoPoint captionEndPoint = new GeoPoint(_startPoint.X + _width, _startPoint.Y + (_rowHeight) * ((_table.Rows.Count) + 1));

            localDisplayList CaptionElement = new localDisplayListImplementation();
            CaptionElement.ModuleGraphic = GL.ModuleGraphic;
            _captionObj.CalculateSize(CaptionElement);

            _captionObj.SetCellWidth(this.GetCellWidth());
            double captionTextWidth = _captionObj.GetTextWidth();
            // A caption narrower than the legend gets a viewport only as wide as its text, placed
            // by alignment. Left kinds keep the left edge, Oben, Zentriert and Unten cut half the
            // difference from each side, and every other value keeps the right edge. For example,
            // width 100 and text width 40 centred give 30 to 70.
            if (captionTextWidth < _width)
            {
                double difference = _width - captionTextWidth;
                if (_captionObj.ObjectAlignment == GARVOTOR_LegendObject.Alignment.ObenLinks ||
                    _captionObj.ObjectAlignment == GARVOTOR_LegendObject.Alignment.Links ||
                    _captionObj.ObjectAlignment == GARVOTOR_LegendObject.Alignment.UntenLinks)
                {
                    captionEndPoint.X = captionEndPoint.X - difference;
                }
                else if (_captionObj.ObjectAlignment == GARVOTOR_LegendObject.Alignment.Oben ||
                    _captionObj.ObjectAlignment == GARVOTOR_LegendObject.Alignment.Zentriert ||
                    _captionObj.ObjectAlignment == GARVOTOR_LegendObject.Alignment.Unten)
                {
                    captionStartPoint.X = captionStartPoint.X + difference / 2.0;
                    captionEndPoint.X = captionEndPoint.X - difference / 2.0;

                }
                else
                {
                    captionStartPoint.X = captionStartPoint.X + difference;
                }
            }

            bool drawn = _captionObj.drawObject(CaptionElement);
            CaptionElement.SetConnectedObject(CaptionObj);

            // The margin here is zero, unlike the cells.
            CaptionElement.SetViewportRectangle(captionStartPoint, captionEndPoint, 0.0, (int)_captionObj.ObjectAlignment, 1.0);
            CaptionElement.ZoomToViewport();

            GL.AddDisplayList(CaptionElement);
            return true;
        }

        /// <summary>
        /// Scales an object so that its height plus one unit fills the row, and also stores the
        /// factor on the object; row height 6 and object height 2 give 2. If the scaled width plus
        /// one exceeds the cell width, an auto-sized object is instead scaled so its width alone
        /// fills the cell, while a manually sized one keeps the height-based factor. For example,
        /// cell 30 and width 19 give 20 × 2 = 40 &gt; 30, so the factor becomes 30 / 19 ≈ 1.58.
        /// </summary>
        public double CalculateMultiplicator(GARVOTOR_LegendObject obj)
        {
            double multiplier = _rowHeight / (obj.GetHeight() + 1);
            obj.SetMultiplier(multiplier);

            double maxTextWidth = _width / _columnCount;
            if ((obj.GetWidth() + 1) * multiplier > maxTextWidth)
            {
                if (obj.IsAutoTextSize)
                {
                    multiplier = maxTextWidth / (obj.GetWidth() * 0.5 * 2);
                }
                obj.SetMultiplier(multiplier);
            }

            return multiplier;
        }

        /// <summary>
        /// Appends the object with an order index one above the largest existing one, counting from
        /// 0. The first object therefore gets 1, and negative indexes never raise the maximum.
        /// </summary>
        public void AddObject(GARVOTOR_LegendObject legendObj)
        {
            int tmpInt = 0;
            foreach (GARVOTOR_LegendObject currentObject in _objectList)
            {
                if (currentObject.OrderIndex > tmpInt)
                {
                    tmpInt = currentObject.OrderIndex;
                }
            }
            legendObj.OrderIndex = tmpInt + 1;

            _objectList.Add(legendObj);

        }

        private void createTable()
        {
            // Columns are recreated as well as rows, so a changed ColumnCount takes effect.
            // Objects fill each row left to right, and the counter also advances over empty cells,
            // so 5 objects in 2 columns give 3 rows with the last right cell empty. The do-while
            // adds one empty row even for an empty list.
            _table.Clear();
            _table.Columns.Clear();
            for (int i = 0; i < _columnCount; i++)
            {
                DataColumn myCol = _table.Columns.Add(i.ToString(), typeof(GARVOTOR_LegendObject));

            }

            int taken = 0;
            do
            {
                DataRow newRow = _table.NewRow();
                for (int columnCount = 0; columnCount < _columnCount; columnCount++)
                {
                    if (taken < _objectList.Count)
                    {
                        newRow[columnCount] = _objectList[taken];
                    }
                    taken++;
                }
                _table.Rows.Add(newRow);
            } while (taken < _objectList.Count);
        }

        private void sortObjects()
        {
            LegendObjectComparer comparer = new LegendObjectComparer();

            _objectList.Sort(comparer);

        }

        public double GetCellHeight()
        {
            return _rowHeight;
        }

        public double GetCellWidth()
        {
            // Gives each column an equal share of the width, the same value the drawing code
            // computes inline for lines and cells.
            return _width / _columnCount;
        }

        public string GetLocalPath()
        {
            // Both paths are built from the respective base folder, a backslash, the legend name
            // used unchanged, and the .esl extension.
            return Fachkonzept._Instance.LocalPath + ("\\") + _name + (".esl");
        }
        public string GetConfigPath()
        {
            return Fachkonzept._Instance.ConfigPath + ("\\") + _name + (".esl");
        }
    }
}
