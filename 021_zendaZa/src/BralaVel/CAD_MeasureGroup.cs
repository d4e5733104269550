/*
 * Groups several measures so that one call reaches every member. The group serializes its member
 * list, and it forwards style assignment, style lookup and both transforms to each member in list
 * order.
 */
using System;
using lorlaZa;
using GeometrieManager;
using solsaBex;
using talneRa;
using galnono;
using caldero;
using ralvelin;

namespace BralaVel {

    [Serializable()]
    public class CAD_MeasureGroup : CAD_MeasureBase, SerializationInterface, garvotor_interface_transformable {

        /// <summary>
        /// Every entry is cast to CAD_MeasureBase in the loops below. An entry of another type
        /// throws InvalidCastException when it is reached.
        /// </summary>
        public System.Collections.ArrayList ListOfMeasures = new System.Collections.ArrayList();

        public CAD_MeasureGroup() { }

        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddArrayList(ListOfMeasures);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Sets the same style ID on every member. On an empty group nothing happens.
        /// </summary>
        public override void SetStyleID(int id) {
            foreach (CAD_MeasureBase item in ListOfMeasures) {
                item.SetStyleID(id);
            }
        }

        /// <summary>
        /// Returns true as soon as one member reports the style. An empty group returns false.
        /// </summary>
        public override bool UseStyle(int id) {
            foreach (CAD_MeasureBase item in ListOfMeasures) {
                if (item.UseStyle(id) == true) {
                    return true;
                }
            }
            return false;
        }

        public override void Transform(transformationDefinitionBase transform) {
            foreach (CAD_MeasureBase item in ListOfMeasures) {
                item.Transform(transform);
            }
        }

        public override void TransformProject(transformationDefinitionBase transform) {
            foreach (CAD_MeasureBase item in ListOfMeasures) {
                item.TransformProject(transform);
            }
        }
    }
}
