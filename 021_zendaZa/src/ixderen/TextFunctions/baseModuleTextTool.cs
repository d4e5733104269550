/*
 * Creates, edits and selects CAD_Text objects on project text layers through interactive graphic
 * contexts. EstablishConnection publishes the instance. CurrentText is the shared state: AddText
 * and SelectText set it, while ChangeText, getCurrentAngle, RedrawAll and the dragging callback
 * read or change it. AddText puts the text on its layer first and then runs interactive placement
 * and an optional point pick for the text line; if either step is cancelled, it takes the text off
 * the layer again. The static cancel flag lets CancelTextCreation abort a running AddText from
 * outside.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WelvaNix;
using solsaBex;
using lorlaZa;
using caltaBex;
using BralaVel;
using ObreDex;
using selneVo;
using galnono;
using fennoNor;
using valtenia;
namespace ixderen.TextFunctions
{
    public  class baseModuleTextTool
    {
        /// <summary>
        /// Only EstablishConnection sets this field, so _Instance is null until a connection has
        /// been made.
        /// </summary>
        static baseModuleTextTool _instance;
        public static baseModuleTextTool _Instance
        {
            get { return baseModuleTextTool._instance; }
        }




//=============================================================================================================

        public baseModuleTextTool()
        {

        }
//=============================================================================================================

        public void EstablishConnection()
        {
            _instance  =this;
            LoadBaseData();
        }
//=============================================================================================================

        public void LoadBaseData()
        {
        }
//=============================================================================================================

        public void RedrawAll()
        {

            // CurrentText must be set before this runs. The layer is looked up again from the
            // text's MainLayer, so the redraw reaches the layer the text actually sits on, for
            // example after SelectText picked a text from another layer.
            if (CurrentText.MainLayer != null)
            {
                TextLayer = projectCadLayerTool._Instance.GetLayerEntry(CurrentText.MainLayer.FileName);
            }

            if (TextLayer != null)
            {
                TextLayer.GetDrawDataBuffer().Redraw();
            }

            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Holds the text last created by AddText or picked by SelectText; the edit, angle and
        /// dragging methods act on it.
        /// </summary>
        BralaVel.CAD_Text CurrentText;

//=============================================================================================================

        static bool cancelTextCreation = false;

        /// <summary>
        /// AddText reads this flag after its interactive steps and clears it once handled. If it is
        /// set while no AddText is running, the flag stays set and the next AddText discards its
        /// text.
        /// </summary>
        public static void CancelTextCreation()
        {
            cancelTextCreation = true;
        }
        public String getCurrentAngle() 
        {
            if (this.CurrentText != null)
            {
                // Converts the stored radians to degrees with one decimal; for example, 0.5236 rad
                // gives about 30.0.
                return garvotorFormat.format(this.CurrentText.TextAngle * 180 / Math.PI, 1);
            }
            else
            {
                return "0.0";
            }
        }
        public caltaBex.projectCadLayerEntry TextLayer;
//=============================================================================================================

        public void AddText(string text, double angle, ObreDex.GARVOTORStyleText textstyle, string textlayer, bool displayBackground, System.Drawing.Color backgroundColor, System.Drawing.Color borderColor, bool displayTextLine)
        {
            CurrentText = new CAD_Text();
            CurrentText.TextString = text;
            // Size is fixed at 10 here, and ChangeText applies the same value.
            CurrentText.TextSize = 10;
            CurrentText.StyleText = textstyle;
            CurrentText.TextAngle = angle;
            if (displayBackground == true)
            {
                CurrentText.SetBackgroundColor(borderColor, backgroundColor);
            }
            else
            {
                CurrentText.DisableBackground();
            }


            // The text layer is created if it is missing, and the layer tree is refreshed so that
            // a new layer shows up. If no layer results, the method returns before the text is
            // added or drawn.
            TextLayer = projectCadLayerTool._Instance.GetOrCreateTextLayer(textlayer, true);
            ixderen.LayerFunctions.baseModuleLayerTool._Instance.RefreshNodeData();

            if (TextLayer == null) return;
            // The text is added before the interactive move so that it is visible while the user
            // places it.
            TextLayer.CadLayer.Add(CurrentText);

            graphicInteractiveContext Context = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

            graphicInteractiveTransformation.Instance.SetData(Context, CurrentText);
            graphicInteractiveTransformation.Instance.SetCreationMode();

            if (graphicInteractiveTransformation.Instance.Perform() == false)
            {
                cancelTextCreation = true;
            }

            graphicInteractiveTransformation.Instance.SetStandardMode();
            // DrawTextLine is set before the point pick so that the dragging callback draws the
            // line while the user moves the pointer.
            CurrentText.DrawTextLine = displayTextLine;
            if (cancelTextCreation == false)
            {
                // The text-line anchor is asked for only when a line is wanted and no anchor
                // exists yet; CallDraggingTextLine moves the anchor as the pointer drags.
                if (displayTextLine && CurrentText.TextLinePA == null)
                {
                    Context.SetDraggingFunction(CallDraggingTextLine);
                    if (Context.PickOrSelectPoint(typeof(InterfacePointBase)) == false)
                    {
                        cancelTextCreation = true;
                    }
                }
            }
            // On cancel, the flag is cleared for the next call, pending input is dropped and the
            // text is taken off the layer.
            if (cancelTextCreation == true) 
            {
                cancelTextCreation = false;
                Context.CancelCurrentInput();
                TextLayer.CadLayer.Remove(CurrentText);
            }

            // The context is always closed and the display redrawn, whether or not the text was
            // kept.
            Context.CloseContext();
            RedrawAll();

        }
//=============================================================================================================
        public void ChangeText(string text, double angle, ObreDex.GARVOTORStyleText textstyle,  bool displayBackground, System.Drawing.Color backgroundColor, System.Drawing.Color borderColor, bool displayTextLine)
        {
            // Without a current text nothing happens. The properties follow the same rules as in
            // AddText.
            if (CurrentText != null)
            {
                CurrentText.TextString = text;
                CurrentText.TextSize = 10;
                CurrentText.StyleText = textstyle;
                CurrentText.TextAngle = angle;
                if (displayBackground == true)
                {
                    CurrentText.SetBackgroundColor(borderColor, backgroundColor);
                }
                else
                {
                    CurrentText.DisableBackground();
                }
                CurrentText.DrawTextLine = displayTextLine;
                if (displayTextLine && CurrentText.TextLinePA == null)
                {
                    graphicInteractiveContext Context = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
                    Context.SetDraggingFunction(CallDraggingTextLine);
                    // The pick result is not checked, so after a cancel the anchor stays where the
                    // last drag put it, or stays null if no drag happened.
                    Context.PickOrSelectPoint(typeof(InterfacePointBase));
                    Context.CloseContext();
 
                }

                RedrawAll();
            }

        }
//=============================================================================================================

        public void SelectText()
        {
            // PerformEnableSelectionOnly is applied to every text layer before the selection
            // starts.
            OpenTextLayerForSelection();
            graphicInteractiveContext Context = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            Context.DisplayText("Text");
            Context.InitSelection();
            Context.AddSelectionByType(typeof(BralaVel.CAD_Text));
            InputKind kind = Context.SelectObject();
            // Only a completed selection replaces CurrentText and calls the SetTextUI hook; any
            // other input keeps the previous text.
            if (kind == InputKind.InputSelect)
            {
                CurrentText = (CAD_Text)Context.SelectedObject;
                SetTextUI(CurrentText);
            }

            Context.CloseContext();
        }
//=============================================================================================================


        public void CallDraggingTextLine(graphicInteractiveContext.DraggingData dragging)
        {
            // The anchor vertex is created on the first drag. Each drag then moves it to the
            // pointer's world position and draws the text into the dragging graphics.
            if (CurrentText.TextLinePA == null)
            {
                CurrentText.TextLinePA = new CAD_Vertex_2D();
            }
            CurrentText.TextLinePA.X = dragging.World.X;
            CurrentText.TextLinePA.Y = dragging.World.Y;


            bool test = CurrentText.drawObject(dragging.DGL);

        }
//=============================================================================================================
        public List<string> GetTextLayerList()
        {
            List<string> names = new List<string>();
            // Names are returned in the order of the text layer entry list.
            foreach (caltaBex.projectCadLayerEntry layer in projectCadLayerTool._Instance.GetTextLayerEntryList())
            {
                names.Add(layer.Name);
            }

            return names;


        }
//-------------------------------------------------------------------------------------------------------------

        public void OpenTextLayerForSelection()
        {
            foreach (caltaBex.projectCadLayerEntry layer in projectCadLayerTool._Instance.GetTextLayerEntryList())
            {
                layer.PerformEnableSelectionOnly();
            }
        }
//-------------------------------------------------------------------------------------------------------------
        public virtual void SetTextUI(CAD_Text text)
        {

        }
    }


}
