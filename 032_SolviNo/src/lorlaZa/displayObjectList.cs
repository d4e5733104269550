/*
 * Bundles a nested display list as a single display-list entry. Extents, snap points and selection
 * go to each inner object in turn, while transforms and drawing go to the inner list as a whole.
 * The inner list is serialized as a child object, and ConnectedObject stays in memory only.
 * DisplayList must be set, or created by loading, before any forwarding method runs.
 */
using valtenia;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows;
using ralvelin;
using caldero;
using solsaBex;
using galnono;
using static lorlaZa.graphicDataSourceModule;

namespace lorlaZa
{
    public class displayObjectList : displayListVisibleObjectBase, IDisplayListObjectSubEntityList
    {
        public localDisplayList DisplayList;
        public object ConnectedObject;

        //------------------------------------------------------
        public displayObjectList()
        {
        }
        //------------------------------------------------------
        #region NativeRefSerializationInterface
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // ConnectedObject is not serialized, so it is empty after loading.
            // A freshly created instance has no list yet, so one is made to read into.
            if (cb.IsReadMode() && DisplayList == null)
                DisplayList = new localDisplayListImplementation();
            // Serializes the whole inner list as one nested object ahead of the base data.
            var ret = cb.AddObject(DisplayList);
            base.DefineSerializationData(cb);
        }
        #endregion
        #region Interface displayListVisibleObjectBase

        // ----------------------------------------------
        public override void SetMinMax(ref Extents2D minmax)
        {
            // Each child widens the same minmax, so the result is the union of all child extents;
            // an empty list leaves it unchanged.
            foreach (var item in DisplayList.listOfObjects)
            {
                item.SetMinMax(ref minmax);
            }
        }
        // ----------------------------------------------
        public override void Transform(transformationDefinitionBase transform)
        {
            // Transforms are handed to the list as a whole rather than to each child here.
            DisplayList.Transform(transform);
        }
        // ----------------------------------------------
        public override void TransformProject(transformationDefinitionBase transform)
        {
            DisplayList.TransformProject(transform);
        }
        // ----------------------------------------------
        public override void GetPointSnapPoints(PointSnap2D pointSnap)
        {
            foreach (var item in DisplayList.listOfObjects)
            {
                item.GetPointSnapPoints(pointSnap);
            }
        }
        // ----------------------------------------------
        public override void GetSelectionData(SelectionData2D selectionData)
        {
            foreach (var item in DisplayList.listOfObjects)
            {
                item.GetSelectionData(selectionData);
            }
        }
        // ----------------------------------------------
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            // The canvas draws the whole list in one call; this method reports true whatever that
            // call returns.
            bool ret = canvas.DrawDisplayList(DisplayList);
            return true;
        }
        public List<displayListVisibleObjectBase> GetSubEntityList()
        {
            // Returns the live list, not a copy, so changes made by callers affect this entry.
            return DisplayList.listOfObjects;
        }
        #endregion
        // ---------------------------------------------
    }
}
