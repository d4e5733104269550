/*
 * Models a sheet or roll section placed in the drawing to mark a print area: it can be serialized,
 * drawn as a rectangle and moved by grips or dragging. Its size is read from the global plot
 * options at each call, either from the assigned paper entry (swapped for Querformat) or from the
 * roll length and width. Grip edits do not move insertX/insertY; instead they store a target
 * lower-left position in movedX/movedY, set movedByUser and ask the print area to refresh.
 * Dragging, by contrast, writes insertX/insertY directly and draws a preview.
 */
using lorlaZa;
using caldero;

namespace renriRel
{
    public class GARVOTOR_Paper : SerializationInterface,
                                garvotor_interface_drawable,
                                garvotor_interface_grip
    {
        /// <summary>
        /// Axis lock for moves: horizontal keeps Y, vertical keeps X.
        /// </summary>
        public enum moveDirection
        {
            free = 0,
            horizontal = 1,
            vertical = 2
        }

        /// <summary>
        /// Corner at the minimum X and Y; the sheet spans getSheetWidth to the right and
        /// getSheetHeight upward from here.
        /// </summary>
        double insertX = 0;
        double insertY = 0;
        PaperSizeEntry internalPaperSizeEntry = null;
        /// <summary>
        /// Set by any grip change; movedX/movedY then hold the position the user chose.
        /// </summary>
        bool movedByUser = false;
        double movedX = 0;
        double movedY = 0;

        /// <summary>
        /// Axis lock applied to grip changes; it is not serialized and not copied by createCopy.
        /// </summary>
        public moveDirection TempDirection;

        public double _InsertX { get => insertX; set => insertX = value; }
        public double _InsertY { get => insertY; set => insertY = value; }
        public PaperSizeEntry _InternalPaperSizeEntry { get => internalPaperSizeEntry; set => internalPaperSizeEntry = value; }
        public bool _MovedByUser { get => movedByUser; set => movedByUser = value; }
        public double _MovedX { get => movedX; set => movedX = value; }
        public double _MovedY { get => movedY; set => movedY = value; }

        public GARVOTOR_Paper() { }

        public GARVOTOR_Paper(PaperSizeEntry pse)
        {
            internalPaperSizeEntry = pse;
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            // The order of the calls below is the stored layout and is used for both reading and
            // writing, so fields can only be added at the end.
            int version = cb.HandleVersion(1);
            cb.AddDouble(ref insertX);
            cb.AddDouble(ref insertY);
            // Reads and writes the paper entry, which may be null.
            internalPaperSizeEntry = cb.AddObjectNullable<PaperSizeEntry>(internalPaperSizeEntry);
            cb.AddBool(ref movedByUser);
            cb.AddDouble(ref movedX);
            cb.AddDouble(ref movedY);
        }

        public bool drawObject(localDisplayList GL)
        {
            GL.AddBorderFillModes(true, false);
            GL.AddRectangle(insertX, insertY, insertX + getSheetWidth(), insertY + getSheetHeight(), 0.05);
            return true;
        }

        /// <summary>
        /// Serves three grip phases: reporting the corner grips, applying moved grips, and closing
        /// the edit, which only refreshes the print area.
        /// </summary>
        public virtual void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                // Grips 0 to 3 go around the sheet: lower-left, upper-left, upper-right,
                // lower-right.
                grip.AddGripPoint(new GeometrieManager.GeoPoint(insertX, insertY), 0);
                grip.AddGripPoint(new GeometrieManager.GeoPoint(insertX, insertY + getSheetHeight()), 1);
                grip.AddGripPoint(new GeometrieManager.GeoPoint(insertX + getSheetWidth(), insertY + getSheetHeight()), 2);
                grip.AddGripPoint(new GeometrieManager.GeoPoint(insertX + getSheetWidth(), insertY), 3);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                // Each moved corner is turned back into the lower-left position that would put
                // that corner at the new point while keeping the size. Example: insertY 0, height
                // 29.7, grip 1 moved to Y 35 gives movedY 5.3.
                foreach (var cGPs in grip.ChangedGrippoints)
                {
                    if (cGPs.index == 0)
                    {
                        movedX = cGPs.X;
                        movedY = cGPs.Y;
                    }
                    else if (cGPs.index == 1)
                    {
                        double deltaY = cGPs.Y - (insertY + getSheetHeight());
                        movedX = cGPs.X;
                        movedY = insertY + deltaY;
                    }
                    else if (cGPs.index == 2)
                    {
                        double deltaX = cGPs.X - (insertX + getSheetWidth());
                        double deltaY = cGPs.Y - (insertY + getSheetHeight());
                        movedX = insertX + deltaX;
                        movedY = insertY + deltaY;
                    }
                    else if (cGPs.index == 3)
                    {
                        double deltaX = cGPs.X - (insertX + getSheetWidth());
                        movedX = insertX + deltaX;
                        movedY = cGPs.Y;
                    }

                    // The axis lock overrides the computed value with the current insert
                    // coordinate.
                    if (TempDirection == moveDirection.horizontal)
                    {
                        movedY = insertY;
                    }
                    else if (TempDirection == moveDirection.vertical)
                    {
                        movedX = insertX;
                    }

                    movedByUser = true;
                }

                Fachkonzept._Instance.refreshPrintArea();
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                Fachkonzept._Instance.refreshPrintArea();
            }
        }

        /// <summary>
        /// Example: middle (50, 40) and a 29.7 x 21 sheet give insert (35.15, 29.5); the result
        /// depends on the plot options in force at the time of the call.
        /// </summary>
        public void setInsertPointByMiddlePoint(double middleX, double middleY)
        {
            insertX = middleX - (getSheetWidth() / 2);
            insertY = middleY - (getSheetHeight() / 2);
        }

        /// <summary>
        /// Returns 0 in single-sheet mode when no paper entry is set; in Querformat the paper's
        /// height becomes the sheet width.
        /// </summary>
        public double getSheetWidth()
        {
            double r = 0;

            if ((PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.ein_Profil_pro_Blatt))
            {
                if (internalPaperSizeEntry != null)
                {
                    r = internalPaperSizeEntry.getWidthInCentimeters();

                    if (PlotOptions._Instance._SheetAlignment == PlotOptions.alignment.Querformat)
                    {
                        r = internalPaperSizeEntry.getHeightInCentimeters();
                    }
                }
            }
            else
            {
                r = PlotOptions._Instance._RollLength;
            }

            return r;
        }

        /// <summary>
        /// Mirrors getSheetWidth: in Querformat the paper's width becomes the sheet height, and in
        /// roll mode the roll width is used.
        /// </summary>
        public double getSheetHeight()
        {
            double r = 0;

            if ((PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.ein_Profil_pro_Blatt))
            {
                if (internalPaperSizeEntry != null)
                {
                    r = internalPaperSizeEntry.getHeightInCentimeters();

                    if (PlotOptions._Instance._SheetAlignment == PlotOptions.alignment.Querformat)
                    {
                        r = internalPaperSizeEntry.getWidthInCentimeters();
                    }
                }
            }
            else
            {
                r = PlotOptions._Instance._RollWidth;
            }

            return r;
        }

        /// <summary>
        /// The copy shares the same PaperSizeEntry object rather than a duplicate.
        /// </summary>
        public GARVOTOR_Paper createCopy()
        {
            GARVOTOR_Paper rObj = new GARVOTOR_Paper();
            rObj._InsertX = insertX;
            rObj._InsertY = insertY;
            rObj._InternalPaperSizeEntry = internalPaperSizeEntry;
            rObj._MovedByUser = movedByUser;
            rObj._MovedX = movedX;
            rObj._MovedY = movedY;

            return rObj;
        }

        /// <summary>
        /// Free moves set both insert coordinates to the cursor; horizontal only sets X, vertical
        /// only sets Y. Any value other than free or horizontal is treated as vertical.
        /// </summary>
        public void CallDraggingMove(graphicInteractiveContext.DraggingData dragging, moveDirection direction)
        {
            if (direction == moveDirection.free)
            {
                insertX = dragging.World.X;
                insertY = dragging.World.Y;
            }
            else if (direction == moveDirection.horizontal)
            {
                insertX = dragging.World.X;
                movedY = insertY;
            }
            else
            {
                movedX = insertX;
                insertY = dragging.World.Y;
            }

            // Draws the moved sheet into the dragging display list as a preview.
            bool dO = drawObject(dragging.DGL);
        }

        public void CallDraggingMoveFree(graphicInteractiveContext.DraggingData dragging)
        {
            CallDraggingMove(dragging, moveDirection.free);
        }

        public void CallDraggingMoveHorizontal(graphicInteractiveContext.DraggingData dragging)
        {
            CallDraggingMove(dragging, moveDirection.horizontal);
        }

        public void CallDraggingMoveVertical(graphicInteractiveContext.DraggingData dragging)
        {
            CallDraggingMove(dragging, moveDirection.vertical);
        }

        /// <summary>
        /// Shows a prompt in one interactive context and lets the grip tool, working in a second
        /// context, edit this sheet; both contexts are closed afterwards. Always returns true.
        /// </summary>
        public bool moveCoord(graphicDataSourceModule GI)
        {
            bool rBool = true;

            graphicInteractiveContext tempGC = GI.CreateInteractiveContext();
            graphicInteractiveGripTool._Instance.GC = GI.CreateInteractiveContext();

            tempGC.DisplayText(OBLAVO.clsLanguage._Instance.tl(814));

            graphicInteractiveGripTool._Instance.PerformWithSingleObject(tempGC, this, false, null);

            tempGC.CloseContext();
            graphicInteractiveGripTool._Instance.GC.CloseContext();

            return rBool;
        }
    }
}
