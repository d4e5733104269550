/*
 * Wraps a buffered drawable so it can sit in a display list and also appear as a layer entry.
 * Layer text, rearrange priority and root node come from the wrapped object when it also
 * implements the data-source interface. Extents come from the wrapped object's draw buffer, and
 * sorting compares the buffers' DrawingPriority. Sorting, measuring and buffer access read
 * ConnectedObject directly, so it must be assigned first. The layer properties and the Get helpers
 * fall back to text or null when nothing suitable is connected.
 */
using System;
using valtenia;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows;
using ralvelin;
using caldero;
using solsaBex;
using telsaLor;
using galnono;
using solvino.lorlaZa.Interfaces;

namespace lorlaZa
{
    //==================================================================
    public class displayBufferedObject : displayListVisibleObjectBase, IComparable<displayBufferedObject>, IGraphicDataSourceLayer
    {
        /// <summary>
        /// The wrapped drawable that almost every member reads; this class writes nothing for it
        /// when serializing.
        /// </summary>
        public garvotor_interface_bufferedDrawable ConnectedObject = null;
        //------------------------------------------------------
        public displayBufferedObject()
        {
        }
        #region IGraphicDataSourceLayer layer
        public string Title
        {
            get
            {
                // Prefers the data source's own title; otherwise uses the wrapped object's
                // ToString, or this object's ToString when nothing is connected.
                var src = ConnectedObject as IGraphicDataSourceConnectedObject;
                if (src != null)
                {
                    return src.GetTitle();
                }
                else
                {
                    if (ConnectedObject == null)
                    {
                        return ToString();
                    }
                    return ConnectedObject.ToString();
                }
            }
        }
        public string Caption
        {
            get
            {
                // Objects that are not data sources, including a null ConnectedObject, have no
                // caption.
                var src = ConnectedObject as IGraphicDataSourceConnectedObject;
                if (src == null)
                {
                    return string.Empty;
                }
                return src.GetCaption();
            }
        }
        public string LayerName
        {
            get
            {
                // Joins title and caption, e.g. Title "Roads" and Caption "Main" give "Roads :
                // Main"; an empty caption yields just the title.
                if (string.IsNullOrEmpty(Caption) == true)
                {
                    return Title;
                }
                else
                {
                    return Title + " : " + Caption;
                }
            }
        }
        public bool IsActualSourceLayer
        {
            get
            {
                // A connected data source counts as a layer unless its display type is RootNode;
                // anything else, null included, does not.
                var src = ConnectedObject as IGraphicDataSourceConnectedObject;
                if (src != null)
                {
                    if(src.NodeDisplayType == DrawOrderNodeDisplayTypes.RootNode)
                    {
                        return false;
                    }
                    return true;
                }
                return false; // wont be displayed as a layer otherwise
            }
        }
        public DrawOrderPriorities RearrangePriority
        {
            get
            {
                // Passing this check also guarantees that GetConnectedObject is non-null on the
                // next line.
                if(IsActualSourceLayer == false)
                {
                    return DrawOrderPriorities.NotRearrangable;
                }
                return GetConnectedObject().RearrangePriority;
            }
        }
        public IReadOnlyList<IGraphicDataSourceLayer> SubLayers
        {
            get
            {
                // -------------- empty for the moment
                List<IGraphicDataSourceLayer> test = new List<IGraphicDataSourceLayer>();
                return test.AsReadOnly();
            }
        }
        #endregion
        //==================================================================
        #region NativeRefSerializationInterface
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Writes only the version marker before the base data; ConnectedObject is not part of
            // the stream.
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        #endregion DefineSerializationData

        #region Interface displayListVisibleObjectBase
        public DrawDataBuffer GetDrawDataBuffer()
        {
            // Throws if ConnectedObject is null; CompareTo and SetMinMax rely on it being set.
            return ConnectedObject.GetDrawDataBuffer();
        }
        public int CompareTo(displayBufferedObject other)
        {
            // Orders by the draw buffers' DrawingPriority, so a sorted list runs from lowest to
            // highest priority; both objects need a connected drawable.
            var own = GetDrawDataBuffer();
            return own.DrawingPriority.CompareTo(other.GetDrawDataBuffer().DrawingPriority);
        }
        // ----------------------------------------------
        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            // Any exception is swallowed, leaving minmax extended only by the items handled before
            // the failure.
            try
            {
                // Buffers that are not currently visible add nothing to the extents.
                if (GetDrawDataBuffer().GetIsCurrentVisible() == false) return;
                // Gives the buffer its chance to redraw from the connected object before its
                // object list is read below.
                GetDrawDataBuffer().CheckAndRedraw(ConnectedObject);
                foreach (var item in ConnectedObject.GetDrawDataBuffer().OwnGL2D.listOfObjects)
                {
                    item.SetMinMax(ref minmax);
                }
            }
            catch
            {

            }
        }
        // ----------------------------------------------
        public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            DialogResult dia = System.Windows.Forms.MessageBox.Show("Not Impelemted displayBuffere Draw");
            return false;
        }
        // ---------------------------------------------
        #endregion
        public IGraphicDataSourceConnectedObject GetConnectedObject()
        {
            // Null when nothing is connected or the connected object is not a data source.
            var obj = ConnectedObject as IGraphicDataSourceConnectedObject;
            if (obj != null)
            {
                return obj;
            }
            return null;
        }
        public InterfaceReferenceGUID GetReferenceObject()
        {
            // Null when nothing is connected or the connected object does not carry a reference
            // GUID.
            var obj = ConnectedObject as InterfaceReferenceGUID;
            if(obj != null)
            {
                return obj;
            }
            return null;
        }
        public isl_interface_commonData_ObjectNode GetRootNode()
        {
            // Without a data source there is no root node; otherwise the connected object supplies
            // it.
            var node = GetConnectedObject();
            if (node == null)
            {
                return null;
            }
            return node.GetLayerRootNode();
        }
    }
}
