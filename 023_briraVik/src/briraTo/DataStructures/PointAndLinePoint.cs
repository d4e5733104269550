/*
 * Represents a 3D point with survey attributes (point number, scale, precision, device info, WGS84
 * L/B/H values) and an integer key, which can be stored, drawn and selected. Values arrive through
 * the constructor or the import methods. DefineSerializationData moves them to and from storage in
 * a fixed order. drawObject builds a text flag from the project's global option list and then
 * draws the point marker. The nested property class copies the values into an editable snapshot
 * and writes them back only in SaveChanges. InterFacePointBaseFactory is a plain coordinate holder
 * that gives the flag's reference position.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using static talbeNia.filterFramework;
using caldero;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace briraTo.DataStructures
{
    public class PointAndLinePoint : PointAndLineBase, SerializationInterface, isl_interface_property, garvotor_interface_drawable, InterfacePointBase, IFilterSpatialInsidePolygon
    {
        /// <summary>
        /// Created empty by the parameterless constructor and replaced by
        /// updateNamedPointAboutPoint. It is serialized as a nullable object, so after loading it
        /// may hold whatever was stored.
        /// </summary>
        private CommonDataNamedPoint internalNamedPoint;
        /// <summary>
        /// Chains to this() so internalNamedPoint exists first. initPosFlag must run after the
        /// coordinates are set because it reads them: point (10, 5, 2) gives a flag reference at
        /// (10.2, 5.2).
        /// </summary>
        public PointAndLinePoint(double x, double y, double z)
            : this()
        {
            this.x_Koord = x;
            this.y_Koord = y;
            this.z_Koord = z;
            initPosFlag();
        }


        /// <summary>
        /// Leaves all coordinates at 0 and does not call initPosFlag.
        /// </summary>
        public PointAndLinePoint()
        {
            internalNamedPoint = new CommonDataNamedPoint();
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Only version 1 has a field layout here. Each value goes through the callback and the
            // returned value is assigned back, so the order of these calls is the stored layout.
            // Reordering or inserting a line changes what existing data maps to.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                x_Koord = cb.AddDouble(x_Koord);
                y_Koord = cb.AddDouble(y_Koord);
                z_Koord = cb.AddDouble(z_Koord);
                PointNo = cb.AddString(PointNo);
                Scale = cb.AddDouble(Scale);
                Precision = cb.AddString(Precision);
                DeviceInfo = cb.AddString(DeviceInfo);
                WGS84_L_Koord = cb.AddDouble(WGS84_L_Koord);
                WGS84_B_Koord = cb.AddDouble(WGS84_B_Koord);
                WGS84_H_Koord = cb.AddDouble(WGS84_H_Koord);
                keyOfDedicatedDGM = cb.AddInt(keyOfDedicatedDGM);

                internalNamedPoint = cb.AddObjectNullable(internalNamedPoint);
            }

            // Base class data follows this class's own fields whatever the version, so it must
            // stay after them.
            base.DefineSerializationData(cb);

        }



        public double x_Koord { get; set; }
        public double y_Koord { get; set; }
        public double z_Koord { get; set; }
        public string PointNo { get; set; }
        public double Scale { get; set; }
        public string Precision { get; set; }
        public string DeviceInfo { get; set; }
        public double WGS84_L_Koord { get; set; }
        public double WGS84_B_Koord { get; set; }
        public double WGS84_H_Koord { get; set; }

        /// <summary>
        /// Zero means no key. isNOTDrawn only compares codes when the key is nonzero.
        /// </summary>
        public int keyOfDedicatedDGM { get; set; }

        public CommonDataNamedPoint InternalNamedPoint
        {
            get { return internalNamedPoint; }
        }

        /// <summary>
        /// The property object is a snapshot copied at creation. Edits made through it reach this
        /// point only when its SaveChanges runs.
        /// </summary>
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return (graphicInteractivePropertyData.Create(new PropertyDataPointAndLinePoint(this)));
        }


        #region drawable

        public double X { set { x_Koord = value; } get { return x_Koord; } }
        public double Y { set { y_Koord = value; } get { return y_Koord; } }
        public double Z { set { z_Koord = value; } get { return z_Koord; } }
        /// <summary>
        /// Reported as 3D for every instance, even when Z is 0.
        /// </summary>
        public bool Is3D
        {
            get { return true; }
        }

        /// <summary>
        /// Returns true on every path. The flag text starts with the base string built from the
        /// options. Each Lage option adds X and Y on separate lines, each Hoehe option adds Z, and
        /// each part is preceded by a newline only if text already exists. Example: empty base
        /// string, options Lage then Hoehe, point (10, 5, 2) gives "10", "5", "2" on three lines.
        /// Numbers use the current culture's default formatting.
        /// </summary>
        public bool drawObject(localDisplayList graphiclist)
        {
            StringBuilder PosFlag = new StringBuilder();
            List<InternalDataOptionObjekt> optionList = Aufmassassistent_DataPROJECTManagement._Instance.getDataOption();

            PosFlag.Append(getBaseStreamBuilderString(optionList));
            // The base string is built before this check. A hidden point reports success without
            // drawing anything.
            if (isNOTDrawn()) return true;

            foreach (var currentOption in optionList)
            {

                // AlleElemente options are skipped here, and options of any type other than Punkt
                // are ignored by the check below.
                if (currentOption.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.AlleElemente))
                    continue;

                if (currentOption.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.Punkt))
                {
                    // Converts the stored value to Punkt through its text. Enum.Parse throws if
                    // that text names no Punkt member and is not a number.
                    Aufmassassistent_DataAttributeBase.Punkt currentEnum = (Aufmassassistent_DataAttributeBase.Punkt)Enum.Parse(currentOption.typeOfEnumeration, currentOption.enumObject.EnumerationValue.ToString());
                    switch (currentEnum)
                    {
                        // Punktliste adds nothing to the flag.
                        case Aufmassassistent_DataAttributeBase.Punkt.Punktliste:
                            break;

                        case Aufmassassistent_DataAttributeBase.Punkt.Lage:
                            if (PosFlag.Length > 0) PosFlag.Append(Environment.NewLine);
                            PosFlag.Append(string.Format("{0}", x_Koord));
                            PosFlag.Append(Environment.NewLine);
                            PosFlag.Append(string.Format("{0}", y_Koord));
                            break;
                        case Aufmassassistent_DataAttributeBase.Punkt.Hoehe:
                            if (PosFlag.Length > 0) PosFlag.Append(Environment.NewLine);
                            PosFlag.Append(string.Format("{0}", z_Koord));
                            break;

                        default:
                            break;

                    }

                }


            }

            // The flag is drawn only when some text was collected. The marker below is drawn
            // either way.
            if (PosFlag.Length > 0)
            {
                // The reference is taken from the current coordinates, 0.2 up and right of the
                // point, so it follows any edits made since construction. The line width here is
                // 0.005, while initPosFlag uses 0.1.
                InterFacePointBaseFactory referencePoint = InterFacePointBaseFactory.CreateInterfacePointBaseObject();
                referencePoint.X = X + 0.2;
                referencePoint.Y = Y + 0.2;
                double offset_model_x = 0.2;

                double lineWidth = 0.005;

                drawPosFlag(graphiclist, PosFlag, offset_model_x, lineWidth, this, this, referencePoint);

            }

            // Marker of size 0.15 at the full 3D position. SetConnectedObject is called after both
            // flag and marker have been added.
            graphiclist.AddLineWidth(0.01);
            graphiclist.AddPoint3D(x_Koord, y_Koord, z_Koord, 0.15);
            graphiclist.SetConnectedObject(this);


            return true;
        }


        #endregion

        /// <summary>
        /// Hidden only when the key is nonzero and this point's code equals the project's point
        /// code for that key. With key 0 the point is always drawn.
        /// </summary>
        public override bool isNOTDrawn()
        {

            if (keyOfDedicatedDGM != 0)
            {
                return this.code == Aufmassassistent_DataPROJECTManagement._Instance.GetDGMPointCode(keyOfDedicatedDGM);
            }


            return false;

        }

        #region polygon select(filter) handling
        /// <summary>
        /// Adds the point only when the filter finds it completely inside. The method returns true
        /// whether or not it was added.
        /// </summary>
        public bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            if (filter.CheckInsideComplete(new InterfacePointBase[] { this }))
            {
                filter.addObject(this);

            }
            return true;
        }

        #endregion


        /// <summary>
        /// Places the flag reference 0.2 up and right of the current X and Y. Only the coordinate
        /// constructor calls it.
        /// </summary>
        private void initPosFlag()
        {
            // Offset des Textfeldes dass den zugehörigen Messwert anzeigt
            var referencePoint = InterFacePointBaseFactory.CreateInterfacePointBaseObject();
            referencePoint.X = x_Koord + 0.2;
            referencePoint.Y = y_Koord + 0.2;

            double offset_model_x = 0.2;
            double lineWidth = 0.1;

            baseInitPosFlag(offset_model_x, lineWidth, this, this, referencePoint);

        }

        /// <summary>
        /// Sets only the coordinates. It neither refreshes internalNamedPoint nor calls
        /// initPosFlag.
        /// </summary>
        public void importLinePoint3D(double x, double y, double z)
        {
            this.x_Koord = x;
            this.y_Koord = y;
            this.z_Koord = z;
        }

        /// <summary>
        /// Parameters share the property names, so this. is needed to reach the properties.
        /// </summary>
        public void importSpecificPointAttribute(string PointNo,
                                                  double Scale,
                                                  string Precision,
                                                  string DeviceInfo,
                                                  double WGS84_L_Koord,
                                                  double WGS84_B_Koord,
                                                  double WGS84_H_Koord)
        {
            this.PointNo = PointNo;
            this.Scale = Scale;
            this.Precision = Precision;
            this.DeviceInfo = DeviceInfo;
            this.WGS84_L_Koord = WGS84_L_Koord;
            this.WGS84_B_Koord = WGS84_B_Koord;
            this.WGS84_H_Koord = WGS84_H_Koord;


        }

        /// <summary>
        /// Base attributes are imported first, then the point-specific ones. The coordinates and
        /// key are not touched.
        /// </summary>
        public void importAllPointAttributes(
         string code,
         string description,
         string layername,
         string attachment,
         string symbol,
         string obmenoXdataID,
         DateTime createdAt,
         DateTime lastChangedAt,
         string PointNo,
         double Scale,
         string Precision,
         string DeviceInfo,
         double WGS84_L_Koord,
         double WGS84_B_Koord,
         double WGS84_H_Koord)
        {
            // The timestamps are passed through unchanged.
            this.importBaseAttribute(code, description, layername, attachment, symbol, obmenoXdataID, createdAt, lastChangedAt);
            this.importSpecificPointAttribute(PointNo, Scale, Precision, DeviceInfo, WGS84_L_Koord, WGS84_B_Koord, WGS84_H_Koord);

        }

        public void importKeyOfDedicatedDGM(int keyOfDedicatedDGM)
        {
            this.keyOfDedicatedDGM = keyOfDedicatedDGM;
        }

        /// <summary>
        /// Builds a new object from the current coordinates each time. Anyone holding the previous
        /// instance keeps the old values.
        /// </summary>
        public CommonDataNamedPoint updateNamedPointAboutPoint()
        {
            internalNamedPoint = new CommonDataNamedPoint(x_Koord, y_Koord, z_Koord);
            return this.InternalNamedPoint;
        }


        /// <summary>
        /// Holds copies of the point's values for editing. Setters change only the copies until
        /// SaveChanges.
        /// </summary>
        [DefaultProperty("")]
        public new class PropertyDataPointAndLinePoint : PropertyDataPointAndLineBase
        {

            /// <summary>
            /// The point that SaveChanges writes back to.
            /// </summary>
            private PointAndLinePoint currentDataObject;
            private double xKoord;
            private double yKoord;
            private double zKoord;
            private string pointNo;
            private double scale;
            private string precision;
            private string deviceInfo;
            private double wGS84_L_Koord;
            private double wGS84_B_Koord;
            private double wGS84_H_Koord;
            /// <summary>
            /// Has no public setter, so SaveChanges writes back the value captured at construction.
            /// </summary>
            private int keyOfDedicatedDGM;

            public PropertyDataPointAndLinePoint(PointAndLinePoint dataObjectBase)
                : base(dataObjectBase)
            {

                currentDataObject = dataObjectBase;
                xKoord = currentDataObject.x_Koord;
                yKoord = currentDataObject.y_Koord;
                zKoord = currentDataObject.z_Koord;
                this.pointNo = currentDataObject.PointNo;
                this.scale = currentDataObject.Scale;
                this.precision = currentDataObject.Precision;
                this.deviceInfo = currentDataObject.DeviceInfo;
                this.wGS84_L_Koord = currentDataObject.WGS84_L_Koord;
                this.wGS84_B_Koord = currentDataObject.WGS84_B_Koord;
                this.wGS84_H_Koord = currentDataObject.WGS84_H_Koord;
                this.keyOfDedicatedDGM = currentDataObject.keyOfDedicatedDGM;

            }

            /// <summary>
            /// The System.ComponentModel attributes supply the label, description and group shown
            /// for each property.
            /// </summary>
            [Description("Die X Koordinate des Punktes"),
                DisplayName("X Koordinate"),
                Category("Punkt Koordinaten")]
            public double XKoord
            {
                set { xKoord = value; }
                get { return xKoord; }

            }

            [Description("Die Y Koordinate des Punktes"),
                Category("Punkt Koordinaten"),
                DisplayName("Y Koordinate")]
            public double YKoord
            {
                set { yKoord = value; }
                get { return yKoord; }
            }

            [Description("Die Z Koordinate des Punktes"),
                Category("Punkt Koordinaten"),
                DisplayName("Z Koordinate")]
            public double ZKoord
            {
                set { zKoord = value; }
                get { return zKoord; }
            }

            [DisplayName("Punktnummer"),
                Description("der Punkt"),
                Category("Punkt spezifisch")]

            public string PointNo
            {
                get { return pointNo; }
                set { pointNo = value; }
            }
            [DisplayName("Skalierung"),
                Description("der Punkt"),
                Category("Punkt spezifisch")]

            public double Scale
            {
                get { return scale; }
                set { scale = value; }
            }
            [DisplayName("Präzision"),
                Description("der Punkt"),
                Category("Punkt spezifisch")]

            public string Precision
            {
                get { return precision; }
                set { precision = value; }
            }

            [DisplayName("Geräteinformationen"),
                Description("der Punkt"),
                Category("Punkt spezifisch")]

            public string DeviceInfo
            {
                get { return deviceInfo; }
                set { deviceInfo = value; }
            }

            [DisplayName("L Koordinate"),
                Description("der Punkt"),
                Category("WGS84 Koordinaten")]
            public double WGS84_L_Koord
            {
                get { return wGS84_L_Koord; }
                set { wGS84_L_Koord = value; }
            }

            [DisplayName("B Koordinate"),
                Description("der Punkt"),
                Category("WGS84 Koordinaten")]

            public double WGS84_B_Koord
            {
                get { return wGS84_B_Koord; }
                set { wGS84_B_Koord = value; }
            }
            [DisplayName("H Koordinate"),
                Description("der Punkt"),
                Category("WGS84 Koordinaten")]

            public double WGS84_H_Koord
            {
                get { return wGS84_H_Koord; }
                set { wGS84_H_Koord = value; }
            }


            [
                DisplayName("zugehörige DGM-Nummer"),
                Description("die Identifikationsnummer des DGMs"),
                Category("Identifikation")]

            public int KeyOfDedicatedDGM
            {
                // Read-only for editors because there is no setter.
                get { return keyOfDedicatedDGM; }
            }



            /// <summary>
            /// Base changes are saved first, then every copied value overwrites the point,
            /// including unchanged ones. It does not call initPosFlag or redraw.
            /// </summary>
            public override void SaveChanges()
            {
                base.SaveChanges();
                currentDataObject.x_Koord = xKoord;
                currentDataObject.y_Koord = yKoord;
                currentDataObject.z_Koord = zKoord;
                currentDataObject.PointNo = pointNo;
                currentDataObject.Scale = scale;
                currentDataObject.Precision = precision;
                currentDataObject.DeviceInfo = deviceInfo;
                currentDataObject.WGS84_L_Koord = wGS84_L_Koord;
                currentDataObject.WGS84_B_Koord = wGS84_B_Koord;
                currentDataObject.WGS84_H_Koord = wGS84_H_Koord;
                currentDataObject.keyOfDedicatedDGM = keyOfDedicatedDGM;
            }



        }




    }


    /// <summary>
    /// A plain mutable coordinate holder used as the flag reference. Z stays 0 unless set.
    /// </summary>
    class InterFacePointBaseFactory : InterfacePointBase
    {
        private double x_Koord;
        private double y_Koord;
        private double z_Koord;


        public InterFacePointBaseFactory()
        {

        }
        #region drawable

        public double X { set { x_Koord = value; } get { return x_Koord; } }
        public double Y { set { y_Koord = value; } get { return y_Koord; } }
        public double Z { set { z_Koord = value; } get { return z_Koord; } }
        public bool Is3D
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Returns a new instance on each call, so callers never share a reference point.
        /// </summary>
        internal static InterFacePointBaseFactory CreateInterfacePointBaseObject()
        {
            return new InterFacePointBaseFactory();
        }




    }

}
