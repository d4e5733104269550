/*
 * Describes ramp cross-sections placed at a station value: a station base class holds a name, a
 * list of point names and a visibility flag, and a profile subclass adds width, a percent slope
 * and a drainage side. Both serialize through one versioned callback: the profile writes its own
 * fields first and then hands over to the base, which keeps its own version number. Drawing emits
 * a single 2D line unless the object is hidden. The two comparers sort by ascending station, and
 * the two holder classes pair a profile or a station with a description and a surface name.
 */
using System;
using System.ComponentModel;

namespace LanbeTec
{
    //##################################################################################
    public class GARVOTOR_RampProfile : GARVOTOR_RampStation
                                    , lorlaZa.garvotor_interface_drawable
                                    , caldero.SerializationInterface
    {
        private double width = 0.0;
        /// <summary>
        /// The _Slope getter returns slopeVal without checking locUnit, so the value is only in
        /// percent if the unit is Prozent.
        /// </summary>
        private GARVOTOR_Slope slope = new GARVOTOR_Slope();

        public enum Drainage
        {
            links,
            rechts
        }
        private Drainage drainage;

        public GARVOTOR_RampProfile() : base()
        {

        }

        /// <summary>
        /// Calls the parameterless base constructor and then sets the station, which ends the same
        /// as calling base(thisStation).
        /// </summary>
        public GARVOTOR_RampProfile(double thisStation) : base()
        {
            this._Station = thisStation;
        }

        [DisplayName("Breite")]
        [ReadOnly(false)]
        [Description("Breite der Linie")]
        [Browsable(true)]
        [Category("Grunddaten")]
        public double _Width
        {
            get => this.width;
            set => this.width = value;
        }

        [Category("Grunddaten")]
        [DisplayName("Neigung [%]")]
        [Description("Positive Neigung in Prozent")]
        [Browsable(true)]
        [ReadOnly(false)]
        public double _Slope
        {
            get => this.slope.slopeVal;
            // The unit is always set to Prozent, so a value of 2.5 written here is read as 2.5
            // percent even if the slope held a different unit before.
            set
            {
                this.slope.slopeVal = value;
                this.slope.locUnit = GARVOTOR_Slope.slopeUnit.Prozent;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Category("Grunddaten")]
        [Description("Richtung der Entwässerung")]
        [DisplayName("Etwässerung nach")]
        public Drainage _Drainage { get => drainage; set => drainage = value; }


        /// <summary>
        /// The same method serves reading and writing, as the ref arguments and reassigned return
        /// values show, so the order of these calls must stay fixed. Version 1 covers only the
        /// profile's own fields; the base call that follows records its own version.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref width);
            // The returned object replaces the slope field, so after loading the field holds
            // whatever the callback returns.
            slope = cb.AddObjectNullable<GARVOTOR_Slope>(slope);
            // The drainage side is stored as its int value: links is 0 and rechts is 1, so
            // reordering the enum members changes how stored data is read.
            drainage = (Drainage)cb.AddEnum((int)drainage);
            base.DefineSerializationData(cb);
        }

        public GARVOTOR_RampProfile createCopy()
        {
            GARVOTOR_RampProfile newProfile = new GARVOTOR_RampProfile();
            newProfile.set(this);
            return newProfile;
        }

        /// <summary>
        /// The point-name list is assigned by reference, so this profile and the other one share a
        /// single list. The slope goes through the _Slope setter, which copies the value and forces
        /// the unit to Prozent. _IsVisible is not copied, so a profile from createCopy keeps its
        /// default of true.
        /// </summary>
        public void set(GARVOTOR_RampProfile other)
        {
            this._Name = other._Name;
            this._Station = other._Station;
            this._PointNameList = other._PointNameList;
            this.width = other._Width;
            this._Slope = other._Slope;
            this.drainage = other._Drainage;
        }
    }

    //##################################################################################
    public class GARVOTOR_RampStation : lorlaZa.garvotor_interface_drawable
                                 , caldero.SerializationInterface
    {
        private double station = 0.0;
        private string name = "" ;
        /// <summary>
        /// The list starts empty, not null, so a new station has no point names.
        /// </summary>
        private System.Collections.Generic.List<string> pointNameList = new System.Collections.Generic.List<string>();
        private bool isVisible = true;

        public GARVOTOR_RampStation()
        {

        }

        public GARVOTOR_RampStation(double thisStation)
        {
            this._Station = thisStation;
        }

        [Browsable(false)]
        [Category("Identifikation")]
        [DisplayName("Name")]
        [Description("Name")]
        [ReadOnly(true)]
        public string _Name
        {
            get => name;
            set => name = value;
        }

        [Browsable(true)]
        [Description("Station")]
        [Category("Grunddaten")]
        [DisplayName("Station")]
        [ReadOnly(false)]
        public double _Station
        {
            get => station;
            set => station = value;
        }


        [ReadOnly(true)]
        [Category("Grunddaten")]
        [Browsable(false)]
        public System.Collections.Generic.List<string> _PointNameList { get => pointNameList; set => pointNameList = value; }


        [Browsable(false)]
        [Category("Grunddaten")]
        [ReadOnly(true)]
        public bool _IsVisible { get => isVisible; set => isVisible = value; }

        /// <summary>
        /// Version 2 adds the visibility flag after the fields of version 1. When version 1 data is
        /// read, isVisible keeps its initial true. Any other version adds no fields.
        /// </summary>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                cb.AddDouble(ref station);
                cb.AddGenericValueListString(ref pointNameList);
                cb.AddBool(ref isVisible);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                cb.AddDouble(ref station);
                cb.AddGenericValueListString(ref pointNameList);
            }
        }

        #region GARVOTOR_Interface_Drawable
        /// <summary>
        /// Draws a newly created default GeoLine as a non-temporary object, so it uses the black
        /// colors, and returns true even when nothing is drawn because the object is hidden.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            drawMe(GL, new GeometrieManager.GeoLine(), false);
            return true;
        }

        public void drawMe(lorlaZa.localDisplayList GL, GeometrieManager.GeoLine line, bool isTemp)
        {
            // A hidden station adds nothing to the display list, not even a color definition.
            if (!isVisible)
                return;

            // Temporary drawing uses magenta with light gray, and permanent drawing uses black for
            // both colors. The color definition is added before the line so that it applies to
            // that line.
            if (isTemp)
                GL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
            else
                GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
            GL.AddLine2D(line, 0.03);
        }

        #endregion
    }

    //##################################################################################
    public class StationComparer : System.Collections.Generic.IComparer<GARVOTOR_RampStation>
    {
        /// <summary>
        /// The casts change nothing, since both arguments already have this type. Stations compare
        /// by _Station alone, so 3.0 sorts before 5.0. Equal stations return 0, and List.Sort is
        /// not stable, so their order after sorting is not fixed.
        /// </summary>
        public int Compare(GARVOTOR_RampStation x, GARVOTOR_RampStation y)
        {
            GARVOTOR_RampStation rState1 = (GARVOTOR_RampStation)x;
            GARVOTOR_RampStation rState2 = (GARVOTOR_RampStation)y;
            return rState1._Station.CompareTo(rState2._Station);
        }

    }

    //##################################################################################
    public class ProfileComparer : System.Collections.Generic.IComparer<GARVOTOR_RampProfile>
    {
        /// <summary>
        /// Orders profiles the same way StationComparer orders stations, by _Station only. Width,
        /// slope and drainage play no part in the order.
        /// </summary>
        public int Compare(GARVOTOR_RampProfile x, GARVOTOR_RampProfile y)
        {
            GARVOTOR_RampProfile rProfile1 = (GARVOTOR_RampProfile)x;
            GARVOTOR_RampProfile rProfile2 = (GARVOTOR_RampProfile)y;
            return rProfile1._Station.CompareTo(rProfile2._Station);
        }

    }

    /// <summary>
    /// Implements neither the drawable nor the serialization interface, so only the profile inside
    /// it can be drawn or serialized.
    /// </summary>
    public class GARVOTOR_RampBackUpProfile
    {
        private string description = "";
        private GARVOTOR_RampProfile profile = new GARVOTOR_RampProfile();
        private string surfaceName = "";

        public GARVOTOR_RampBackUpProfile() { }

        //###################################################
        public GARVOTOR_RampProfile _Profile { get => profile; set => profile = value; }

        //###################################################
        public string _Description { get => description; set => description = value; }

        //###################################################
        public string _SurfaceName { get => surfaceName; set => surfaceName = value; }

    
    }
    //######################################################
    public class GARVOTOR_RampBackUpStation
    {
        /// <summary>
        /// A new holder starts with an empty station at 0.0 and empty description and surface-name
        /// strings.
        /// </summary>
        private string description = "";
        private GARVOTOR_RampStation station = new GARVOTOR_RampStation();
        private string surfaceName = "";


        public GARVOTOR_RampBackUpStation() { }

        //###################################################
        public GARVOTOR_RampStation _Station { get => station; set => station = value; }

        //###################################################
        public string _Description { get => description; set => description = value; }

        //###################################################
        public string _SurfaceName { get => surfaceName; set => surfaceName = value; }


    }

}
