/*
 * Serializable data objects for profile horizons. horizon holds a name, an int code and a
 * lineSegment, but saves only the code and the name. lineSegment is a macro object that gathers
 * ordered points, position entries, a horizon type, 2D visibility and connected areas. Points and
 * areas are saved by name: just before a write, their name lists are rebuilt from the object
 * lists. A read fills only the name lists and leaves _PointList and _FlaechenList as they are.
 * Four stream versions are read, and each one adds fields to the previous layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GeometrieManager;
using caldero;
using fennoNor;
using torvaRel;
using solsaBex;
using lorlaZa;

namespace zendeRa
{
    #region Horizont

    /// <summary>
    /// Only _KZ and then _name are serialized. _segment is never written, so after a read it is
    /// whatever the instance held, a new empty lineSegment for a fresh object.
    /// </summary>
    public class horizon : SerializationInterface
    {
        public string _name = "";
        public lineSegment _segment = new lineSegment();
        public int _KZ = 10;

        public horizon()
        {
            
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddInt(ref this._KZ);
            cb.AddString(ref this._name);
        }

        public override string ToString()
        {
            return this._name;
        }
    }

    #endregion
    
    #region lineSegment

    
    public class lineSegment : macroObjectBase, SerializationInterface
    {
        /// <summary>
        /// AddEnum stores the horizon type as its int, so Sonstige (0) is also what an unset
        /// _horizonType saves and loads as.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        public enum GARVOTOR_horizonType
        {
            [Description("Sonstige")]
            Sonstige,
            [Description("OK Neuzustand")]
            Oberfläche,
            [Description("Urgelände")]
            Urgelände, 
            [Description("UK_Mutterboden")]
            Mutterbodenabtrag,  
            [Description("UK Mutterbodenandeckung links")]
            Mutterbodenandeckung_links, 
            [Description("UK Mutterbodenandeckung rechts")]
            Mutterbodenandeckung_rechts,
            [Description("UK AFB")]
            UnterkanteAFB,
            [Description("UK Binder")]
            Unterkante_Binder,  
            [Description("UK Tragschicht")]
            Unterkante_Tragschicht,
            
            [Description("Planum")]
            Planum, 
            [Description("Frostschutz")]
            Frostschutz, 
            [Description("Standard")]
            Standard,
            // Named by 025 (quaveNia), the cross section horizons; appended, so saved values keep their meaning.
            unbestimmt,
            Undefined,
            none,
            Oberboden,
            Unterboden,
            topsoil,
            mubolo,
            murelo,
            FFHH,
            FFHHFG,
            FSS,
            GGGHorizon,
            MUBOTotalHorizont,
            axis,
            bank,
            benutzerdefiniert,
            cutFill,
            cutmassOrder,
            diagonal1,
            dtm,
            dtmMaxHor,
            frame,
            ground,
            hohllage,
            improvementSubgrade,
            naturalTerrain,
            pavement,
            spalt,
            subgradeBarrier,
            pavementTopBound,
            componentBackground,
            temporary,
        }

	    private GARVOTOR_horizonType _horizonType ; 
	    public String _name = "";
	    /// <summary>
	    /// Name cache that is written in place of _PointList; it is refreshed from _PointList only
	    /// in write mode.
	    /// </summary>
	    public List<string> _Punktnamen = new List<string>();
	    public List<macroPoint> _PointList = new List<macroPoint>();
	    public List<CommonDataPosition> lvPos = new List<CommonDataPosition>();
	    InterfaceOptionsGlobal.YesNoDef visableIn2D = InterfaceOptionsGlobal.YesNoDef.ja;
	    /// <summary>
	    /// Name cache that is written in place of _FlaechenList; like _Punktnamen, it is rebuilt
	    /// only when writing.
	    /// </summary>
	    internal List<string> _FlaechenNamen = [];
	    public List<partOfMacro> _FlaechenList = [];
	    public lineSegment()
		{
			
		}

		public override void DefineSerializationData(SerializationCallback cb)
        {
            // On write, both name lists are rebuilt from the live objects first, so the saved
            // names always match the current points and areas.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
            {
                _Punktnamen.Clear();
                foreach (macroPoint p in _PointList)
                {
                    _Punktnamen.Add(p._PointName);
                }

                _FlaechenNamen.Clear();
                foreach (var part in this._FlaechenList)
                {
                    _FlaechenNamen.Add(part._Name);
                }
            }
            // Writing always uses version 4. The other branches serve older streams: version 3
            // lacks the area names, version 2 also lacks the base data and the visibility, and
            // earlier streams carry an extra int.
            cb.HandleVersion(4);
            if (cb.SerializationVersion == 4)
            {
                cb.AddString(ref this._name);
                cb.AddGenericObjectList((List<CommonDataPosition>)this.lvPos);
                cb.AddGenericValueListString(ref this._Punktnamen);
                this._horizonType = (GARVOTOR_horizonType)cb.AddEnum((int)this._horizonType);
                // In versions 3 and 4, the base data sits between the horizon type and the
                // visibility, so moving this call would shift every later field.
                base.DefineSerializationData(cb);
                this.visableIn2D = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this.visableIn2D);
                cb.AddGenericValueListString(ref this._FlaechenNamen);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref this._name);
                cb.AddGenericObjectList((List<CommonDataPosition>)this.lvPos);
                cb.AddGenericValueListString(ref this._Punktnamen);
                this._horizonType = (GARVOTOR_horizonType)cb.AddEnum((int)this._horizonType);
                base.DefineSerializationData(cb);
                this.visableIn2D = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((int)this.visableIn2D);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref this._name);
                cb.AddGenericObjectList((List<CommonDataPosition>)this.lvPos);
                cb.AddGenericValueListString(ref this._Punktnamen);
                this._horizonType = (GARVOTOR_horizonType)cb.AddEnum((int)this._horizonType);
            }
            else
            {
                // Streams older than version 2 hold an int between the name and the positions; it
                // is read into this local and discarded.
                int id = 0;
                cb.AddString(ref this._name);
                cb.AddInt(ref id);
                cb.AddGenericObjectList((List<CommonDataPosition>)this.lvPos);
                cb.AddGenericValueListString(ref this._Punktnamen);
                this._horizonType = (GARVOTOR_horizonType)cb.AddEnum((int)this._horizonType);
            }
        }

        public override string GetNodeIconName()
        {
            return "macroSegmentNode";
        }

        /// <summary>
        /// Hands out lvPos itself, so a list assigned through the setter is the one serialized
        /// afterwards.
        /// </summary>
        [Browsable(false)]
        public override List<CommonDataPosition> _ListLvPos
        {
            get { return lvPos; }
            set { lvPos = value; }
        }

        [DisplayName("Horizonttyp"), ReadOnly(false), Description("Standardhorizonte"), Browsable(true), Category("Makrodaten")]

        public GARVOTOR_horizonType _HorizonType
        {
            get { return this._horizonType; }
            set { this._horizonType = value; }
		}
	    [DisplayName("Name"), Category("Makrodaten"),
	     Description("Name des Segmentes"), ReadOnly(false), Browsable(true)]
	    public string _Name
		{
			get { return this._name; }
			set { this._name = value; }
		}
        /// <summary>
        /// A new polyline is built on every get, using each point's Y as the first coordinate and Z
        /// as the second, in list order. An empty _PointList gives a polyline with no points.
        /// </summary>
        [Browsable(false)]
        public GeoObjectPolyline _Polyline
		{
			get
			{
				GeoObjectPolyline poly = new GeoObjectPolyline();
				foreach(macroPoint pt in this._PointList)
				{
					poly.AddPoint(pt._Y, pt._Z);
				}
				return poly;
			}
		}

		[DisplayName("Punktanzahl"),
		 Category("Makrodaten"),  
		 Description("Anzahl der Punkte im Segment"), 
		 ReadOnly(true), 
		 Browsable(true)]
	    public int _PointNumber
		{
			get { return this._PointList.Count; }
		}

		[ReadOnly(false), 
		 Category("Makrodaten"),
		 Browsable(true),
		 DisplayName("Sichtbar im Grundriss"), Description("Sichtbarkeit im Grundriss")]
		public InterfaceOptionsGlobal.YesNoDef _VisableIn2D
		{
			get { return this.visableIn2D; }
			set { this.visableIn2D = value; }
		}
        #region Methoden

        /// <summary>
        /// Concat does not remove duplicates, so an area present both in the base result and in
        /// _FlaechenList is listed twice.
        /// </summary>
        public override IEnumerable<partOfMacro> GetConnectedMacroAreas()
        {
            return base.GetConnectedMacroAreas().Concat(_FlaechenList);
        }
        /// <summary>
        /// p is not added when a listed point has the same _PointName (ordinal comparison), so the
        /// first point with a given name is kept. For example, adding a second point named P1
        /// leaves _PointNumber unchanged.
        /// </summary>
        public void addPointToList(macroPoint p)
		{
			foreach (macroPoint pointInList in _PointList)
			{
				if (pointInList._PointName == p._PointName)
				{
					return;
				}
			}
			_PointList.Add(p);
		}
	    public override string ToString()
	    {
		    return _Name;
	    }
	    /// <summary>
	    /// Only the first connected area decides the colour, and SetDrawingData runs on it before
	    /// _DisplayFillColor is read. With no areas, or a null first entry, the result is Black.
	    /// </summary>
	    public System.Drawing.Color GetColorByConnectedPart()
	    {
		    if (this._FlaechenList.Count > 0)
		    {
			    if (_FlaechenList[0] != null)
			    {
				    this._FlaechenList[0].SetDrawingData();
					return this._FlaechenList[0]._DisplayFillColor;
			    }
		    }
		    return System.Drawing.Color.Black;
	    }
        #endregion

    }
    #endregion
}
