using System;
using System.Collections.Generic;
using System.Linq;

namespace GraphicManager_EQPPLT
{
    /// <summary>
    /// Base class for grid basic definition class
    /// </summary>
    public class DataGridDefBase
    {
        /// <summary>
        /// update data of the defined object
        /// in drived classes
        /// </summary>
        public virtual void Calculate()
        {
        }
    }
    /// <summary>
    /// class describe a rectangle regards a grid object
    /// </summary>
    public class DataGridDefRect : DataGridDefBase
    {
        /// <summary>
        /// Describe the direction of subsections
        /// Horizontical direction means the object is displayed from left to right
        /// vertical diresction means the object is displayed 
        /// from top to bottom
        /// </summary>
        public enum Direction
        {
            Horizontal,
            Vertical,
        };
        /// <summary>
        /// the connected object (for using the time field when redraw the mask)
        /// </summary>
        public Object ConnectedObject=null;
        /// <summary>
        /// the brush type used to draw texts
        /// </summary>
        public GraphicCanvas.BrushTypes TextBrushType;
        /// <summary>
        /// the pen type used to draw the current object
        /// </summary>
        public GraphicCanvas.PenTypes PenType;
        /// <summary>
        /// in case the pen type was defined as "UserDefine"
        /// if it is not UserDefine then it will be null
        /// </summary>
        public System.Drawing.Pen UserPen;
        /// <summary>
        /// the brush type used when filling the current object
        /// </summary>
        public GraphicCanvas.BrushTypes BrushType;
        public System.Drawing.Brush UserBrush;
        /// <summary>
        /// the drawing method
        /// if BorderMode==true then only paint the border 
        /// else will fill the object by the defined Brush Type
        /// </summary>
        public bool BorderMode;
        /// <summary>
        /// the direction of the current object when display sub objects
        /// horizontal: the subbject will be displayed from left to right
        /// vertical: the subbject will be displayed from top to bottom
        /// </summary>
        public Direction Ausrichtung;
        public double Width;
        public double Height;
        public double XPos;
        public double YPos;
        public double XOffset;
        public double YOffset;
        public double XDraw;
        public double YDraw;
        /// <summary>
        /// the beginning text which will be displayed in this rectangle
        /// </summary>
        public string DisplayText="";
        /// <summary>
        /// the font size of the test
        /// </summary>
        public double DisplayTextSize=10;
        /// <summary>
        /// means include all of its sub items
        /// </summary>
        public DataGridSubList SubRectList=new DataGridSubList();
        /// <summary>
        /// using to overwrite the 
        /// IsBottom level result
        /// </summary>
        public bool SetBottomLevel=false;
        /// <summary>
        /// if set, the draw fields are calculated starting from this node
        /// </summary>
        public bool SetTopLeyel = false;

        /// <summary>
        /// check whether the node is in the bottom level 
        /// bottom level means no more sublist      
        /// </summary>
        /// <returns></returns>
        public bool IsBottomLevel()
        {
            // A node with children is not bottom level unless SetBottomLevel forces it, in which
            // case the node keeps its own Width and Height.
            if ((SubRectList.SubList.Count>0)&&(!SetBottomLevel))
                return false;
            return true;
        }
        /// <summary>
        /// recalculate the data in zhe current node
        /// and its sub items
        /// </summary>
        public override void Calculate()
        {
            bool bb;
            double rwidth=0;
            double rheight=0;
            double curwidth=0;
            double curheight=0;
            bb=IsBottomLevel();
            if (bb == false)
            {
                // Children are calculated before they are read, so a nested parent's Width and
                // Height are already summed when added here; the tree is sized bottom up.
                foreach (DataGridDefRect rct in SubRectList.SubList)
                {
                    rct.Calculate();
                    // Only the position along the stacking direction is set; the other coordinate
                    // of a child is left at whatever value it already holds.
                    if (Ausrichtung == Direction.Horizontal)
                    {
                        rwidth+=rct.Width;
                        rheight=Math.Max(rheight, rct.Height);
                        // Each child starts where the previous one ended, e.g. widths 30, 50, 20
                        // give XPos 0, 30, 80 and a parent Width of 100, with Height the tallest
                        // child.
                        rct.XPos=curwidth;
                        curwidth=rwidth;
                    }
                    else
                    {
                        rheight+=rct.Height;
                        rwidth=Math.Max(rwidth, rct.Width);
                        // Vertical stacking mirrors the horizontal case: YPos is the running sum
                        // of earlier heights and Width is the widest child.
                        rct.YPos=curheight;
                        curheight=rheight;
                    }
                }
                // A parent's own Width and Height are overwritten here; only bottom-level nodes
                // keep the values set on them.
                Width=rwidth;
                Height=rheight;
            }
            // Draw positions depend on final sizes, so they are computed after the whole subtree
            // is summed, and only from a node flagged as top level, which is placed at 0,0.
            if (SetTopLeyel == true)
                CalculateDrawField(0, 0);
        }
        /// <summary>
        /// calculate the left_top point of the grid unit
        /// </summary>
        /// <param name="xpos"></param>
        /// <param name="ypos"></param>
        public void CalculateDrawField(double xpos, double ypos)
        {
            // Absolute position is the parent's draw point plus this node's relative position and
            // offset, e.g. parent at 10, XPos 30, XOffset 5 gives XDraw 45.
            XDraw = xpos + XPos + XOffset;
            YDraw = ypos + YPos + YOffset;
            // Recursion passes this node's draw point down, so offsets accumulate through every
            // level of the tree.
            foreach (DataGridDefRect rct in SubRectList.SubList)
            {
                rct.CalculateDrawField(XDraw, YDraw);
            }
        }
        /// <summary>
        /// add a new sub item to the current node
        /// </summary>
        /// <returns></returns>
        public DataGridDefRect AddRect()
        {
            DataGridDefRect rect=null;
            rect=new DataGridDefRect();
            SubRectList.Add(rect);
            return rect;
        }
        /// <summary>
        /// insert a sub item int the current node at the defined position
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DataGridDefRect InsertRect(int index)
        {
            DataGridDefRect rect=null;
            rect=new DataGridDefRect();
            // Inserting shifts later children, so their positions change on the next Calculate;
            // index must lie between 0 and the child count or List.Insert throws.
            SubRectList.SubList.Insert(index, rect);
            return rect;
        }
        /// <summary>
        /// add a new sub date item into the current node
        /// </summary>
        /// <param name="dt">the assigned date</param>
        /// <returns></returns>
        public DataGridDefRectDate AddRectDate(DateTime dt)
        {
            DataGridDefRectDate rect=null;
            rect=new DataGridDefRectDate();
            SubRectList.Add(rect);
            // The date is assigned after the node is already in the list; any other holder of the
            // list sees the default date until this line runs.
            rect.FieldTime=dt;
            return rect;
        }
        /// <summary>
        /// set the current node as horizontal design
        /// </summary>
        public void SetHorizontal()
        {
            Ausrichtung=Direction.Horizontal;
        }
        /// <summary>
        /// set the current node as vertical design
        /// </summary>
        public void SetVertical()
        {
            Ausrichtung=Direction.Vertical;
        }

    }
    /// <summary>
    /// the class is used as the base grid unit and it provide additional 
    /// attribute to restore a date time attribute
    /// </summary>
    public class DataGridDefRectDate : DataGridDefRect
    {
        /// <summary>
        /// the date which is banded with this unit
        /// </summary>
        public DateTime FieldTime=new DateTime();
    }
    /// <summary>
    /// Holds a node's children in display order; that order decides the stacking sequence in
    /// Calculate.
    /// </summary>
    public class DataGridSubList : DataGridDefBase
    {
        /// <summary>
        /// the node list store a list of sub objects drived from 
        /// DataGridDefRect 
        /// </summary>
        public List<DataGridDefRect> SubList=new List<DataGridDefRect>();
        /// <summary>
        /// will use in some situation (no implemented)
        /// </summary>
        public override void Calculate()
        {
        }
        /// <summary>
        /// add a new node into the node list
        /// </summary>
        /// <param name="newrect"></param>
        public void Add(DataGridDefRect newrect)
        {
            SubList.Add(newrect);
        }

    }
}
