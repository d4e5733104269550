/*
 * Pushes position flag settings onto the text objects that hang directly under one node, and holds
 * those settings in a serializable options object. Each CommonDataTextTool method walks only the
 * immediate SubObjectList of the given node. It acts on children whose InternalObject is a
 * CommonDataInfoTextSimple and skips every other child. It returns true when at least one text
 * child was changed, so a null node or a node without text children yields false.
 * PosFlagOptionsBase keeps line visibility, color and rotation, and SetPosFlagOptions reads only
 * its color.
 */
using caldero;

using System.Collections.Generic;
using System.Drawing;


namespace torvaRel
{
    public static class CommonDataTextTool
    {
        #region Position Flag

        public static bool SetPosFlagVisibility(CommonDataObjectNode mainObjectNode, bool isVisible)
        {
            bool hasChanged = false;
            if (mainObjectNode != null)
            {
                foreach (CommonDataObjectNode subNode in mainObjectNode.SubObjectList)
                {
                    switch (subNode.InternalObject)
                    {
                        case CommonDataInfoTextSimple textSimple:
                            // Both the text's CompleteVisible and the node's own IsVisible are
                            // set, so the text object and its tree node end up with the same
                            // visibility.
                            textSimple.CompleteVisible = isVisible;
                            subNode.IsVisible = isVisible;
                            hasChanged = true;
                            break;
                        default: break;
                    }
                }
            }
            return hasChanged;
        }

        public static bool SetPosFlagRotation(CommonDataObjectNode mainObjectNode, double rotation)
        {
            bool hasChanged = false;
            if (mainObjectNode != null)
            {
                foreach (CommonDataObjectNode subNode in mainObjectNode.SubObjectList)
                {
                    switch (subNode.InternalObject)
                    {
                        case CommonDataInfoTextSimple textSimple:
                            textSimple.Rotation = rotation;
                            // Setting a rotation also resets both line end offsets to zero, so any
                            // offset from before the rotation change is discarded.
                            textSimple.TextLineEndOffsetX = 0;
                            textSimple.TextLineEndOffsetY = 0;
                            hasChanged = true;
                            break;
                        default: break;
                    }
                }
            }
            return hasChanged;
        }

        public static bool SetPosFlagLineVisibility(CommonDataObjectNode mainObjectNode, bool isVisible)
        {
            bool hasChanged = false;
            if (mainObjectNode != null)
            {
                foreach (CommonDataObjectNode subNode in mainObjectNode.SubObjectList)
                {
                    switch (subNode.InternalObject)
                    {
                        case CommonDataInfoTextSimple textSimple:
                            // Only the text line flag changes here; the text's own visibility
                            // flags are not touched.
                            textSimple.UseTextLine = isVisible;
                            hasChanged = true;
                            break;
                        default: break;
                    }
                }
            }

            return hasChanged;
        }

        public static bool SetPosFlagOptions(CommonDataObjectNode mainObjectNode, PosFlagOptionsGM flagOption)
        {
            bool hasChanged = false;
            if (mainObjectNode != null)
            {
                // A null options object leaves every child untouched and returns false, even when
                // text children exist.
                if (flagOption != null)
                {
                    foreach (CommonDataObjectNode subNode in mainObjectNode.SubObjectList)
                    {
                        switch (subNode.InternalObject)
                        {
                            case CommonDataInfoTextSimple textSimple:
                                textSimple.TextColor = flagOption.PosFlagColor;
                                hasChanged = true;
                                break;
                            default: break;
                        }
                    }
                }
            }

            return hasChanged;
        }

        #endregion Position Flag
    }



    public class PosFlagOptionsBase : SerializationInterface, solsaBex.IGlobalChangeable
    {


        /// <summary>
        /// Defaults until set or read from a stream: rotation 0, line visible, black color.
        /// </summary>
        protected double rotation;
        protected bool posFlagLineVisible = true;
        protected Color posFlagColor = Color.Black;

        public PosFlagOptionsBase()
        {
        }

        bool PosFlagLineVisible
        {
            get
            {
                return this.posFlagLineVisible;
            }
            set
            {
                this.posFlagLineVisible = value;
            }
        }

        public Color PosFlagColor
        {
            get
            {
                return this.posFlagColor;
            }
            set
            {
                this.posFlagColor = value;
            }
        }

        double PosFlagRotation
        {
            get
            {
                return this.rotation;
            }
            set
            {
                this.rotation = value;
            }
        }


        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The three fields are written or read only for version 1, in the fixed order bool,
            // color, double; a subclass overriding this must keep that order for existing data to
            // load.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddBool(ref this.posFlagLineVisible);
                cb.AddColor(ref this.posFlagColor);
                cb.AddDouble(ref this.rotation);
            }
        }
        #region "change window"

        public void SetChangedObjectData(List<solsaBex.IGlobelDataTransferable> transferTools)
        {
            // An empty list returns at once; otherwise each transfer tool writes its changed data
            // into this object in list order.
            if (transferTools.Count == 0)
                return;
            transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
        }

        public List<solsaBex.IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            // A fresh empty list on every call, whatever allowText is, so these options report no
            // global sub-objects.
            return new List<solsaBex.IGlobalChangeable>();
        }

        #endregion
    }
}
