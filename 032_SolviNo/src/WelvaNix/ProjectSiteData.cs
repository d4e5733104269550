/*
 * Holds a project's coordinate reference data and persists it through the caldero serialization
 * callback. The data covers the coordinate system, stripe or zone, digit counts before the decimal
 * point, height reference, production panel border, Z range and client. The digit counts and
 * stripe together decide which easting and northing offsets are returned. TrySetCoordSystem does
 * not act on its own instance but on the site data of the Projekt singleton. It either adopts an
 * imported system and stripe, or checks an import against the system and stripe the project
 * already has.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using solvino;
using fennoNor;

namespace WelvaNix
{
    public class ProjectSiteData : caldero.SerializationInterface
    {
        //Eastern, Northern, Elevation / height (rechts, hoch, hoehe)
        [Obsolete]
        private string coordinateSystem = null;
        /// <summary>
        /// -1 means no stripe is set; IsSetCoordinateStripe and HasCoordinateSystem test for values
        /// of 0 or more.
        /// </summary>
        private int coordinateStripe = -1;
        private Organization client = null;
        private DateTime startOfConstruction = DateTime.MinValue;

        private coordSystem coordinateSystemEnum = coordSystem.NotAssigned;
        /// <summary>
        /// Number of digits before the decimal point in eastings. After a read, 0 is replaced by a
        /// default that depends on the coordinate system.
        /// </summary>
        private long predecimalEast = 0;
        private long predecimalNorth = 0;


        private string heightReferenceSystem;
        private GeometrieManager.GeoObjectPolyline productionPanelBorder = null;


        private double maxZ;
        private double minZ;

        public ProjectSiteData()
        {
        }

        public string EPSG { get; set; } = "";

        /// <summary>
        /// Serves both reading and writing. Each version branch passes its fields to the callback
        /// in the order of that stored layout, so adding, removing or reordering a call in one
        /// branch misreads existing data of that version.
        /// </summary>
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            double oldOffsetE = 0;
            double oldOffsetN = 0;
            double oldOffsetH = 0;

            // After this call, cb.SerializationVersion selects the branch below. A version other
            // than 1 to 6 matches no branch and transfers no fields.
            cb.HandleVersion(6);

            if (cb.SerializationVersion == 6)
            {
                this.EPSG = cb.AddString(this.EPSG);
                cb.AddLong(ref this.predecimalEast);
                cb.AddLong(ref this.predecimalNorth);
                startOfConstruction = cb.AddDateTime(startOfConstruction);
                coordinateSystemEnum = (coordSystem)cb.AddEnum((int)coordinateSystemEnum);
                cb.AddString(ref heightReferenceSystem);
                cb.AddInt(ref coordinateStripe);
                productionPanelBorder = (GeometrieManager.GeoObjectPolyline)cb.AddObject(productionPanelBorder);
                cb.AddDouble(ref maxZ);
                cb.AddDouble(ref minZ);
 
                this.client = cb.AddObjectNullable(this.client);

            }
            else if (cb.SerializationVersion == 5)
            {
                this.EPSG = cb.AddString(this.EPSG);
                // Versions 4 and 5 store three offset doubles that are no longer used; they are
                // read into these locals and discarded only to keep the stream position.
                cb.AddDouble(ref oldOffsetE);
                cb.AddDouble(ref oldOffsetN);
                cb.AddDouble(ref oldOffsetH);
                cb.AddLong(ref this.predecimalEast);
                cb.AddLong(ref this.predecimalNorth);
                startOfConstruction = cb.AddDateTime(startOfConstruction);
                coordinateSystemEnum = (coordSystem)cb.AddEnum((int)coordinateSystemEnum);
                cb.AddString(ref heightReferenceSystem);
                cb.AddInt(ref coordinateStripe);
                productionPanelBorder = (GeometrieManager.GeoObjectPolyline)cb.AddObject(productionPanelBorder);
                cb.AddDouble(ref maxZ);
                cb.AddDouble(ref minZ);
            }
            else if (cb.SerializationVersion == 4)
            {
                // Versions 3 and below hold no digit counts, so predecimalEast and predecimalNorth
                // stay 0 and are filled by the defaults after the branches.
                cb.AddDouble(ref oldOffsetE);
                cb.AddDouble(ref oldOffsetN);
                cb.AddDouble(ref oldOffsetH);
                cb.AddLong(ref this.predecimalEast);
                cb.AddLong(ref this.predecimalNorth);
                startOfConstruction = cb.AddDateTime(startOfConstruction);
                coordinateSystemEnum = (coordSystem)cb.AddEnum((int)coordinateSystemEnum);
                cb.AddString(ref heightReferenceSystem);
                cb.AddInt(ref coordinateStripe);
                productionPanelBorder = (GeometrieManager.GeoObjectPolyline)cb.AddObject(productionPanelBorder);
                cb.AddDouble(ref maxZ);
                cb.AddDouble(ref minZ);
            }
            else if (cb.SerializationVersion == 3)
            {
                startOfConstruction = cb.AddDateTime(startOfConstruction);
                coordinateSystemEnum = (coordSystem)cb.AddEnum((int)coordinateSystemEnum);
                cb.AddString(ref heightReferenceSystem);
                cb.AddInt(ref coordinateStripe);
                productionPanelBorder = (GeometrieManager.GeoObjectPolyline)cb.AddObject(productionPanelBorder);
                cb.AddDouble(ref maxZ);
                cb.AddDouble(ref minZ);


            }
            else if (cb.SerializationVersion == 2)
            {
                coordinateSystemEnum = (coordSystem)cb.AddEnum((int)coordinateSystemEnum);
                cb.AddString(ref heightReferenceSystem);
                cb.AddInt(ref coordinateStripe);
                productionPanelBorder = (GeometrieManager.GeoObjectPolyline)cb.AddObject(productionPanelBorder);
                cb.AddDouble(ref maxZ);
                cb.AddDouble(ref minZ);
            }
            else if (cb.SerializationVersion == 1)
            {
                // Version 1 stores the system as a string in the obsolete field, so
                // coordinateSystemEnum keeps NotAssigned unless set elsewhere.
                cb.AddString(ref coordinateSystem);
                cb.AddString(ref heightReferenceSystem);
                cb.AddInt(ref coordinateStripe);
                productionPanelBorder = (GeometrieManager.GeoObjectPolyline)cb.AddObject(productionPanelBorder);
                cb.AddDouble(ref maxZ);
                cb.AddDouble(ref minZ);
            }

            // The corrections below run only when loading, so written data keeps whatever values
            // are in memory.
            if (cb.IsReadMode())
            {
                // due to wrong coordinate calculations (in metric system) in early versions (2206XX) of version 9.0 beta, we have to fix the wrong 7-digit values back to 6-digits
                if (predecimalEast > 8)
                {
                    // get decimals east
                    predecimalEast = predecimalEast.ToString().Count(c => c == '0');
                    // Example: a stored east value of 1000000 has six '0' characters and becomes
                    // 6. A value like 9 has none and becomes 0, which then falls into the default
                    // block below. A zero north value is set to 7.
                    if (predecimalNorth == 0)
                    {
                        predecimalNorth = 7;
                    }
                    else
                    {
                        predecimalNorth = predecimalNorth.ToString().Count(c => c == '0');
                    }
                }


                // Gauss-Krüger gets 7 and UTM gets 8. Any other system leaves east at 0, while
                // north is always set to 7 here.
                if (predecimalEast == 0)
                {
                    // set default values, that were always used. If changed in newer versions only new values can get read 
                    if (coordinateSystemEnum == coordSystem.Gauss_Kruger_System)
                    {
                        predecimalEast = 7;
                    }
                    else if (coordinateSystemEnum == coordSystem.UTM_System)
                    {
                        predecimalEast = 8;
                    }
                    predecimalNorth = 7;
                }
            }

        }

        #region properties
        public string _HeightReferenceSystem
        {
            get
            {
                return this.heightReferenceSystem;
            }
            set
            {
                this.heightReferenceSystem = value;
            }
        }

        public int _CoordinateStripe
        {
            get
            {
                return this.coordinateStripe;
            }
            set
            {
                this.coordinateStripe = value;
            }
        }

        public double _MaxZ
        {
            get
            {
                return this.maxZ;
            }
            set
            {
                this.maxZ = value;
            }
        }

        public double _MinZ
        {
            get
            {
                return this.minZ;
            }
            set
            {
                this.minZ = value;
            }
        }

        public coordSystem _CoordinateSystemEnum
        {
            get
            {
                return this.coordinateSystemEnum;
            }
            set
            {
                this.coordinateSystemEnum = value;
            }
        }

        public string _CoordinateSystemDescription
        {
            get
            {
                return EnumTools.GetDescriptionFromEnumVal(coordinateSystemEnum);
            }
        }

        public DateTime StartOfConstruction
        {
            get
            {
                return startOfConstruction;
            }

            set
            {
                startOfConstruction = value;
            }
        }

        public string FullDescr
        {
            get
            {
                return this._CoordinateSystemDescription + " / " + coordinateStripe.ToString();
            }
        }

        public Organization Client { get => client; set => client = value; }
        #endregion

        public double GetOffsetEast(out int stripe)
        {
            stripe = this.coordinateStripe;
            // Example: stripe 3 returns 3000000. The unset stripe -1 returns -1000000.
            return this.coordinateStripe*1000000;
        }

        /// <summary>
        /// Returns true with an empty message when the project has no system and the import gives
        /// none or gives Int32.MinValue as stripe. In that case nothing is changed.
        /// </summary>
        public bool TrySetCoordSystem(coordSystem coordSystemImport, int stripeNumber, string importDescription, out string mssg)
        {
            mssg = "";

            if (!Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.HasCoordinateSystem())
            {
                if ((coordSystemImport != coordSystem.NotAssigned) && (stripeNumber != Int32.MinValue))
                {
                    Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.setCoordinateSystemAndStripe(coordSystemImport, stripeNumber);
                    // The system and stripe are already stored on the project before this call, so
                    // they stay set even when it returns false.
                    if (!Projekt.CreateNewProject(Projekt._Instance))
                    {
                        mssg = "Project directory not set";
                        return false;
                    }
                    mssg = "Coordinate system set to " + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.FullDescr;
                }
            }
            // project has same system -> minor mismatches can be accepted
            else
            {
                // The systems must match exactly. A differing system rejects the import before the
                // stripe is looked at.
                if(Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum != coordSystemImport)
                {
                    mssg = "Project coordinate system " + importDescription + " does not match with file coordinate system in system "
                                                                            + coordSystemImport.ToString() + Environment.NewLine + "Existing project: "
                                                                           + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum.ToString();
                    return false;
                }

                // A project stripe of 0 counts as open and takes the imported stripe. Any other
                // value, including -1, must equal the import's stripe.
                if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe != 0)
                {
                    if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe != stripeNumber)
                    {
                        mssg = "Project coordinate stripe " + importDescription + " does not match with file coordinate stripe " + stripeNumber.ToString() + Environment.NewLine + "Existing project: "
                                                                                + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe.ToString();
                        return false;
                    }
                }
                else
                {
                    Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe = stripeNumber;
                }
               
            }
            return true;
        }

        /// <summary>
        /// Set the coordinatesystem and the coordinatestripe directly. Be sure it's the correct combination.
        /// </summary>
        /// <param name="coordinateSystem">the coordinate system</param>
        /// <param name="stripeNumber">the stripe number</param>
        public void setCoordinateSystemAndStripe(coordSystem coordinateSystem, int stripeNumber)
        {
            coordinateSystemEnum = coordinateSystem;
            coordinateStripe = stripeNumber;
        }

        public string IsybauCoordDescription
        {
            get
            {
                if (coordinateStripe < 1)
                {
                    return "";
                }

                switch (coordinateSystemEnum)
                {
                    case coordSystem.Gauss_Kruger_System:
                        // Stripes 2 to 5 map to codes 31466 to 31469, e.g. stripe 3 gives "EPSG: 31467".
                        return "EPSG: 3146" + (coordinateStripe + 4).ToString();
                    case coordSystem.UTM_System:
                        // Example: UTM stripe 32 gives "EPSG: 32632".
                        return "EPSG: 326" + coordinateStripe.ToString();
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Gets or sets the predecimal east.
        /// </summary>
        /// <value>The predecimal east.</value>
        public long PredecimalEast { get => predecimalEast; set => predecimalEast = value; }
        /// <summary>
        /// Gets or sets the predecimal north.
        /// </summary>
        /// <value>The predecimal north.</value>
        public long PredecimalNorth { get => predecimalNorth; set => predecimalNorth = value; }

        /// <summary>
        /// Gets the offset rechts.
        /// </summary>
        /// <value>The offset rechts.</value>
        public long OffsetRechts
        {
            get
            {
                // The int result of GetEastOffsetByLength is widened to long here.
                return GetEastOffsetByLength(coordinateSystemEnum, coordinateStripe, predecimalEast);
            }
        }

        /// <summary>
        /// Gets the east offset by length.
        /// </summary>
        /// <param name="coordinateSystem">The coordinate system.</param>
        /// <param name="coordStripe">The coord stripe.</param>
        /// <param name="predecimal">The predecimal.</param>
        /// <returns>System.Int32.</returns>
        public int GetEastOffsetByLength(coordSystem coordinateSystem, int coordStripe, long predecimal)
        {
            // Example: UTM with 6 digits and stripe 32 gives 32000000; UTM with 7 digits always
            // gives 30000000. Gauss-Krüger has an offset only for 6 digits. Every other
            // combination and every other system gives 0.
            switch (coordinateSystem)
            {
                case coordSystem.UTM_System:
                    switch (predecimal)
                    {
                        case 6:
                            return coordStripe * 1000000;

                        case 7:
                            return 30000000;
                        default:
                            break;
                    }
                    break;

                case coordSystem.Gauss_Kruger_System:
                    switch (predecimal)
                    {
                        case 6:
                            return coordStripe * 1000000;
                        default:
                            break;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Gets the offset hoch.
        /// </summary>
        /// <value>The offset hoch.</value>
        public long OffsetHoch
        {
            get
            {
                return GetNorthOffsetByLength(predecimalNorth);
            }
        }

        /// <summary>
        /// Gets the north offset by length.
        /// </summary>
        /// <param name="predecimal">The predecimal.</param>
        /// <returns>System.Int32.</returns>
        public int GetNorthOffsetByLength(long predecimal)
        {
            switch (predecimal)
            {
                case 6:
                    // Only a northing length of 6 digits has an offset; 7, the default set on
                    // read, gives 0.
                    return 5000000;

                default:
                    break;
            }
            return 0;
        }


        /// <summary>
        /// Determines whether this instance has geo coordinate system.
        /// </summary>
        /// <returns><c>true</c> if this instance has geo coordinate system; otherwise, <c>false</c>.</returns>
        public bool HasGeoCoordinateSystem()
        {
            // A local system counts as having a coordinate system in HasCoordinateSystem but not
            // as a geo system here.
            if ((coordinateSystemEnum == coordSystem.NotAssigned) || (coordinateSystemEnum == coordSystem.Lokales_System))
            {
                // no system
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether this instance has coordinate system.
        /// </summary>
        /// <returns><c>true</c> if this instance has coordinate system; otherwise, <c>false</c>.</returns>
        public bool HasCoordinateSystem()
        {
            // True when either part is set, so a stripe of 0 or more with an unassigned system
            // also counts.
            if ((coordinateSystemEnum != coordSystem.NotAssigned) || (coordinateStripe >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the valid zones.
        /// </summary>
        /// <param name="system">The system.</param>
        /// <returns>List&lt;System.Int32&gt;.</returns>
        public List<int> GetValidZones(coordSystem system)
        {
            List<int> ret = new List<int>();

            // Any system other than UTM and Gauss-Krüger yields an empty list.
            if (system == coordSystem.UTM_System)
            {
                ret.Add(32);
                ret.Add(33);
            }
            else if (system == coordSystem.Gauss_Kruger_System)
            {
                ret.Add(2);
                ret.Add(3);
                ret.Add(4);
                ret.Add(5);
            }

            return ret;
        }

        /// <summary>
        /// Determines whether [is set coordinate stripe].
        /// </summary>
        /// <returns><c>true</c> if [is set coordinate stripe]; otherwise, <c>false</c>.</returns>
        public bool IsSetCoordinateStripe()
        {
            // 0 counts as set; only negative values, such as the default -1, mean unset.
            if (coordinateStripe >= 0)
            {
                return true;
            }
            return false;
        }
    }
}
