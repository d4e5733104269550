using System;

using lorlaZa;
using GeometrieManager;


namespace evneVio {
    public class HB_Floor_PassPointEditObject : HB_interface_editGrip, garvotor_interface_grip, dalbetia.dalbetia_interface {
        //Floor
        private HB_Geschoss internalFloor;

        public HB_Floor_PassPointEditObject(HB_Geschoss floor) {
            internalFloor = floor;
        }

        public HB_Geschoss _InternalFloor {
            get {
                return this.internalFloor;
            }
            set {
                this.internalFloor = value;
            }
        }

        #region Grip

        /// <summary>
        /// Grip Function
        /// </summary>
        /// <param name="grip"></param>
        public void GripFunction(graphicInteractiveGripTool.GripDataObject grip) {
            // Grip index 0 is the pass point and index 1 is the direction point; the move branch
            // relies on these indices.
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData) {
                GeoPoint basePoint = new GeoPoint(internalFloor._PassPoint.X, internalFloor._PassPoint.Y);
                grip.AddGripPoint(basePoint, 0, HB_Options._PassPointSize);
                if (internalFloor._DirectionPoint != null) {
                    GeoPoint rotatePoint = new GeoPoint(internalFloor._DirectionPoint.X, internalFloor._DirectionPoint.Y);
                    grip.AddGripPointRotationAngle(basePoint, rotatePoint, 1, HB_Options._PassPointSize, HB_Options._PassPointLineSize);
                } else {         // oder wenn zuvor Drehwinkel=null => dann neuen Wert generieren 
                    // Without a direction point, a rotation grip is offered at angle 0 and
                    // distance 5.0 from the pass point.
                    grip.AddGripPointRotationAngle(basePoint, 0, 5.0, 1, HB_Options._PassPointSize, HB_Options._PassPointLineSize);
                }
            } else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip) {
                foreach (graphicInteractiveGripTool.GripPoint item in grip.ChangedGrippoints) {
                    if (item.index == 0) {
                    //setzt Durchstosspunkt auf neue Positions

                        double dist = 5.0;
                        // Distance and direction must be read before the pass point moves, so the
                        // direction point can be rebuilt at the same offset afterwards.
                        double pAngle = 0.0;
                        GeoPoint newDP = new GeoPoint();

                        if (internalFloor._DirectionPoint != null) {        //wenn für den Durchstoss eine Drehpunkt definiert ist, aber der Drehunterpunkt von im gleichzeitig verändert wird              
                            dist = GeoTool.Get().PointDistance(internalFloor._PassPoint, internalFloor._DirectionPoint);// dann wir die Drehrichtung ermittelt
                            pAngle = GeoTool.Get().PointDirection(internalFloor._PassPoint, internalFloor._DirectionPoint);
                        }

                        // Only X and Y of the grip are used for distance and direction, but Z is
                        // taken over as well.
                        internalFloor._PassPoint = new GeoPoint3D(item.X, item.Y, item.Z);

                        if (internalFloor._DirectionPoint != null) {
                            Boolean res = GeoTool.Get().CalculatePointVector(internalFloor._PassPoint, dist, pAngle, ref newDP);      // neuer DP wird so weit von den DP weggelegt, dass er immer im den gleichen umgangswinkel hat
                            internalFloor._DirectionPoint = new GeoPoint3D(newDP.X, newDP.Y, newDP.Z);
                        }

                    } else if (item.index == 1) {
                        // Direction is measured from the pass point as it stands after any index 0
                        // move in the same change list.
                        double pAngle = GeoTool.Get().PointDirection(internalFloor._PassPoint, item);// es wird der umgangswinkel für 
                        // An angle of exactly 0 clears the direction point, meaning no rotation;
                        // any other angle stores the grip as the new direction point.
                        if (pAngle == 0.0) {                                                         //       normale drehung = 0° oder  "richtig-drehung" = 360° ermittelt 
                            internalFloor._DirectionPoint = null;                                   //wenn nicht gedreht wurde, wird der DREPUNKT auf null gesetzt (keine drehung) 
                        } else {
                            internalFloor._DirectionPoint = new GeoPoint3D(item.X, item.Y, item.Z);
                        }
                    }
                }//foreach
            }
            return;
        }//void GripFunction(grip)

        #endregion Grip

        #region PostOptimize
        public void PerformLastCalculation() {
            this.RefreshData();
        }//void PerformLastCalculation();
        #endregion PostOptimize

        public void CallOnNotification(dalbetia.NotificationBaseClass data) {
            this.RefreshData();
        }

        /// <summary>
        /// The EG level triggers a full recalculation of all levels; any other level recalculates
        /// only itself.
        /// </summary>
        public void RefreshData() {
            if (this.internalFloor._MyEbene == HB_Geschoss.Ebene.EG) {

                bool ok = Fachkonzept._Instance.calculateAll();

            } else {
                bool ok = this.internalFloor.CalculateMe(false);
            }
        }

    }//class FloorPassPointEditObject
}//namespace
