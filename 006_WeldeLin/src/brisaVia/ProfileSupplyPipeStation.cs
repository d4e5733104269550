/*
 * Holds one profile station of a supply pipe, adding a soil elevation and a culvert flag to the
 * base station value and height. It serialises these two fields ahead of the base data and copies
 * them in CreateCopy. Non-flag stations draw as a vertical line between the height and the soil
 * elevation, with a point at the soil; flag stations draw nothing. Relative height is measured
 * from the soil elevation, and the IF_ methods read and write the fields directly.
 */
using valtenia.VectorGeometry;
using System.CodeDom;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GeometrieManager;
using torvaRel;
using solvino;
using lorlaZa;
using caldero;
using ObreDex;
using solsaBex;

namespace brisaVia {
    public class ProfileSupplyPipeStation : CommonDataProfileLineStation, isl_interface_ProfileSupplyPipeStation {
        /// <summary>
        /// Ground level at this station. It is the reference for the relative height and one end of
        /// the drawn station line.
        /// </summary>
        protected double soilElevation;
        /// <summary>
        /// The parent pairs consecutive flagged stations into culvert bounds, and flagged stations
        /// are not drawn.
        /// </summary>
        protected bool isCulvert;

        public ProfileSupplyPipeStation() {

        }
        public ProfileSupplyPipeStation(CommonDataProfileLine parentLine, double stationValue) : base(parentLine, stationValue) {
        }

        #region properties
        public double SoilElevation {
            get { return soilElevation; }
            set { soilElevation = value; }
        }
        public bool IsCulvert {
            get { return isCulvert; }
            set { isCulvert = value; }
        }
        // Values of the station row in the longitudinal section grid (012 easyVL), named as
        // the grid's columns: the local lower and upper height limit the user enters, the
        // vertical tolerance and the grid's hidden columns. They are kept with the station while
        // it is edited and are not serialised.
        public double minLocal { get; set; }
        public double maxCommon { get; set; }
        public double minCommon { get; set; }
        public double toleranceVertical { get; set; }
        public double toleranceValue { get; set; }
        public double verticalDistance { get; set; }
        public double deltaH { get; set; }
        #endregion


        /// <summary>
        /// Writes version 1, then soil elevation and culvert flag, then the base data. Changing
        /// this order breaks data written in it.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddDouble(ref soilElevation);
            cb.AddBool(ref isCulvert);
            base.DefineSerializationData(cb);
        }


        public override bool drawObject(localDisplayList GL) {
            return drawMe(GL, false);
        }

        //Provisorium um den Punkt zeichnen bei Mouseover
        public bool drawMe(localDisplayList GL, bool isTemp) {
            // A culvert flag station returns false and draws nothing.
            if (isCulvert == false) {
                displayObjectGroup stationGroup = GL.StartGroup(this);
                GL.AddLineWidth(0.01);
                if (isTemp) {
                    GL.AddColorDef(Color.Red, Color.Red);
                } else {
                    GL.AddColorDef(Color.Black, Color.Black);
                }
                // An end station whose neighbour is a culvert flag is drawn from the neighbour's
                // height. This matches the pipe line, which ProfileSupplyPipe.drawObject starts or
                // ends at that flag.
                double trueHeight = _height;
                if (_parentLine != null) {
                    if (_parentLine.StationList.Count > 1) {
                        if (_parentLine.StationList[0] == this) {
                            if (((ProfileSupplyPipeStation)_parentLine.StationList[1]).isCulvert) {
                                trueHeight = _parentLine.StationList[1].Height;
                            }
                        } else if (_parentLine.StationList[_parentLine.StationList.Count - 1] == this) {
                            if (((ProfileSupplyPipeStation)_parentLine.StationList[_parentLine.StationList.Count - 2]).isCulvert) {
                                trueHeight = _parentLine.StationList[_parentLine.StationList.Count - 2].Height;
                            }
                        }
                    }
                }

                // Vertical line between height and soil elevation at this station, with a point at
                // the soil.
                displayObjectLine3D lineSegment = GL.AddLine2D(_stationValue, trueHeight, _stationValue, soilElevation);
                GL.AddPoint3D(_stationValue, soilElevation, 0, 0.2);

                GL.StopGroup();
                return true;
            }
            return false;
        }

        public override CommonDataBaseStation CreateCopy() {
            return CreateCopy(null);
        }

        public override CommonDataBaseStation CreateCopy(CommonDataNamedLine parentLine) {
            // The cast relies on the base copy being a ProfileSupplyPipeStation; the two own
            // fields are then copied.
            ProfileSupplyPipeStation newSupplyPipeStation = (ProfileSupplyPipeStation)base.CreateCopy(parentLine);
            newSupplyPipeStation.soilElevation = soilElevation;
            newSupplyPipeStation.isCulvert = isCulvert;
            return newSupplyPipeStation;
        }

        public override CommonDataBaseStation CallCreateStation() {
            return new ProfileSupplyPipeStation();
        }

        public virtual CommonDataProfileLineStation CallCreateStation(CommonDataProfileLine parentLine, double stationValue) {
            return new ProfileSupplyPipeStation(parentLine, stationValue);
        }

        /// <summary>
        /// Height above soil: height 101.5 over soil 100 gives 1.5, and SetRelativeHeight(1.5)
        /// restores 101.5. Changing the soil elevation alone shifts the relative height.
        /// </summary>
        public override double GetRelativeHeight() {
            return _height - soilElevation;
        }

        public override void SetRelativeHeight(double relativHeight) {
            _height = soilElevation + relativHeight;
        }



        #region Schnittstelle

        public double IF_GetStation() {
      return _stationValue;
    }
    public double IF_GetHeight() {
      return _height;
    }
    public double IF_GetSoilElevation() {
      return soilElevation;
    }
    public bool IF_GetCulvertFlag() {
      return isCulvert;
    }

    /// <summary>
    /// The setters write the fields directly, with no redraw or parent update.
    /// </summary>
    public void IF_SetStation(double value) {
      _stationValue = value;
    }
    public void IF_SetHeight(double value) {
      _height = value;
    }
    public void IF_SetRadius(double value) {
      _radius = value;
    }
    public void IF_SetSoilElevation(double value) {
      soilElevation = value;
    }
    public void IF_SetCulvertFlag(bool value) {
      isCulvert = value;
    }
    #endregion
  }
}
