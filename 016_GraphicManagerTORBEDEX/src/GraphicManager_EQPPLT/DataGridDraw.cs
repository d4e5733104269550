/*
 * Gives German weekday and month names, and draws a tree of grid rectangles through the drawing
 * context of a GraphicManagerClass. A caller sets GridToDraw and GM, then calls DrawGrid. DrawGrid
 * walks the tree depth-first through each SubRectList. For every rectangle it queues pen and
 * brush, border mode and size, links any connected object, draws the children, and then adds its
 * display text. Both fields start null, so DrawGrid needs both set first.
 */
using System;
using System.Runtime.CompilerServices;

namespace GraphicManager_EQPPLT
{
    public class DataGridDraw
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataGridDraw()
        {
            GridToDraw = null;
            GM = null;
        }

        /// <summary>
        /// Returns the German name for each of the seven DayOfWeek values, and an empty string for
        /// any value outside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Wochentag(DayOfWeek nr)
        {
            string w = "";
            switch(nr)
            {
                case DayOfWeek.Monday:
                    w = "Montag";
                    break;
                case DayOfWeek.Tuesday:
                    w = "Dienstag";
                    break;
                case DayOfWeek.Wednesday:
                    w = "Mittwoch";
                    break;
                case DayOfWeek.Thursday:
                    w = "Donnerstag";
                    break;
                case DayOfWeek.Friday:
                    w = "Freitag";
                    break;
                case DayOfWeek.Saturday:
                    w = "Samstag";
                    break;
                case DayOfWeek.Sunday:
                    w = "Sonntag";
                    break;

            }

            return w;
        }


        /// <summary>
        /// Maps 1 to 12 to German month names, for example 3 gives "März"; 0, 13 or negative
        /// numbers fall to the default and give an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Monatsname(int nr)
        {
            string MonthStr = null;
            int MonthInt = nr;

            switch (MonthInt)
            {

                case 1:
                    MonthStr = "Januar";
                    break;

                case 2:
                    MonthStr = "Februar";
                    break;
                case 3:
                    MonthStr = "März";
                    break;
                case 4:
                    MonthStr = "April";
                    break;
                case 5:
                    MonthStr = "Mai";
                    break;
                case 6:
                    MonthStr = "Juni";
                    break;
                case 7:
                    MonthStr = "Juli";
                    break;
                case 8:
                    MonthStr = "August";
                    break;
                case 9:
                    MonthStr = "September";
                    break;
                case 10:
                    MonthStr = "Oktober";
                    break;
                case 11:
                    MonthStr = "November";
                    break;
                case 12:
                    MonthStr = "Dezember";
                    break;
                default:
                    MonthStr = "";
                    break;
            }

            return MonthStr;
        }

        /// <summary>
        /// Root of the tree drawn by DrawGrid; it must not be null when DrawGrid runs.
        /// </summary>
        public DataGridDefRect GridToDraw;
        /// <summary>
        /// Its DC receives every drawing call, so it must be set before DrawGrid.
        /// </summary>
        public GraphicManagerClass GM;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGrid()
        {
            DrawRectWithChildren(GridToDraw);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawRectWithChildren(DataGridDefRect rectangle)
        {
            double vpx = rectangle.XDraw;
            double vpy = rectangle.YDraw;
            // PenUser selects the rectangle's own pen and brush; any other pen type uses the
            // predefined pen and brush modes.
            bool hasColor = rectangle.PenType == GraphicCanvas.PenTypes.PenUser;
            if (hasColor == true)
            {
                GM.DC.GLAddPBUser(rectangle.UserPen, rectangle.UserBrush);
            }
            else
            {
                GM.DC.GLAddPBModes(rectangle.PenType, rectangle.BrushType);
            }
            GM.DC.GLAddBFModes(rectangle.BorderMode, true);
            GM.DC.GLAddRectSize(vpx, vpy, rectangle.Width, rectangle.Height);

            if (rectangle.ConnectedObject != null)
            {
                // Only rectangles that carry a ConnectedObject are linked, and the link is made
                // after the rectangle is added.
                GM.DC.GLSetConnectedObject(rectangle);
            }

            // Children are added after their parent's rectangle, so they appear over it.
            foreach (DataGridDefRect subrect in rectangle.SubRectList.SubList)
            {
                DrawRectWithChildren(subrect);
            }

            // DisplayText must not be null; an empty text returns here, after the children are
            // already drawn.
            bool isTextAllocated = rectangle.DisplayText.Length > 0;
            if (isTextAllocated == false)
            {
                return;
            }
            GM.DC.GLAddPBModes(GraphicCanvas.PenTypes.PenBlack, rectangle.TextBrushType);
            // Text sits 10 units in from the top-left corner: a rectangle at (100, 50) gets text
            // at (110, 60), drawn after the children so it lies on top.
            GM.DC.GLAddText(vpx + 10, vpy + 10, rectangle.DisplayTextSize, rectangle.DisplayText);
        }
    }
}
