/*
 * Lets the user change the currently selected drawing object, actObject, in three ways: edit its
 * values in dialogs, move it, or resize it. It also opens the object list's context menu and
 * disposes the form. The move and resize handlers follow the same steps. They switch
 * stempelfeld._Instance into active construction mode and create an interactive context from
 * DrawFunctions._Instance._GI. The object's drag method and InputCoordAndSelect then collect
 * pointer input, and finally the mode is set back to inactive, the context is closed and
 * everything is redrawn. Lines take two rounds of input: first an end point is picked, then a
 * dragged working line may snap to the end point of another line.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;
using brilaLor;
using GeometrieManager;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Drawing;
using lorlaZa;

namespace veltaNia.brilalor
{
    public partial class frmMainDevEx : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Opens a dialog that matches the runtime type of actObject and fills it with the object's
        /// current values. The values are written back only if the dialog reports it was not
        /// canceled. An object that matches none of the three types gets no dialog, but it still
        /// goes through the redraw and list refresh below.
        /// </summary>
        private void barButtonItemWerteÄndern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // garvotorTextVariable is tested before garvotorText because the later text branch and
            // the position handler both treat a variable as a garvotorText. With the order
            // swapped, variables would open the plain text dialog.
            if (actObject is garvotorTextVariable)
            {
                // The variable dialog is filled with the variable's type, name, height and color.
                // On OK all four are copied back from the dialog's own fields, not from its text
                // boxes.
                frmNewVariableDevEx frmNewVariable = new frmNewVariableDevEx();
                
                frmNewVariable._VariablenTyp = ((garvotorTextVariable)actObject)._Typ;
                
                frmNewVariable.textEditName.Text = ((garvotorTextVariable)actObject).Name;
                frmNewVariable.textEditGröße.Text = ((garvotorTextVariable)actObject).Height.ToString();
                frmNewVariable._Color = ((garvotorTextVariable)actObject)._Color;
                frmNewVariable.ShowDialog();

                if (!frmNewVariable._isCanceled)
                {
                    ((garvotorTextVariable)actObject)._Typ = frmNewVariable._VariablenTyp;
                    ((garvotorTextVariable)actObject).Name = frmNewVariable._Name;
                    ((garvotorTextVariable)actObject).Height = frmNewVariable._Hight;
                    ((garvotorTextVariable)actObject)._Color = frmNewVariable._Color;
                }
            }
            else if (actObject is garvotorText)
            {
                frmNewTextDevEx fNewText = new frmNewTextDevEx();
                fNewText.textEditText.Text = ((garvotorText)actObject).Text;
                // Height goes into the dialog as text. The edited height comes back through the
                // dialog's _Higth field, so the dialog does the parsing.
                fNewText.textEditGröße.Text = ((garvotorText)actObject).Height.ToString();
                fNewText._Color = ((garvotorText)actObject)._Color;
                System.Windows.Forms.DialogResult result = fNewText.ShowDialog();

                if(!fNewText._isCanceled)
                {
                    ((garvotorText)actObject)._Color = fNewText._Color;
                    ((garvotorText)actObject).Text = fNewText._NewText;
                    ((garvotorText)actObject).Height = fNewText._Higth;
                }

            }
            else if (actObject is garvotorLine)
            {
                global::brilalor.frmNewLineDevEx fNewLine = new global::brilalor.frmNewLineDevEx();
                // Only the thickness goes to and comes back from this dialog. The orientation
                // buttons are disabled, so editing a line here cannot change its direction.
                fNewLine.checkButtonHorizontal.Enabled = false;
                fNewLine.checkButtonVertikal.Enabled = false;
                fNewLine.simpleButtonOK.Text = StempelText.Get(StempelText.SiegelText.Bearbeiten_OK);
                fNewLine.Thickness = ((garvotorLine)actObject).Thickness;
                DialogResult result = fNewLine.ShowDialog();

                if(!fNewLine._isCanceled)
                {
                    ((garvotorLine)actObject).Thickness = fNewLine.Thickness;
                }
            }

            // The redraw runs after every branch, including a canceled dialog. In that case it
            // just repaints unchanged values.
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.RedrawAll();
            // Re-inserting the selected item at its own index and then removing the entry that has
            // moved down by one makes the list box repaint that entry with its new values. If
            // nothing is selected, the list is left as it is.
            if (listBoxObjects.SelectedIndex >= 0)
            {
                listBoxObjects.Items.Insert(listBoxObjects.SelectedIndex, listBoxObjects.SelectedItem);
                listBoxObjects.Items.RemoveAt(listBoxObjects.SelectedIndex);
            }
            // Construction mode is set to inactive even though this handler never activated it.
            // This leaves the shared mode in a known state after editing.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Inaktiv;
        }

        /// <summary>
        /// Moves the selected text, variable, line or image with the pointer. Each branch saves
        /// enough state to undo the move on the results it treats as a cancel, and all branches
        /// except the aborted line pick share the cleanup at the end.
        /// </summary>
        private void barButtonItemPositionÄndern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The context must be created before the branches, because every later call, including
            // the final CloseContext, goes through stempelfeld._Instance._Context.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Aktiv;
            stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();


            if ((actObject is garvotorText) || (actObject is garvotorTextVariable))
            {
                // The cast is valid for both types tested above, so a variable is dragged through
                // its garvotorText base.
                garvotorText iText = ((garvotorText)actObject);

                // The coordinates are stored as plain doubles. dragText changes GP in place, so a
                // copy of the values is the only way to restore the old position.
                double old_x = iText.GP.X;
                double old_y = iText.GP.Y;

                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));

                iText.dragText(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width);

                // Only InputCanceled puts the old position back. Every other result, including
                // special events, keeps the position the drag left.
                InputKind r = stempelfeld._Instance._Context.InputCoordAndSelect();

                if (r == InputKind.InputCanceled)
                {
                    iText.GP.X = old_x;
                    iText.GP.Y = old_y;
                }
            }

            else if (actObject is garvotorLine)
            {
                garvotorLine chosenLine = ((garvotorLine)actObject);
                
                // NewLine stays null until an end point has been picked. The null check after the
                // loop uses this to decide whether to abort.
                garvotorLine NewLine = null;

                double Deltax = 0;
                double Deltay = 0;

                // This flag is on only while an end point is being chosen, and it is turned off
                // right after the loop, whatever the loop's result.
                stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode = true;

                // LineMode
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                InputKind rdo;

                // A special event repeats the prompt and the pick. A coordinate result builds the
                // working line and breaks out. Any other result ends the loop with NewLine still
                // null.
                do
                {
                    DrawFunctions._Instance.setInformationText(StempelText.Get(StempelText.SiegelText.Zeichnen_Linie_Auswählen));
                    stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);
                    rdo = stempelfeld._Instance._Context.InputCoordAndSelect();

                    if (rdo == InputKind.InputCoord)
                    {
                        // The picked point becomes the working line's start and the opposite end
                        // becomes its end. Example: the line runs from SP(10,5) to EP(40,5) and
                        // the user picks EP. The working line then runs from (40,5) to (10,5), so
                        // picking EP swaps the line's direction once it is written back.
                        GeoPoint swapPoint = ((GeoPoint)stempelfeld._Instance._Context.SelectedObject);
                        GeoPoint newStartPoint = new GeoPoint();
                        newStartPoint.X = swapPoint.X;
                        newStartPoint.Y = swapPoint.Y;

                        GeoPoint newEndPoint = new GeoPoint();

                        // The picked object is compared with the line's end points using ==. If it
                        // matches neither, newEndPoint keeps the values set by the GeoPoint
                        // constructor.
                        if (swapPoint == chosenLine.SP)
                        {
                            newEndPoint.X = chosenLine.EP.X;
                            newEndPoint.Y = chosenLine.EP.Y;
                        }

                        else if (swapPoint == chosenLine.EP)
                        {
                            newEndPoint.X = chosenLine.SP.X;
                            newEndPoint.Y = chosenLine.SP.Y;
                        }

                        NewLine = new garvotorLine();
                        NewLine.SP = newStartPoint;
                        NewLine.EP = newEndPoint;
                        // The deltas hold the line's extent from the picked end. The snap below
                        // uses them to move the line without changing its length. For the example
                        // above they are Deltax -30 and Deltay 0.
                        Deltax = NewLine.EP.X - NewLine.SP.X;
                        Deltay = NewLine.EP.Y - NewLine.SP.Y;
                        break;
                    }
                } while (rdo == InputKind.InputSpecialEvent);

                stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode = false;

                // On abort the context is closed and the handler returns before the shared
                // cleanup, so no redraw happens on this path.
                if (NewLine == null)
                {
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Inaktiv;

                    stempelfeld._Instance._Context.CloseContext();
                    return;
                }

                // The chosen line's orientation decides whether the snap below adjusts X or Y.
                stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode = chosenLine.isHorizontalLine;
                

                
                

                stempelfeld._Instance._Context.AddSelectionByType(typeof(garvotorLine));

                DrawFunctions._Instance.setInformationText(StempelText.Get(StempelText.SiegelText.Zeichnen_Längen_Angleichinie_auswählen));
                stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);
                
                // true is passed here and false in the resize handler. This is the only difference
                // in how dragLine is called for a move and for a resize.
                NewLine.dragLine(stempelfeld._Instance._Context, stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, true);
                InputKind r = stempelfeld._Instance._Context.InputCoordAndSelect();

                if (r == InputKind.InputCoord)
                {
                    Object selectedScaleObject = stempelfeld._Instance._Context.SelectedObject;

                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode)
                    {
                        if(selectedScaleObject is garvotorLine)
                        {
                            // The start is snapped to the selected line's end X and the end
                            // follows by Deltax. It is then clamped to 0 to frame width. Example:
                            // the snap X is 50, Deltax is 30 and the width is 70. The end becomes
                            // 80 and is clamped to 70, so the line gets shorter.
                            NewLine.SP.X = ((garvotorLine)selectedScaleObject).EP.X;
                            NewLine.EP.X = NewLine.SP.X + Deltax;

                            if(NewLine.EP.X > stempelfeld._Instance._Frame._Width)
                            {
                                // Only the end point is clamped. The snapped start can still lie
                                // outside the frame if the selected line ends outside it.
                                NewLine.EP.X = stempelfeld._Instance._Frame._Width;
                            }

                            if(NewLine.EP.X < 0)
                            {
                                NewLine.EP.X = 0;
                            }
                            
                        }
                        
                        
                        // Finde Skalierungsstange und entnehme X-Wert
                    }
                    else
                    {
                        if(selectedScaleObject is garvotorLine)
                        {
                            // This is the vertical version of the snap above: Y follows the
                            // selected line's end Y plus Deltay, and the end is clamped to 0 to
                            // frame height.
                            NewLine.SP.Y = ((garvotorLine)selectedScaleObject).EP.Y;
                            NewLine.EP.Y = NewLine.SP.Y + Deltay;

                            if(NewLine.EP.Y > stempelfeld._Instance._Frame._Height)
                            {
                                NewLine.EP.Y = stempelfeld._Instance._Frame._Height;
                            }

                            if(NewLine.EP.Y < 0)
                            {
                                NewLine.EP.Y = 0;
                            }

                            

                        }
                        
                        // Finde Skalierungsstange und entnehme Y-Wert
                    }
                    // If the selected object is not a garvotorLine, the dragged SP/EP are assigned
                    // unchanged. Any other input result keeps the original end points.
                    chosenLine.SP = NewLine.SP;
                    chosenLine.EP = NewLine.EP;
                }

                else if (r == InputKind.InputSpecialEvent)
                {
                    // A special event takes the dragged points as they are, without any snapping
                    // or clamping.
                    chosenLine.SP = NewLine.SP;
                    chosenLine.EP = NewLine.EP;
                }
            }

            else if (actObject is garvotorImage)
            {
                garvotorImage chosenImage = ((garvotorImage)actObject);
                // The points are copied into new GeoPoint instances, because the old values must
                // survive the drag, which may change SP and EP.
                GeoPoint point = new GeoPoint(chosenImage.SP.X, chosenImage.SP.Y);
                GeoPoint point2 = new GeoPoint(chosenImage.EP.X, chosenImage.EP.Y);

                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                chosenImage.dragImage(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, true);
                InputKind r = stempelfeld._Instance._Context.InputCoordAndSelect();

                // The drag is undone unless the input finished with a coordinate or a special
                // event.
                if (r != InputKind.InputSpecialEvent && r != InputKind.InputCoord)
                {
                    chosenImage.SP = point;
                    chosenImage.EP = point2;
                }
            }

            // This is the shared exit for the text, image and completed line paths. It leaves
            // construction mode, closes the context and repaints.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Inaktiv;
            stempelfeld._Instance._Context.CloseContext();
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.RedrawAll();
        }

        /// <summary>
        /// Resizes a line by moving one picked end point, or resizes an image through its drag
        /// handling. The other end of the line stays where it is.
        /// </summary>
        private void barButtonItemGrößeÄndern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Aktiv;
            stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();

            if (actObject is garvotorLine)
            {
                garvotorLine chosenLine = ((garvotorLine)actObject);
                garvotorLine NewLine = null;

                // This holds the picked object itself, not a copy, so the == checks below can tell
                // which end of chosenLine was picked.
                GeoPoint NewStartOrEndPoint = null;

                stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode = true;

                // LineMode
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                InputKind rdo;

                do
                {
                    DrawFunctions._Instance.setInformationText(StempelText.Get(StempelText.SiegelText.Zeichnen_Linie_Auswählen));
                    stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);
                    rdo = stempelfeld._Instance._Context.InputCoordAndSelect();

                    if (rdo == InputKind.InputCoord)
                    {
                        // The picked point is published on stempelfeld._Instance.garvotorObject
                        // for the duration of the resize. Every exit path sets it back to null.
                        stempelfeld._Instance.garvotorObject = stempelfeld._Instance._Context.SelectedObject;
                        
                        NewStartOrEndPoint = ((GeoPoint)stempelfeld._Instance._Context.SelectedObject);
                        GeoPoint newStartPoint = new GeoPoint();
                        newStartPoint.X = ((GeoPoint)stempelfeld._Instance.garvotorObject).X;
                        newStartPoint.Y = ((GeoPoint)stempelfeld._Instance.garvotorObject).Y;

                        GeoPoint newEndPoint = new GeoPoint();
                        newEndPoint.X = ((GeoPoint)stempelfeld._Instance.garvotorObject).X;
                        newEndPoint.Y = ((GeoPoint)stempelfeld._Instance.garvotorObject).Y;

                        // The working line starts with zero length: both ends are copies of the
                        // picked point. dragLine then moves its EP to follow the pointer.
                        NewLine = new garvotorLine();
                        NewLine.SP = newStartPoint;
                        NewLine.EP = newEndPoint;
                        break;
                    }
                } while (rdo == InputKind.InputSpecialEvent);

                stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode = false;

                // The abort path also clears garvotorObject, because it returns before the shared
                // cleanup does.
                if (NewLine == null)
                {
                    stempelfeld._Instance.garvotorObject = null;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Inaktiv;

                    stempelfeld._Instance._Context.CloseContext();
                    return;
                }

                stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode = chosenLine.isHorizontalLine;
                stempelfeld._Instance._Context.AddSelectionByType(typeof(garvotorLine));

                // This prompt asks for coordinates, while the move handler asks for a line to
                // match the length to.
                DrawFunctions._Instance.setInformationText(StempelText.Get(StempelText.SiegelText.Zeichnen_Koordinaten_Auswählen));
                stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);

                NewLine.dragLine(stempelfeld._Instance._Context, stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, false);
                InputKind r = stempelfeld._Instance._Context.InputCoordAndSelect();

                if (r == InputKind.InputCoord)
                {
                    Object selectedScaleObject = stempelfeld._Instance._Context.SelectedObject;

                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode)
                    {
                        if(selectedScaleObject is garvotorLine)
                        {
                            // Only the axis that matches the line's orientation is snapped. The
                            // other coordinate of the dragged end stays as the drag left it.
                            NewLine.EP.X = ((garvotorLine)selectedScaleObject).EP.X;
                        }
                        // Finde Skalierungsstange und entnehme X-Wert
                    }
                    else
                    {
                        if(selectedScaleObject is garvotorLine)
                        {
                            NewLine.EP.Y = ((garvotorLine)selectedScaleObject).EP.Y;
                        }
                        // Finde Skalierungsstange und entnehme Y-Wert
                    }

                    // Whichever end of chosenLine matches the picked point under == now refers to
                    // the working line's EP object. Example: for SP(10,5) to EP(40,5), picking EP
                    // and snapping to a line that ends at X=60 leaves chosenLine.EP.X at 60. If
                    // neither end matches, the line is left unchanged.
                    if (NewStartOrEndPoint == chosenLine.SP)
                    {
                        chosenLine.SP = NewLine.EP;
                    }

                    else if (NewStartOrEndPoint == chosenLine.EP)
                    {
                        chosenLine.EP = NewLine.EP;
                    }
                }

                else if (r == InputKind.InputSpecialEvent)
                {
                    // A special event replaces the picked end with the dragged point without
                    // snapping it to another line.
                    if (NewStartOrEndPoint == chosenLine.SP)
                    {
                        chosenLine.SP = NewLine.EP;
                    }

                    else if (NewStartOrEndPoint == chosenLine.EP)
                    {
                        chosenLine.EP = NewLine.EP;
                    }
                }
            }

            else if (actObject is garvotorImage)
            {
                garvotorImage image = (garvotorImage)actObject;

                // Only EP is saved, so only EP is restored if the resize ends with a result other
                // than a coordinate or a special event.
                GeoPoint point = new GeoPoint(image.EP.X, image.EP.Y);

                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                image.dragImage(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, false);
                InputKind r = stempelfeld._Instance._Context.InputCoordAndSelect();

                if (r != InputKind.InputSpecialEvent && r != InputKind.InputCoord)
                {
                    image.EP = point;
                }
            }

            // garvotorObject is reset on every path that reaches here, so the picked point is not
            // left published after the handler returns.
            stempelfeld._Instance.garvotorObject = null;
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktion.Konstruktionsmodus.Inaktiv;
            stempelfeld._Instance._Context.CloseContext();
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.RedrawAll();
        }

        private void listBoxObjects_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu, and this happens after the button is released
            // over the list box.
            if (e.Button == MouseButtons.Right)
            {
                // MousePosition is the cursor position in screen coordinates, which places the
                // popup at the pointer.
                popupMenu1.ShowPopup(MousePosition);
            }
        }

        #region Methods

        /// <summary>
        /// The container is disposed only when disposing is true, which is during explicit
        /// disposal. In either case the call is then passed on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
