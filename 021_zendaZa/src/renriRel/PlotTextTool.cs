/*
 * Lets the user place, move, edit and delete free texts on the plot through interactive input, and
 * keeps them in PlotOptions._Instance._TextList. The text being worked on lives in CurrentText,
 * which AddText creates and SelectText sets from a picked object; ChangeText and DeleteText then
 * act on it. While a position is being picked, the dragging callback redraws the text at the
 * cursor. The final point is translated into the coordinates of the container it falls in,
 * according to the current print mode. _Instance is set only after EstablishConnection has been
 * called on an object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using lorlaZa;
using caltaBex;
using System.Windows.Forms;

namespace renriRel
{
    public class PlotTextTool
    {

        #region "Eigene Attribute"
        private static PlotTextTool _instance;
        /// <summary>
        /// Shared by all the methods below. It is null until AddText or SelectText sets it, and
        /// null again after DeleteText.
        /// </summary>
        private GARVOTOR_Text CurrentText;
        public projectCadLayerEntry TextLayer;
        #endregion "private Attribute"
        #region "Eigene Attribut-Methoden"
        public PlotTextTool()
        {

        }
        /// <summary>
        /// Returns null until some object calls EstablishConnection; the constructor does not
        /// register the object.
        /// </summary>
        public static PlotTextTool _Instance
        {
            get
            {
                return _instance;
            }
        }
        #endregion "Set- und Get-Methoden"
        public void EstablishConnection()
        {
            _instance = this;
        }
        private GARVOTOR_Text createTextCopy(GARVOTOR_Text text)
        {
            GARVOTOR_Text newText = new GARVOTOR_Text();
            newText._InternalText.TextString = this.CurrentText._InternalText.TextString;
            newText._InternalText.TextSize = this.CurrentText._InternalText.TextSize;
            newText._InternalText.InsertVertex.X = this.CurrentText._InternalText.InsertVertex.X;
            newText._InternalText.InsertVertex.Y = this.CurrentText._InternalText.InsertVertex.Y;
            return newText;

        }
        /// <summary>
        /// Starts a new text with the given string, colour and size, then runs placeText. The view
        /// is refreshed whenever placeText reports an entered coordinate, which includes a point
        /// outside every container, where the text is not added.
        /// </summary>
        public void AddText(graphicDataSourceModule GI, string text, Color textColor, double textSize)
        {

            this.CurrentText = new GARVOTOR_Text();
            this.CurrentText._InternalText.TextString = text;
            this.CurrentText._InternalText.TextColor = textColor;
            this.CurrentText._InternalText.TextSize = textSize;
            if (this.placeText(GI))
            {
                Fachkonzept._Instance.refreshAll();

            }
        }
        /// <summary>
        /// Dragging callback. The preview moves only while the cursor lies inside the min/max
        /// location box of some container, with the bounds inclusive. The cursor's world position
        /// is used as is, without the print-mode translation that placeText applies.
        /// </summary>
        public void CallDraggingMoveText(graphicInteractiveContext.DraggingData dragging)
        {
            bool valueIsIn = false;
            foreach (GARVOTOR_LocalDisplayListContainer cont in Fachkonzept._Instance._lglContainerList.Values)
            {
                if (dragging.World.X >= cont._MinLocationPoint.X)
                {
                    if (dragging.World.Y >= cont._MinLocationPoint.Y)
                    {
                        if (dragging.World.X <= cont._MaxLocationPoint.X)
                        {
                            if (dragging.World.Y <= cont._MaxLocationPoint.Y)
                            {
                                valueIsIn = true;
                            }

                        }
                    }
                }
            }
            if (valueIsIn)
            {
                this.CurrentText._InternalText.InsertVertex.X = dragging.World.X;
                this.CurrentText._InternalText.InsertVertex.Y = dragging.World.Y;
                var ret = this.CurrentText.drawObject(dragging.DGL);
            }
        }
        /// <summary>
        /// Opens an interactive context, prompts for a point with the dragging callback attached,
        /// and closes the context on both outcomes. Returns false only when no coordinate is
        /// entered. The container loop does not stop at a hit, so with overlapping boxes the last
        /// matching container in the enumeration decides the station and the offsets.
        /// </summary>
        private bool placeText(graphicDataSourceModule GI)
        {
            var retValue = true;
            graphicInteractiveContext BOT = GI.CreateInteractiveContext();
            BOT.DisplayText("Bitte die Textposition angeben!");
            BOT.SetDraggingFunction(CallDraggingMoveText);

            if (BOT.InputCoord() == InputKind.InputCoord)
            {
                double posX = BOT.SelectedCoordX;
                double posY = BOT.SelectedCoordY;
                double textX = posX;
                double textY = posY;
                bool stationFound = false;
                foreach (GARVOTOR_LocalDisplayListContainer cont in Fachkonzept._Instance._lglContainerList.Values)
                {
                    if (posX >= cont._MinLocationPoint.X)
                    {
                        if (posY >= cont._MinLocationPoint.Y)
                        {
                            if (posX <= cont._MaxLocationPoint.X)
                            {
                                if (posY <= cont._MaxLocationPoint.Y)
                                {
                                    this.CurrentText._RefStation = cont._RefStation;
                                    this.CurrentText._RefAxis =  Fachkonzept._Instance.filterAxis;
                                    // In roll mode the point is shifted by the offset between the
                                    // container's layout position and its own minimum. With
                                    // _MinLocationPoint.X 500, _MinX 20 and a pick at X 530, the
                                    // text goes to X 50, and Y works the same way.
                                    if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.Aufteilung_auf_Rolle)
                                    {
                                        double diffX = cont._MinLocationPoint.X - cont._MinX;
                                        textX = posX - diffX;
                                        double diffY = cont._MinLocationPoint.Y - cont._MinY;
                                        textY = posY - diffY;

                                    }
                                    else if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht)
                                    {
                                        // In rotated roll mode the axes swap. X becomes _MinX plus
                                        // the pick's Y offset from _MinLocationPoint.Y, and Y
                                        // becomes _MaxY minus the pick's X offset from
                                        // _MinLocationPoint.X. With _MinLocationPoint (500, 200),
                                        // _MinX 20, _MaxY 80 and a pick at (510, 230), the text
                                        // goes to (50, 70).
                                        double xDiffValue = cont._MinLocationPoint.X - cont._MinX;
                                        double xValue = (cont._MinLocationPoint.X + (posY - cont._MinLocationPoint.Y)) - xDiffValue;
                                        double yDiffValue = cont._MinLocationPoint.Y - cont._MaxY;
                                        double yValue = (cont._MinLocationPoint.Y - (posX - cont._MinLocationPoint.X)) - yDiffValue;
                                        textX = xValue;
                                        textY = yValue;
                                    }

                                    stationFound = true;
                                }
                            }
                        }
                    }
                }
                // Only a point inside some container adds the text to the shared list. Otherwise
                // CurrentText keeps its values but is not stored.
                if (stationFound)
                {
                    this.CurrentText._InternalText.InsertVertex.X = textX;
                    this.CurrentText._InternalText.InsertVertex.Y = textY;
                    PlotOptions._Instance._TextList.Add(this.CurrentText);


                }
            }
            else
            {
                retValue = false;
            }
            BOT.CloseContext();
            return retValue;
        }
        public void ChangeText(string text, Color textColor, double textSize)
        {
            if (CurrentText != null)
            {
                this.CurrentText._InternalText.TextString = text;
                this.CurrentText._InternalText.TextColor = textColor;
                this.CurrentText._InternalText.TextSize = textSize;
                Fachkonzept._Instance.refreshAll();
            }

        }
        /// <summary>
        /// Lets the user pick only objects of type GARVOTOR_Text. The picked object itself becomes
        /// CurrentText, so ChangeText edits it in place, and SetTextUI receives its inner CAD_Text.
        /// </summary>
        public void SelectText(graphicDataSourceModule GI)
        {
            graphicInteractiveContext BOT = GI.CreateInteractiveContext();
            BOT.DisplayText("Bitte den zu ändernden Text angeben!");
            BOT.InitSelection();
            BOT.AddSelectionByType(typeof(GARVOTOR_Text));
            if (BOT.SelectObject() == InputKind.InputSelect)
            {
                CurrentText = (GARVOTOR_Text)BOT.SelectedObject;
                SetTextUI(this.CurrentText._InternalText);
            }
            BOT.CloseContext();
        }
        /// <summary>
        /// Does nothing without a current text. After a Yes answer the text leaves the shared list
        /// and CurrentText is cleared, so ChangeText and DeleteText stay inactive until AddText or
        /// SelectText runs again.
        /// </summary>
        public void DeleteText()
        {
            if (this.CurrentText != null)
            {
                if (MessageBox.Show("Soll der Text " + this.CurrentText._InternalText.TextString + " gelöscht werden?", "Text löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var ret = PlotOptions._Instance._TextList.Remove(CurrentText);
                    this.CurrentText = null;
                    Fachkonzept._Instance.refreshAll();
                }

            }

        }
        /// <summary>
        /// Empty here; a derived class can override it to show the selected text's values.
        /// </summary>
        public virtual void SetTextUI(BralaVel.CAD_Text text)
        {

        }
    }
}
