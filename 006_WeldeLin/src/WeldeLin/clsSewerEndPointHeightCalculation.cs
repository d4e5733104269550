/*
 * Computes the heights of a pipe axis end point from a picked point and one input value, then
 * hands them to the axis. One shared instance keeps all inputs and results. Callers set
 * heightMode, LType, MType, the input properties, pickedPoint and pipeAxis3D, then call
 * calculateHeights, which sets Station, Sohlhoehe, Gelaendehoehe and Tiefe. addOrUpdateEndPoint
 * writes those results to the axis, and testEndPoint compares the axis's last point with
 * Sohlhoehe. Values the caller does not reset carry over to the next point, and some branches read
 * them.
 */
using System;
using GeometrieManager;
using System.Windows.Forms;


namespace WeldeLin
{
    internal class clsSewerEndPointHeightCalculation
    {       
        
        #region private Felder

        private levelType lType;
        private manualCalcType mType = manualCalcType.depth;
        private double _sohlhoehe;
        /// <summary>
        /// -999 marks Gelaendehoehe as unset: calculateHeights treats any value below -990 as unset
        /// and replaces it with the axis's ConnectorPointSoilHeight.
        /// </summary>
        private double _gelaendehoehe = -999;
        /// <summary>
        /// Subtracted from the picked Z when LType is top, to get Sohlhoehe.
        /// </summary>
        public double _abstSohleScheitel;
        private double _tiefe = 0.8;
        public Berechnungstyp berechnungstyp;

        #endregion

        #region public Felder

        public heightMode heightMode = heightMode.depth;
        private double _gefaelle;

        public pickPoint pickedPoint;
        public garvotorConnectorAxis pipeAxis3D;

        #endregion

        #region private

        private clsSewerEndPointHeightCalculation() { }
        private static clsSewerEndPointHeightCalculation _instance;

        /// <summary>
        /// Created on first access. Because the constructor is private, this is the only instance,
        /// so the methods below can use this and _Instance interchangeably.
        /// </summary>
        public static clsSewerEndPointHeightCalculation _Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new clsSewerEndPointHeightCalculation();
                return _instance;
            }
        }

        public levelType LType
        {
            get { return lType; }
            set { lType = value; }
        }

        public manualCalcType MType
        {
            get { return mType; }
            set { mType = value; }
        }

        public double Sohlhoehe
        {
            get { return _sohlhoehe; }
            set { _sohlhoehe = value; }
        }

        public double Gelaendehoehe
        {
            get { return _gelaendehoehe; }
            set { _gelaendehoehe = value; }
        }

        public double Tiefe
        {
            get { return _tiefe; }
            set { _tiefe = value; }
        }

        public double Gefaelle
        {
            get { return _gefaelle; }
            set { _gefaelle = value; }
        }

        /// <summary>
        /// Returns the one input value the current heightMode uses. For interpol or any other mode,
        /// it shows a message and returns 0.
        /// </summary>
        public double getDepthValue()
        {
            if (this.heightMode == heightMode.depth)
            {
                return Tiefe;
            }
            if (this.heightMode == heightMode.slope)
            {
                return Gefaelle;
            }
            if (this.heightMode == heightMode.height)
            {
                return Sohlhoehe;
            }
            garvotorMessageBox.ShowMessage("heightMode " + this.heightMode + " wird noch nicht unterstützt!");
            return 0;
        }

        /// <summary>
        /// Property für Station
        /// </summary>
        double _station;
        public double Station
        {
            get { return _station; }
            set { _station = value; }
        }
        #endregion

        public void calculateHeights()
        {

            double inputVal = getDepthValue();
            // Station is set first and in every mode, so pickedPoint and pipeAxis3D must be set
            // before the call. In height or interpol mode, Station is the only value that changes.
            this.Station = this.pipeAxis3D.getNewStation(pickedPoint);
            #region 1. berechnungstyp.NeigungGrad; heightMode.depth

            if (this.heightMode == heightMode.slope)
            {
                // In slope mode, the axis gives Sohlhoehe for this Station and slope;
                // Gelaendehoehe is filled from the axis only while it is still unset.
                this._sohlhoehe = this.pipeAxis3D.calcElevationBySlope(this.Station, inputVal);
                if (this._gelaendehoehe < -990)
                {
                    this._gelaendehoehe = this.pipeAxis3D.ConnectorPointSoilHeight;
                }
            }


            #endregion

            #region 2. berechnungstyp.Tiefe; heightMode.depth;
            else if ((this.heightMode == heightMode.depth))
            {
                // A picked Z of 0 counts as no height, and the else branch below then derives the
                // heights from the stored values instead.
                if (pickedPoint.Z != 0)
                {
                    //Sohlhoehe
                    if (this.lType == levelType.bottom)
                    {
                        this._sohlhoehe = pickedPoint.Z;
                        if (this.mType == manualCalcType.topFromBottom)
                            this._gelaendehoehe = System.Math.Round((this._sohlhoehe + inputVal), 3);
                    }

                    // Scheitelhoehe
                    else if (this.lType == levelType.top)
                    {
                        // Example: a Z of 105.40 and _abstSohleScheitel of 0.30 give Sohlhoehe
                        // 105.10; with topFromBottom and an input of 1.50, Gelaendehoehe becomes
                        // 106.60.
                        this._sohlhoehe = pickedPoint.Z - this._abstSohleScheitel;
                        if (this.mType == manualCalcType.topFromBottom)
                            this._gelaendehoehe = System.Math.Round((this._sohlhoehe + inputVal), 3);
                    }

                    // Dedhohe bzw. SOhlhöhe
                    else
                    {
                        // For any other LType, the picked Z is taken as Gelaendehoehe. Only the
                        // depth MType then derives Sohlhoehe from it; other MTypes keep the
                        // previous Sohlhoehe.
                        if (pickedPoint.Z != 0)
                            this._gelaendehoehe = pickedPoint.Z;
                        else
                            this._gelaendehoehe = this.pipeAxis3D.ConnectorPointSoilHeight;

                        if(this.mType == manualCalcType.depth)
                        this._sohlhoehe = this._gelaendehoehe - inputVal;
                    }

                    if (this._gelaendehoehe < -990)
                    {
                        this._gelaendehoehe = this.pipeAxis3D.ConnectorPointSoilHeight;
                    }

                    // In this branch Tiefe is recomputed from the final heights, for example
                    // 106.60 - 105.10 = 1.50.
                    this._tiefe = System.Math.Round((this._gelaendehoehe - this._sohlhoehe), 3);

                }
                else
                {
                    // keine Höhe
                    if (this.mType == manualCalcType.depth)
                    {
                        if (this._gelaendehoehe < -990)
                        {
                            this._gelaendehoehe = this.pipeAxis3D.ConnectorPointSoilHeight;
                        }
                        this._tiefe = inputVal;
                        // Example: Gelaendehoehe 110.00 and an input of 1.80 give Tiefe 1.80 and
                        // Sohlhoehe 108.20.
                        this._sohlhoehe = System.Math.Round((this._gelaendehoehe - this._tiefe), 3);
                    }
                    // keine Höhe, keine Tiefe, nur ein Wert
                    else if(this.mType == manualCalcType.topFromBottom)
                    {
                        this._tiefe = inputVal;
                        // Builds upward from the Sohlhoehe already stored in the instance.
                        this._gelaendehoehe = System.Math.Round((this._sohlhoehe + this._tiefe), 3);
                    }
                    else
                    {
                        // Any other MType keeps both heights and only refreshes Tiefe from them.
                        this._tiefe = System.Math.Round((this._gelaendehoehe - this._sohlhoehe), 3);
                    }
                }
            }
            #endregion

        }


        /// <summary>
        /// Hinzufuegen oder update des Endpunkts der Achse 
        /// </summary>
        public bool addOrUpdateEndPoint()
        {

            // Modes not listed keep the elevation default. The mapping reads heightMode and
            // Gefaelle from the shared instance, which is this same object.
            vertexType vt = vertexType.elevation;
            switch (_Instance.heightMode)
            {
                case heightMode.slope:
                    vt = vertexType.slope;
                    break;
                case heightMode.height:
                    vt = vertexType.elevation;
                    break;
                case heightMode.depth:
                    vt = vertexType.depth;
                    break;
                case heightMode.interpol:
                    vt = vertexType.interpol;
                    break;
            }
            return pipeAxis3D.addOrUpdateEndPoint(pickedPoint, Gelaendehoehe, Sohlhoehe, Station, vt, _Instance.Gefaelle);
        }
        public bool hasAnyPoint()
        {
            return pipeAxis3D.hasAnyPoint();
        }
        public bool testEndPoint(out double deltaZ)
        {
            deltaZ = 0;
            // With no last point, deltaZ stays 0 and the test passes.
            GeoPoint3D BPLastPoint = ((garvotorConnectorAxis)pipeAxis3D).GetLastPoint();
            if (BPLastPoint != null) deltaZ = BPLastPoint.Z - _sohlhoehe;
            // Returns false when Sohlhoehe lies above the last point: a last Z of 102.30 and
            // Sohlhoehe 102.50 give deltaZ -0.20.
            if (deltaZ < 0) return false;
            return true;
        }
        public enum Berechnungstyp
        {
            Eingabe = 0,

            Gefälle = 1
        }
    }

}
