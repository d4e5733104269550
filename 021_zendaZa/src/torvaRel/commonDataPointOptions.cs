/*
 * Keeps point display settings: marker diameter, text size and six yes/no flags for which labels
 * to show. It exposes them to a property grid and saves them through SerializationCallback. Bulk
 * edits arrive as IGlobelDataTransferable objects passed to SetChangedObjectData.
 * ChangedPointOptionTransfer copies only the values whose setters were called onto a
 * commonDataPointOptions, while PosFlagPointOptionsTransfer sets the text rotation of named
 * points. Because each transfer records which values were assigned, one transfer can change a
 * single option without resetting the others.
 */
using solsaBex;
using lorlaZa;
using caldero;
using System.Collections.Generic;
using System.ComponentModel;

namespace torvaRel
{
	[DefaultProperty("")]
	public class commonDataPointOptions : graphicInteractivePropertyDataBase, SerializationInterface, IGlobalChangeable
	{
		/// <summary>
		/// Every public setter stores the value and raises its paired isSet flag; the getters never
		/// do, so only values assigned through the properties are applied later.
		/// </summary>
		public class ChangedPointOptionTransfer : IGlobelDataTransferable
		{
			protected bool isSetPointDataTextName;

			protected YesNoDef _pointDataTextName;

			protected bool isSetPointDataTextHoehe;

			/// <summary>
			/// These defaults matter only when read back through the getters, because an unset
			/// field is never copied to a target.
			/// </summary>
			protected YesNoDef _pointDataTextHoehe = YesNoDef.nein;

			protected bool isSetPointDataTextCode;

			protected YesNoDef _pointDataTextCode = YesNoDef.nein;

			protected bool isSetPointDataTextPointStyle;

			protected YesNoDef _pointDataTextPointStyle = YesNoDef.nein;

			protected bool isSetPointDataTextPointCoord;

			protected YesNoDef _pointDataTextPointCoord = YesNoDef.nein;

			protected bool isSetPointDataTextLinkInfo;

			protected YesNoDef _pointDataTextLinkInfo = YesNoDef.nein;

			protected bool isSetPointDataPointSize;

			protected double _pointDataPointSize;

			protected bool isSetPointDataPointTextSize;

			protected double _pointDataPointTextSize;

			public bool IsSetPointDataTextName => isSetPointDataTextName;

			public YesNoDef PointDataTextName
			{
				get
				{
					return _pointDataTextName;
				}
				set
				{
					_pointDataTextName = value;
					isSetPointDataTextName = true;
				}
			}

			public bool IsSetPointDataTextHoehe => isSetPointDataTextHoehe;

			public YesNoDef PointDataTextHoehe
			{
				get
				{
					return _pointDataTextHoehe;
				}
				set
				{
					_pointDataTextHoehe = value;
					isSetPointDataTextHoehe = true;
				}
			}

			public bool IsSetPointDataTextCode => isSetPointDataTextCode;

			public YesNoDef PointDataTextCode
			{
				get
				{
					return _pointDataTextCode;
				}
				set
				{
					_pointDataTextCode = value;
					isSetPointDataTextCode = true;
				}
			}

			public bool IsSetPointDataTextPointStyle => isSetPointDataTextPointStyle;

			public YesNoDef PointDataTextPointStyle
			{
				get
				{
					return _pointDataTextPointStyle;
				}
				set
				{
					_pointDataTextPointStyle = value;
					isSetPointDataTextPointStyle = true;
				}
			}

			public bool IsSetPointDataTextPointCoord => isSetPointDataTextPointCoord;

			public YesNoDef PointDataTextPointCoord
			{
				get
				{
					return _pointDataTextPointCoord;
				}
				set
				{
					_pointDataTextPointCoord = value;
					isSetPointDataTextPointCoord = true;
				}
			}

			public bool IsSetPointDataTextLinkInfo => isSetPointDataTextLinkInfo;

			public YesNoDef PointDataTextLinkInfo
			{
				get
				{
					return _pointDataTextLinkInfo;
				}
				set
				{
					_pointDataTextLinkInfo = value;
					isSetPointDataTextLinkInfo = true;
				}
			}

			public bool IsSetPointDataPointSize => isSetPointDataPointSize;

			public double PointDataPointSize
			{
				get
				{
					return _pointDataPointSize;
				}
				set
				{
					_pointDataPointSize = value;
					isSetPointDataPointSize = true;
				}
			}

			public bool IsSetPointDataPointTextSize => isSetPointDataPointTextSize;

			public double PointDataPointTextSize
			{
				get
				{
					return _pointDataPointTextSize;
				}
				set
				{
					_pointDataPointTextSize = value;
					isSetPointDataPointTextSize = true;
				}
			}

			/// <summary>
			/// Any target other than commonDataPointOptions is ignored. Each flagged value goes to
			/// the matching private field of the target, but the sizes map onto differently named
			/// fields: PointDataPointSize goes to _pointDataDiameter and PointDataPointTextSize to
			/// _pointDataTextSize. For example, setting only PointDataTextCode to ja changes just
			/// that flag and leaves diameter and text size as they were.
			/// </summary>
			public void SetChangedObjectDataTo(IGlobalChangeable changeableObject)
			{
				if (!(changeableObject is commonDataPointOptions commonDataPointOptions))
				{
					return;
				}
				if (isSetPointDataTextName)
				{
					commonDataPointOptions._pointDataTextName = _pointDataTextName;
				}
				if (isSetPointDataTextHoehe)
				{
					commonDataPointOptions._pointDataTextHoehe = _pointDataTextHoehe;
				}
				if (isSetPointDataTextCode)
				{
					commonDataPointOptions._pointDataTextCode = _pointDataTextCode;
				}
				if (isSetPointDataTextPointStyle)
				{
					commonDataPointOptions._pointDataTextPointStyle = _pointDataTextPointStyle;
				}
				if (isSetPointDataTextPointCoord)
				{
					commonDataPointOptions._pointDataTextPointCoord = _pointDataTextPointCoord;
				}
				if (isSetPointDataTextLinkInfo)
				{
					commonDataPointOptions._pointDataTextLinkInfo = _pointDataTextLinkInfo;
				}
				if (IsSetPointDataPointSize)
				{
					commonDataPointOptions._pointDataDiameter = _pointDataPointSize;
				}
				if (isSetPointDataPointTextSize)
				{
					commonDataPointOptions._pointDataTextSize = _pointDataPointTextSize;
				}
			}
		}

		/// <summary>
		/// Only the rotation is transferable; assigning PosFlagRotation writes the inherited
		/// rotation field and marks it as set.
		/// </summary>
		public class PosFlagPointOptionsTransfer : PosFlagOptionsBase, IGlobelDataTransferable
		{
			private bool _isRotationSet;

			public double PosFlagRotation
			{
				get
				{
					return rotation;
				}
				set
				{
					rotation = value;
					_isRotationSet = true;
				}
			}

			public bool IsRotationSet => _isRotationSet;

			public void SetChangedObjectDataTo(IGlobalChangeable changeableObject)
			{
				// A group supplies its originalPointList itself, a single named point is wrapped
				// in a one-item list, and any other target leaves the list empty, so nothing
				// changes.
				List<CommonDataNamedPoint> list = new List<CommonDataNamedPoint>();
				if (changeableObject is CommonDataNamedPointGroupInternal commonDataNamedPointGroupInternal)
				{
					list = commonDataNamedPointGroupInternal.originalPointList;
				}
				else if (changeableObject is CommonDataNamedPoint item)
				{
					list.Add(item);
				}
				// When no rotation was assigned the loop changes no point.
				foreach (CommonDataNamedPoint item2 in list)
				{
					if (_isRotationSet)
					{
						item2.TextRotationAngle = rotation;
					}
				}
			}
		}

		/// <summary>
		/// ja is 0 and nein is 1; these integers are what the serializer stores through AddEnum.
		/// </summary>
		public enum YesNoDef
		{
			ja,
			nein
		}

		/// <summary>
		/// Defaults for a new object: only the point name is labelled, with diameter 0.05 and text
		/// size 0.15.
		/// </summary>
		private YesNoDef _pointDataTextName = YesNoDef.ja;

		private double _pointDataDiameter = 0.05;

		private double _pointDataTextSize = 0.15;

		private YesNoDef _pointDataTextHoehe = YesNoDef.nein;

		private YesNoDef _pointDataTextCode = YesNoDef.nein;

		private YesNoDef _pointDataTextPointStyle = YesNoDef.nein;

		private YesNoDef _pointDataTextPointCoord = YesNoDef.nein;

		private YesNoDef _pointDataTextLinkInfo = YesNoDef.nein;

		/// <summary>
		/// This is the value ChangedPointOptionTransfer fills from its PointDataPointSize.
		/// </summary>
		[DisplayName("Durchmesser")]
		[Description("der Durchmesser der DGM-Punkte")]
		[Category("Punktspeicher")]
		public double PointDataDiameter
		{
			get
			{
				return _pointDataDiameter;
			}
			set
			{
				_pointDataDiameter = value;
			}
		}

		[DisplayName("Textgröße")]
		[Category("Punktspeicher")]
		[Description("die Textgröße der DGM-Punkte")]
		public double PointDataTextSize
		{
			get
			{
				return _pointDataTextSize;
			}
			set
			{
				_pointDataTextSize = value;
			}
		}

		[Description("Anzeige DGM-Punktname")]
		[DisplayName("Punktname")]
		[Category("Punktanzeige")]
		public YesNoDef PointDataTextName
		{
			get
			{
				return _pointDataTextName;
			}
			set
			{
				_pointDataTextName = value;
			}
		}

		[Category("Punktanzeige")]
		[DisplayName("Punkthöhe")]
		[Description("Anzeige DGM-Punkthöhe")]
		public YesNoDef PointDataTextHoehe
		{
			get
			{
				return _pointDataTextHoehe;
			}
			set
			{
				_pointDataTextHoehe = value;
			}
		}

		[DisplayName("Punktcode")]
		[Description("Anzeige DGM-Punktcode")]
		[Category("Punktanzeige")]
		public YesNoDef PointDataTextCode
		{
			get
			{
				return _pointDataTextCode;
			}
			set
			{
				_pointDataTextCode = value;
			}
		}

		[DisplayName("Punktstil")]
		[Description("Anzeige DGM-Punktstil")]
		[Category("Punktanzeige")]
		public YesNoDef PointDataTextPointStyle
		{
			get
			{
				return _pointDataTextPointStyle;
			}
			set
			{
				_pointDataTextPointStyle = value;
			}
		}

		[Category("Punktanzeige")]
		[Description("Anzeige DGM-Punktkoordinaten")]
		[DisplayName("Koordinaten")]
		public YesNoDef PointDataTextPointCoord
		{
			get
			{
				return _pointDataTextPointCoord;
			}
			set
			{
				_pointDataTextPointCoord = value;
			}
		}

		[Category("Punktanzeige")]
		[Description("Anzeige DGM-Linkinformation")]
		[DisplayName("Koordinaten")]
		public YesNoDef PointDataTextLinkInfo
		{
			get
			{
				return _pointDataTextLinkInfo;
			}
			set
			{
				_pointDataTextLinkInfo = value;
			}
		}

		public commonDataPointOptions()
		{
		}

		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(2);
			// Each AddEnum result is assigned back, so one call both writes and reads a flag.
			// Version 2 stores the link-info flag after the five flags of version 1; reading
			// version 1 data leaves _pointDataTextLinkInfo unchanged, nein for a new object. The
			// field order must stay the same in both branches.
			if (cb.SerializationVersion == 2)
			{
				cb.AddDouble(ref _pointDataDiameter);
				cb.AddDouble(ref _pointDataTextSize);
				_pointDataTextName = (YesNoDef)cb.AddEnum((int)_pointDataTextName);
				_pointDataTextHoehe = (YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
				_pointDataTextCode = (YesNoDef)cb.AddEnum((int)_pointDataTextCode);
				_pointDataTextPointStyle = (YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
				_pointDataTextPointCoord = (YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
				_pointDataTextLinkInfo = (YesNoDef)cb.AddEnum((int)_pointDataTextLinkInfo);
			}
			else if (cb.SerializationVersion == 1)
			{
				cb.AddDouble(ref _pointDataDiameter);
				cb.AddDouble(ref _pointDataTextSize);
				_pointDataTextName = (YesNoDef)cb.AddEnum((int)_pointDataTextName);
				_pointDataTextHoehe = (YesNoDef)cb.AddEnum((int)_pointDataTextHoehe);
				_pointDataTextCode = (YesNoDef)cb.AddEnum((int)_pointDataTextCode);
				_pointDataTextPointStyle = (YesNoDef)cb.AddEnum((int)_pointDataTextPointStyle);
				_pointDataTextPointCoord = (YesNoDef)cb.AddEnum((int)_pointDataTextPointCoord);
			}
		}

		/// <summary>
		/// Copies all eight settings from other, which must not be null since its fields are read
		/// directly.
		/// </summary>
		public void SetDataByOther(commonDataPointOptions other)
		{
			_pointDataDiameter = other._pointDataDiameter;
			_pointDataTextSize = other._pointDataTextSize;
			_pointDataTextName = other._pointDataTextName;
			_pointDataTextHoehe = other._pointDataTextHoehe;
			_pointDataTextCode = other._pointDataTextCode;
			_pointDataTextPointStyle = other._pointDataTextPointStyle;
			_pointDataTextPointCoord = other._pointDataTextPointCoord;
			_pointDataTextLinkInfo = other._pointDataTextLinkInfo;
		}

		/// <summary>
		/// Applies each transfer to this object in list order, so when two transfers set the same
		/// field the last one wins; an empty list changes nothing.
		/// </summary>
		public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
		{
			if (transferTools.Count != 0)
			{
				transferTools.ForEach(delegate(IGlobelDataTransferable t)
				{
					t.SetChangedObjectDataTo(this);
				});
			}
		}

		/// <summary>
		/// Returns a new empty list, so global changes go no further than this object.
		/// </summary>
		public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
		{
			return new List<IGlobalChangeable>();
		}

		/// <summary>
		/// Returns a fixed label that does not depend on the current settings.
		/// </summary>
		public override string ToString()
		{
			return "Punktdarstellung";
		}
	}
}
