/*
 * Represents one station on an axis, with left and right distances and start, mid and end points.
 * It serializes itself across three format versions and compares by station value. It draws as a
 * line with optional text labels. CreateStationText builds up to four decimal value texts from the
 * points: station, width, right distance and left distance. DrawObjectLocal restyles them from the
 * module's current stationary options on each draw. The text list is never serialized or copied,
 * so until CreateStationText runs only the line is drawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using fennoNor;

namespace calvaTec.DataStructures
{
	public class gmStationaryObject : garvotor_interface_drawable, SerializationInterface, garvotor_interface_gmStationaryObject, IAxisStation, IStation, IComparable<IAxisStation>
	{
		public enum CreationModes
		{
			byCalculation,
			byUser
		}

		private gmObjectBase _parentObject;

		private double _stationValue;

		private double _distanceLeft;

		private double _distanceRight;

		private GeoPoint _stationSP;

		private GeoPoint _stationMP;

		private GeoPoint _stationEP;

		private bool _isTextVisible = true;

		private IAxisStation.StationOrigins _origin;

		private string _originText = string.Empty;

		private List<gmInternalText> _internalTextList = new List<gmInternalText>();

		private bool _showTotalLaneWidth = true;

		[Browsable(false)]
		public gmObjectBase ParentObject
		{
			get
			{
				return _parentObject;
			}
			set
			{
				_parentObject = value;
			}
		}

		[Browsable(false)]
		public double StationValue
		{
			get
			{
				return _stationValue;
			}
			set
			{
				_stationValue = value;
			}
		}

		[DisplayFormat(DataFormatString = "f3")]
		[Browsable(true)]
		[DisplayName("Station")]
		public double DisplayStationValue => _stationValue;

		/// <summary>
		/// The width is not stored. Reading it sums the two distances, and setting it splits the
		/// value evenly: a width of 5 sets left and right to 2.5 each.
		/// </summary>
		[DisplayName("Breite")]
		[Browsable(false)]
		public double Width
		{
			get
			{
				return _distanceLeft + _distanceRight;
			}
			set
			{
				_distanceLeft = (_distanceRight = value / 2.0);
			}
		}

		[Browsable(true)]
		[DisplayName("Abstand Links")]
		public double DistanceLeft
		{
			get
			{
				return _distanceLeft;
			}
			set
			{
				_distanceLeft = value;
			}
		}

		[DisplayName("Abstand Rechts")]
		[Browsable(true)]
		public double DistanceRight
		{
			get
			{
				return _distanceRight;
			}
			set
			{
				_distanceRight = value;
			}
		}

		[Browsable(false)]
		public IAxisStation.StationOrigins Origin
		{
			get
			{
				return _origin;
			}
			set
			{
				_origin = value;
			}
		}

		[Browsable(false)]
		[DisplayName("Herkunft")]
		public string OriginDescription
		{
			// A non-empty origin text overrides the enum's description.
			get
			{
				if (!(_originText == string.Empty))
				{
					return _originText;
				}
				return _origin.GetDescription();
			}
		}

		[Browsable(false)]
		public string OriginText
		{
			get
			{
				return _originText;
			}
			set
			{
				_originText = value;
			}
		}

		[Browsable(false)]
		public GeoPoint StationSP
		{
			get
			{
				return _stationSP;
			}
			set
			{
				_stationSP = value;
			}
		}

		[Browsable(false)]
		public GeoPoint StationMP
		{
			get
			{
				return _stationMP;
			}
			set
			{
				_stationMP = value;
			}
		}

		[Browsable(false)]
		public GeoPoint StationEP
		{
			get
			{
				return _stationEP;
			}
			set
			{
				_stationEP = value;
			}
		}

		[Browsable(false)]
		public bool IsTextVisible
		{
			get
			{
				return _isTextVisible;
			}
			set
			{
				_isTextVisible = value;
			}
		}

		[Browsable(false)]
		public bool ShowTotalLaneWidth
		{
			get
			{
				return _showTotalLaneWidth;
			}
			set
			{
				_showTotalLaneWidth = value;
			}
		}

		public gmStationaryObject()
		{
		}

		public gmStationaryObject(double stationValue)
			: this()
		{
			_stationValue = stationValue;
		}

		public gmStationaryObject(double stationValue, IAxisStation.StationOrigins origin)
			: this(stationValue)
		{
			_origin = origin;
		}

		/// <summary>
		/// Version 3 is written. On reading, each branch must keep its version's field order
		/// exactly.
		/// </summary>
		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(3);
			// These locals only absorb the creation mode and container fields that versions 1 and
			// 2 stored. Their values are read and dropped.
			CreationModes creationModes = CreationModes.byCalculation;
			int containerVersion = 0;
			int containerAxisID = 0;
			// Version 3 stores the origin and origin text in place of the older creation mode and
			// container fields.
			if (cb.SerializationVersion == 3)
			{
				cb.AddDouble(ref _stationValue);
				cb.AddDouble(ref _distanceLeft);
				cb.AddDouble(ref _distanceRight);
				_stationSP = cb.AddObjectNullable(_stationSP);
				_stationMP = cb.AddObjectNullable(_stationMP);
				_stationEP = cb.AddObjectNullable(_stationEP);
				cb.AddBool(ref _isTextVisible);
				_origin = (IAxisStation.StationOrigins)cb.AddEnum((int)_origin);
				cb.AddString(ref _originText);
				cb.AddBool(ref _showTotalLaneWidth);
			}
			else if (cb.SerializationVersion == 2)
			{
				cb.AddDouble(ref _stationValue);
				cb.AddDouble(ref _distanceLeft);
				cb.AddDouble(ref _distanceRight);
				_stationSP = cb.AddObjectNullable(_stationSP);
				_stationMP = cb.AddObjectNullable(_stationMP);
				_stationEP = cb.AddObjectNullable(_stationEP);
				cb.AddBool(ref _isTextVisible);
				creationModes = (CreationModes)cb.AddEnum((int)creationModes);
				cb.AddInt(ref containerVersion);
				cb.AddInt(ref containerAxisID);
				cb.AddBool(ref _showTotalLaneWidth);
			}
			else if (cb.SerializationVersion == 1)
			{
				cb.AddDouble(ref _stationValue);
				cb.AddDouble(ref _distanceLeft);
				cb.AddDouble(ref _distanceRight);
				_stationSP = cb.AddObjectNullable(_stationSP);
				_stationMP = cb.AddObjectNullable(_stationMP);
				_stationEP = cb.AddObjectNullable(_stationEP);
				cb.AddBool(ref _isTextVisible);
				creationModes = (CreationModes)cb.AddEnum((int)creationModes);
				cb.AddInt(ref containerVersion);
				cb.AddInt(ref containerAxisID);
			}
		}

		/// <summary>
		/// A null station sorts before this one. Otherwise the order follows the raw station values
		/// with no tolerance.
		/// </summary>
		public int CompareTo(IAxisStation compareStation)
		{
			int result = 0;
			if (compareStation == null)
			{
				result = 1;
				return result;
			}
			return _stationValue.CompareTo(compareStation.StationValue);
		}

		public bool EqualsStationValue(IAxisStation station)
		{
			return EqualsStationValue(station.StationValue);
		}

		/// <summary>
		/// Unlike CompareTo, this match uses the module's stationary tolerance against GeoTool's
		/// Diff of the two values.
		/// </summary>
		public bool EqualsStationValue(double stationValue)
		{
			return GeoTool.Get().Diff(_stationValue, stationValue) < gmModuleInterface._Instance._InternalOptions.StationaryTolerance;
		}

		/// <summary>
		/// The copy starts with an empty text list and no parent object, so CreateStationText has
		/// to run again before its labels can be drawn.
		/// </summary>
		public gmStationaryObject CreateCopy()
		{
			return new gmStationaryObject(_stationValue)
			{
				_distanceLeft = _distanceLeft,
				_distanceRight = _distanceRight,
				_stationSP = _stationSP?.createCopy(),
				_stationMP = _stationMP?.createCopy(),
				_stationEP = _stationEP?.createCopy(),
				_isTextVisible = _isTextVisible,
				_origin = _origin,
				_originText = _originText
			};
		}

		public bool drawObject(localDisplayList GL)
		{
			return DrawObjectLocal(GL);
		}

		public bool DrawObjectLocal(localDisplayList GL)
		{
			return DrawObjectLocal(GL, drawTemp: false);
		}

		/// <summary>
		/// Both end points are required, or nothing is drawn and the result is false. The mid point
		/// is optional.
		/// </summary>
		public bool DrawObjectLocal(localDisplayList GL, bool drawTemp)
		{
			if (_stationSP == null || _stationEP == null)
			{
				return false;
			}
			double stationaryTextSize = gmModuleInterface._Instance._InternalOptions.StationaryTextSize;
			double stationaryLineWidth = gmModuleInterface._Instance._InternalOptions.StationaryLineWidth;
			// The decimal places come from parsing the option's description as an integer, which
			// throws if it is not numeric.
			int decimalPlaces = int.Parse(gmModuleInterface._Instance._InternalOptions.StationaryDecimalPlaces.GetDescription());
			GL.AddLine2D(_stationSP, _stationEP, stationaryLineWidth);
			GL.SetConnectedObject(this);
			// With text hidden, only the station line is drawn and the call still reports success.
			if (!_isTextVisible)
			{
				return true;
			}
			// Temporary drawing uses magenta so it stands apart from the normal black.
			Color color = (drawTemp ? Color.Magenta : Color.Black);
			GL.AddAdaptiveModesOff();
			GL.AddColorDef(color);
			// Every text is restyled from the current options before drawing, so changes to size,
			// decimals or colour apply without rebuilding the list.
			for (int i = 0; i < _internalTextList.Count; i++)
			{
				// Index 1 is the width text added second by CreateStationText. It is skipped when
				// the total lane width is hidden.
				if (i != 1 || _showTotalLaneWidth)
				{
					gmInternalText gmInternalText = _internalTextList[i];
					gmInternalText.TextSize = stationaryTextSize;
					gmInternalText.SetDecimalPlaces(decimalPlaces);
					gmInternalText.TextColor = color;
					gmInternalText.ParentObject = _parentObject;
					gmInternalText.ChangeLineOnTextSize();
					gmInternalText.drawObject(GL);
					GL.SetConnectedObject(gmInternalText);
				}
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the text list from scratch, in the order station, width, right distance, left
		/// distance. Both end points are required, or the old list is left untouched.
		/// </summary>
		public void CreateStationText(bool useStationFormat = false)
		{
			if (_stationSP == null || _stationEP == null)
			{
				return;
			}
			_internalTextList.Clear();
			double stationaryTextSize = gmModuleInterface._Instance._InternalOptions.StationaryTextSize;
			int decimalPlaces = int.Parse(gmModuleInterface._Instance._InternalOptions.StationaryDecimalPlaces.GetDescription());
			GeoPoint geoPoint = _stationSP.createCopy();
			GeoPoint linePE = _stationEP.createCopy();
			int stationMatrixPoint = 2;
			int widthMatrixPoint = 8;
			// With a mid point, the station and width texts are anchored there using matrix points
			// 1 and 7. Without one, they sit at the start point using 2 and 8.
			if (_stationMP != null)
			{
				geoPoint = _stationMP.createCopy();
				stationMatrixPoint = 1;
				widthMatrixPoint = 7;
			}
			_internalTextList.Add(new gmInternalDecimalValueText
			{
				LinePA = geoPoint,
				LinePE = linePE,
				TextSize = stationaryTextSize,
				MatrixPoint = stationMatrixPoint,
				CheckDirection = false,
				AllowRotation = true,
				Prefix = "Station: ",
				Value = _stationValue,
				DecimalPlaces = decimalPlaces,
				UseStationFormat = useStationFormat
			});
			_internalTextList[_internalTextList.Count - 1].SetOptionSourceInternal();
			_internalTextList.Add(new gmInternalDecimalValueText
			{
				LinePA = geoPoint.createCopy(),
				LinePE = linePE.createCopy(),
				TextSize = stationaryTextSize,
				MatrixPoint = widthMatrixPoint,
				CheckDirection = false,
				AllowRotation = true,
				Prefix = "Breite: ",
				Value = Width,
				DecimalPlaces = decimalPlaces
			});
			_internalTextList[_internalTextList.Count - 1].SetOptionSourceInternal();
			// Fresh copies are taken before the ref writes, so the points already handed to the
			// earlier texts are not changed.
			geoPoint = geoPoint.createCopy();
			linePE = linePE.createCopy();
			double pointDir = GeoTool.Get().PointDirection(_stationSP, _stationEP);
			// The right label lies on a short line across the station's end point. That line
			// reaches one text size to each side, perpendicular to the start-to-end direction.
			GeoTool.Get().CalculatePointVector(_stationEP, stationaryTextSize, pointDir + Math.PI / 2.0, ref geoPoint);
			GeoTool.Get().CalculatePointVector(_stationEP, stationaryTextSize, pointDir - Math.PI / 2.0, ref linePE);
			_internalTextList.Add(new gmInternalDecimalValueText
			{
				LinePA = geoPoint,
				LinePE = linePE,
				TextSize = stationaryTextSize,
				MatrixPoint = 2,
				CheckDirection = true,
				KeepLineSide = true,
				AllowRotation = true,
				Prefix = "Rechts: ",
				Value = _distanceRight,
				DecimalPlaces = decimalPlaces
			});
			_internalTextList[_internalTextList.Count - 1].SetOptionSourceInternal();
			geoPoint = geoPoint.createCopy();
			linePE = linePE.createCopy();
			// The direction is reversed here, so the left label's cross line at the start point is
			// oriented the opposite way from the right one.
			pointDir = GeoTool.Get().PointDirection(_stationEP, _stationSP);
			GeoTool.Get().CalculatePointVector(_stationSP, stationaryTextSize, pointDir + Math.PI / 2.0, ref geoPoint);
			GeoTool.Get().CalculatePointVector(_stationSP, stationaryTextSize, pointDir - Math.PI / 2.0, ref linePE);
			_internalTextList.Add(new gmInternalDecimalValueText
			{
				LinePA = geoPoint,
				LinePE = linePE,
				TextSize = stationaryTextSize,
				MatrixPoint = 2,
				CheckDirection = true,
				KeepLineSide = true,
				AllowRotation = true,
				Prefix = "Links: ",
				Value = _distanceLeft,
				DecimalPlaces = decimalPlaces
			});
			_internalTextList[_internalTextList.Count - 1].SetOptionSourceInternal();
		}

		public override string ToString()
		{
			// The station value is rounded to the configured decimals and formatted with that many
			// places. For example, 3 decimals turn 12.34567 into 12.346.
			int decimals = int.Parse(gmModuleInterface._Instance._InternalOptions.StationaryDecimalPlaces.GetDescription());
			return "Breite: " + string.Format("{0:F" + decimals.ToString() + "}", Math.Round(_stationValue, decimals));
		}
	}
}
