/*
 * Carries a rotation to apply to text objects in bulk. Setting Rotation stores the value in the
 * inherited rotation field and records that it was set. SetChangedObjectDataTo collects the text
 * objects from a layer entry or takes a single text object, then writes the rotation to each
 * object's TextAngle, but only if the rotation was set.
 */
using System.Collections.Generic;
using System.Linq;

using torvaRel;

namespace torvaRel
{
    public class TextOptionsTransfer : PosFlagOptionsBase, solsaBex.IGlobelDataTransferable
    {
        /// <summary>
        /// Becomes true on the first Rotation assignment, and nothing here sets it back to false.
        /// </summary>
        private bool _isRotationSet = false;

        public TextOptionsTransfer()
        { }

        public double Rotation
        {
            get
            {
                return this.rotation;
            }
            set
            {
                this.rotation = value;
                _isRotationSet = true;
            }
        }

        public bool IsRotationSet
        {
            get
            {
                return _isRotationSet;
            }
        }

        public void SetChangedObjectDataTo(solsaBex.IGlobalChangeable changeableObject)
        {
            List<BralaVel.CAD_Text> selObjList = new List<BralaVel.CAD_Text>();

            // For a layer entry, OfType keeps only the CAD_Text objects in its list. Any other
            // kind of changeable object leaves the list empty, so nothing changes.
            if (changeableObject is caltaBex.projectCadLayerEntry)
            {
                selObjList = (changeableObject as caltaBex.projectCadLayerEntry).CadLayer.CADObjectList.OfType<BralaVel.CAD_Text>().ToList();
            }
            else if (changeableObject is BralaVel.CAD_Text)
            {
                selObjList.Add(changeableObject as BralaVel.CAD_Text);
            }

            foreach (BralaVel.CAD_Text curObj in selObjList)
            {
                // If the rotation was never set, each text keeps its current angle.
                if (this._isRotationSet)
                {
                    curObj.TextAngle = this.rotation;
                }
            }
        }
    }
}
