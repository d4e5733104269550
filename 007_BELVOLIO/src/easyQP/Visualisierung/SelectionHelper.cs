/*
 * Formats selection text for a graphicInteractiveContext and wires this class's callbacks into it,
 * keeping the context and a kind filter in static fields shared by every call. A start method
 * stores the context, registers an accept-all selection callback and the text callback, and sets
 * the filter. GetSelectionText then turns '|'-separated records into display text. EndSelection
 * unregisters the callbacks from the stored context.
 */
using System;
using lorlaZa;

namespace easyQP.Visualisierung
{
    public class SelectionHelper
    {
        // First field of a selected line or point record.
        public const string LINE_TOKEN = "LINE";
        public const string POINT_TOKEN = "POINT";
        /// <summary>
        /// Only the most recently started context is kept, so EndSelection can unregister callbacks
        /// from that one alone.
        /// </summary>
        static graphicInteractiveContext CurrentGI = null;
        /// <summary>
        /// Compared with a record's first field; an empty value lets every kind produce text.
        /// </summary>
        static string selectionString = String.Empty;

        public SelectionHelper()
        {
        }

        public static void StartPointSelection(graphicInteractiveContext GI)
        {
            CurrentGI = GI;
            CurrentGI.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(CheckObjectSelection));
            CurrentGI.SetSelectionTextDelegate(new graphicInteractiveContext.CallOnGetSelectionTextDelegate(GetSelectionText));
            // An empty filter here means text is shown for all record kinds.
            selectionString = String.Empty;
        }

        public static void StartPointSelection(graphicInteractiveContext GI, string seltext)
        {
            CurrentGI = GI;
            CurrentGI.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(CheckObjectSelection));
            CurrentGI.SetSelectionTextDelegate(new graphicInteractiveContext.CallOnGetSelectionTextDelegate(GetSelectionText));
            selectionString = seltext;
        }

        /// <summary>
        /// Changes only the filter; the registered callbacks stay as they are.
        /// </summary>
        public static void ChangeSelectionText(string seltext)
        {
            selectionString = seltext;
        }

        public static void EndSelection()
        {
            // Calling this before any start method does nothing; CurrentGI is not cleared
            // afterwards.
            if (CurrentGI == null)
            {
                return;
            }
            CurrentGI.RemoveSelectionDelegate();
            CurrentGI.RemoveDisplaylistSelectionDelegate();
            CurrentGI.RemoveSelectionTextDelegate();
        }

        /// <summary>
        /// Every object is accepted as selectable.
        /// </summary>
        public static bool CheckObjectSelection(object connectedObject)
        {
            return true;
        }

        static string GetSelectionText(object connobj)
        {
            string txt = String.Empty;

            string text = connobj as string;
            if (text != null)
            {
                // For "OBJ_KNOTEN|a|N1|12.5|3|W7", the text is "Weg: W7", then 12.50 and 3.00,
                // each left-aligned in 22 characters, then "N1". Such a record needs at least six
                // fields.
                string[] splts = text.Split('|');
                if (splts[0].ToString() == "OBJ_KNOTEN")
                {
                    // When the filter names another kind, the later checks also fail and the
                    // result is empty.
                    if (selectionString == "OBJ_KNOTEN" || selectionString == "")
                    {
                        txt = "Weg: " + splts[5].ToString() + Environment.NewLine + String.Format("{0,-22:0.00}", double.Parse(splts[3].ToString())) + Environment.NewLine + String.Format("{0,-22:0.00}", double.Parse(splts[4].ToString())) + Environment.NewLine + splts[2].ToString();
                        return txt;
                    }
                }
                if (splts[0].ToString() == "OBJ_ACHSE")
                {
                    if (selectionString == "OBJ_ACHSE" || selectionString == "")
                    {
                        txt = "Achse: " + splts[2].ToString();
                        return txt;
                    }
                }
                if (splts[0].ToString() == "OBJ_SPUREN")
                {
                    if (selectionString == "OBJ_SPUREN" || selectionString == "")
                    {
                        // There is no early return here; the value reaches the final return
                        // unchanged.
                        txt = "Fix-Punkt: " + splts[2].ToString();
                    }
                }
            }
            else
            {
                // A connected object that is not a string is shown through its own ToString.
                txt = connobj.ToString();
            }

            return txt;
        }

    }
}
