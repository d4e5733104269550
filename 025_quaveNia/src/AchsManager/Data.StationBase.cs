/*
 * Keeps per-station display state: a text placement point, current and previous R and A strings,
 * and an axis direction.
 */
using GeometrieManager;

namespace AchsManager
{
    public sealed partial class Data
    {
        public partial class StationBase
        {
            /// <summary>
            /// Direction stays notApplicable until something sets it.
            /// </summary>
            protected solsaBex.IStation.AxisDirections _direction = solsaBex.IStation.AxisDirections.notApplicable;
            private GeoPoint textDistancePoint;

            /// <summary>
            /// These strings start empty, not null.
            /// </summary>
            private string rCurrent = "";
            private string rPrevious = "";

            private string aCurrent = "";
            private string aPrevious = "";

            private bool directionChanged = false;

            private double actualAngleValue = 0;

            private bool drawLabel = true;

            public StationBase()
            {
            }

            /// <summary>
            /// Browsable(false) hides each of these properties from a property grid.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public GeoPoint TextDistancePoint
            {
                get { return textDistancePoint; }
                set { textDistancePoint = value; }
            }

            [System.ComponentModel.Browsable(false)]
            public string RCurrent { get => rCurrent; set => rCurrent = value; }
            [System.ComponentModel.Browsable(false)]
            public string RPrevious { get => rPrevious; set => rPrevious = value; }

            [System.ComponentModel.Browsable(false)]
            public string ACurrent { get => aCurrent; set => aCurrent = value; }
            /// <summary>
            /// APrevious has only a setter, so its value can't be read back through this property.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public string APrevious { set => aPrevious = value; }
            [System.ComponentModel.Browsable(false)]
            public solsaBex.IStation.AxisDirections Direction { get => _direction; set => _direction = value; }
        }
    }
}
