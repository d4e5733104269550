/*
 * Holds a named line whose geometry lives in an inner line object, while this entity keeps the
 * style values: width, start offset, dash and gap lengths, line type and color. Drawing,
 * transforming, curve building and most grip work are passed on to the inner line. This class adds
 * its own pieces on top: an offset grip, a property page that edits a copy of the style, and a 2D
 * vertex list. The offset grip is placed in one grip pass and read back in a later pass through
 * one helper line shared by all instances, so the two passes have to follow each other on the same
 * object.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using System.Collections.Generic;
using GeometrieManager;

using lorlaZa;
using solsaBex;
using ixderen;
using torvaRel;
using jaldavex;
using caldero;

namespace lorlaVex
{
	public class cadDataCurveNamedLineSpecialVersion : cadDataEntityBase, garvotor_interface_grip, isl_interface_property, IFGeometricCurveComplexAccess, garvotor_interface_CAD_complexCurve, garvotor_interface_CADLAYER_Polyline, garvotor_interface_CADLAYER_Curve
	{ 
		/// <summary>
		/// Holds the geometry, and most geometric calls are forwarded to it.
		/// </summary>
		CommonDataNamedLine internalLine = new CommonDataNamedLine();

		/// <summary>
		/// Defaults are width 0.1, no offset, dash 2.0, gap 1.0 and black. The line type starts as
		/// Solid, which is the enum's first value.
		/// </summary>
		private double lineWidth = 0.1;
		private double startOffset = 0;
		private double segmentLength = 2.0;
		private double gapLength = 1.0;
		private Color lineColor = Color.Black;
		private LinetypeDef lineType;
		/// <summary>
		/// When true, drawing also registers this entity as the display list's connected object. It
		/// is stored only from serialization version 2 on.
		/// </summary>
		private bool drawWithConnectedObject;

		public cadDataCurveNamedLineSpecialVersion()
		{
		}

		#region garvotor_interface_CAD_complexCurve Members

		/// <summary>
		/// Static and shared by all instances: the grip pass for GetObjectGripData fills it and the later
		/// ChangeObjectByGrip pass reads it, so both passes must run in that order on the same
		/// line.
		/// </summary>
		static private GeoLine CalculationLine = new GeoLine();
		public IFGeometricCurveComplex IFGetComplexCurveData()
		{
			return internalLine;
		}

		#endregion

		#region public Properties
		public double LineWidth
		{
			get { return lineWidth; }
			set { lineWidth = value; }
		}
		public double StartOffset
		{
			get { return startOffset; }
			set { startOffset = value; }
		}
		public double SegmentLength
		{
			get { return segmentLength; }
			set { segmentLength = value; }
		}
		public double GapLength
		{
			get { return gapLength; }
			set { gapLength = value; }
		}
		public LinetypeDef LineType
		{
			get { return lineType; }
			set { lineType = value; }
		}
		public Color LineColor
		{
			get { return lineColor; }
			set { lineColor = value; }
		}
		public bool DrawWithConnectedObject
		{
			get { return drawWithConnectedObject; }
			set { drawWithConnectedObject = value; }
		}
		public CommonDataNamedLine InternalLine
		{
			get { return internalLine; }
			set { internalLine = value; }
		}
		#endregion

		
		// Important: every serializable class must define the function DefineSerializationData()
		public override void DefineSerializationData(SerializationCallback cb)
		{
			// Version 2 stores the version 1 fields plus the connected-object flag. Older data
			// goes through the else branch and leaves the flag at its initial value.
			cb.HandleVersion(2);

			if(cb.SerializationVersion == 2)
			{
				cb.AddDouble(ref lineWidth);
				cb.AddDouble(ref startOffset);
				cb.AddDouble(ref segmentLength);
				cb.AddDouble(ref gapLength);
				// AddEnum works with an int, so the enum is converted to int and cast back.
				lineType = (LinetypeDef)cb.AddEnum((int)lineType);
				cb.AddColor(ref lineColor); //Dieser Eigenschaft soll verwendet werden!!
				cb.AddObject(internalLine);
				cb.AddBool(ref drawWithConnectedObject);
			}
			else
			{
				cb.AddDouble(ref lineWidth);
				cb.AddDouble(ref startOffset);
				cb.AddDouble(ref segmentLength);
				cb.AddDouble(ref gapLength);
				lineType = (LinetypeDef)cb.AddEnum((int)lineType);
				cb.AddColor(ref lineColor); //Dieser Eigenschaft soll verwendet werden!!
				cb.AddObject(internalLine);
			}

			// After reading, the inner line drops its point links to the original point objects.
			if(cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
			{
				this.InternalLine.RemovePointLinksToOriginals();
			}

			base.DefineSerializationData(cb);
		}

		// ##################################################################

		#region cadDataEntityBase Members
		public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
		{
			// A hidden layer stops drawing here. The inner line draws without the connected
			// object, which is added below only when the flag is set.
			if(SetEntityDrawingData(drawContext) == false)
			{
				return;
			}

			localDisplayList drawGL = drawContext.InternalGL;

			internalLine.drawObjectWithoutConnectedObject(drawGL, this);
			if(this.drawWithConnectedObject == true)
			{
				drawGL.SetConnectedObject(this);
			}

			ResetEntityDrawingData(drawContext);
		}

		public override void transformCadObject(galnono.transformationDefinitionBase transform)
		{
			// The global point-move option is saved and set to nein while the inner line is
			// transformed, then put back to its previous value. The draw buffer is redrawn last.
			var current = baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed;
			baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed = InterfaceOptionsGlobal.YesNoDef.nein;
			this.internalLine.Transform(transform);
			baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed = current;
			cadDataConnection._Instance.GetDrawDataBuffer().Redraw();
		}

		#endregion

		#region string Operator+()
		public override string ToString()
		{
			return "Geometric2DCommonDataNamedLine";
		}
		#endregion

		#region garvotor_interface_grip memebers
		public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
		{
			// The inner line handles its own grips first and drops its point links. After that,
			// this method adds or evaluates only the extra offset grip.
			this.internalLine.GripFunction(grip);
			this.internalLine.RemovePointLinksToOriginals();
			if(grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
			{
				GeoObjectPolyline polyline = this.CreatePolyline();
				// The offset grip needs at least one segment, because the first two polyline
				// points give its reference direction.
				if(polyline.GetSegCount() > 0)
				{
					GeoPoint richtung = new GeoPoint();
					GeoPoint direction = new GeoPoint();

					// The reference line goes into the static field so that the later change pass
					// measures against the same line.
					CalculationLine.SetPoints(polyline.PL[0], polyline.PL[1]);
					CalculationLine.ChangeLength(0, 100);

					// The grip is placed startOffset along the line from its start, then twice the
					// line width at +90 degrees to the line's direction. For example, offset 0 and
					// width 0.1 put it 0.2 units from the start point.
					bool success = GeoTool.Get().CalculatePointVector(CalculationLine.GetStartpoint(), startOffset, CalculationLine.GetDirectionAngle(), ref direction);
                    GeoTool.Get().CalculatePointVector(direction, lineWidth*2, CalculationLine.GetDirectionAngle() + (Math.PI / 2
                        ), ref richtung);

					// Index -1 marks the offset grip, which the ChangeObjectByGrip branch
					// recognises.
					grip.AddGripPoint(richtung, -1);
				}
			}
			else if(grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
			{
				foreach(graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
				{
					// Only the offset grip is handled. The dragged point is projected onto the
					// stored line and its distance from the line's start becomes the new offset,
					// so the sideways part of the drag is ignored.
					if(gp.index == -1)
					{
						var pos = new GeoPoint();
						
						double triguv = 0;
						// A projection that is not an absolute meet point makes the offset
						// negative. For example, a projection 3 units from the start gives 3 when
						// it meets absolutely and -3 otherwise.
						if(CalculationLine.GetNearestPoint(gp, ref pos, out triguv) == GeoTool.MeetPointDef.MeetAbsolute)
						{
							this.startOffset = GeoTool.Get().PointDistance(CalculationLine.GetStartpoint(), pos);
						}
						else
						{
							this.startOffset = GeoTool.Get().PointDistance(CalculationLine.GetStartpoint(), pos) * -1;
						}
					}
				}
			}
		}
		#endregion

		#region GeoLine Members
		public GeoConnectedCurve CreateCurve()
		{
			return this.internalLine.CreateGeoConnectedCurve();
		}

		public GeoObjectPolyline CreatePolyline()
		{
			// Arcs are turned into polyline points with the value 1.5, the same value the vertex
			// list passes as radius.
			return this.CreateCurve().CreatePolylineWithArc(1.5);
		}

		public void CreateByConnectedCurve(GeoConnectedCurve curve)
		{
			internalLine.CreateByConnectedCurve(curve);
		}
		

		/// <summary>
		/// Copies the six style values from another line. The geometry and the connected-object
		/// flag are left unchanged.
		/// </summary>
		public void SetDataByLine(cadDataCurveNamedLineSpecialVersion other)
		{
			this.lineWidth = other.lineWidth;
			this.startOffset = other.startOffset;
			this.segmentLength = other.segmentLength;
			this.gapLength = other.gapLength;
			this.lineType = other.lineType;
			this.lineColor = other.lineColor;
		}
		#endregion
 
		#region Properties

		/// <summary>
		/// diese Klasse dient als Datenklasse, die für die Property Klasse verwendet wird.
		/// </summary>
		[DefaultProperty("")]
		public class PropertyData : graphicInteractivePropertyDataBase
		{
			/// <summary>
			/// These defaults are overwritten at once by the constructor, which copies the line's
			/// current style. Edits stay in these fields until SaveChanges writes them back.
			/// </summary>
			double _lineWidth = 0.1;
			double _startOffset;
			double _segmentLength = 2.0;
			double _gapLength = 1.0;
			Color _lineColor = Color.Black;
			LinetypeDef _lineType;
			cadDataCurveNamedLineSpecialVersion CurrentLine;

			public PropertyData(cadDataCurveNamedLineSpecialVersion line)
			{
				this.CurrentLine = line;
				_lineWidth = this.CurrentLine.lineWidth;
				_startOffset = this.CurrentLine.startOffset;
				_segmentLength = CurrentLine.segmentLength;
				_gapLength = CurrentLine.gapLength;
				_lineType = CurrentLine.lineType;
				_lineColor = CurrentLine.lineColor;
			}

			[DisplayName("Linienbreite"), Category("Liniendaten"), Description("die Breite der Linie")]
			public double LineWidth
			{
				get { return _lineWidth; }
				set { _lineWidth = value; }
			}
			[DisplayName("Linienfarbe"), Category("Liniendaten"), Description("die Farbe der Linie")]
			public Color LineColor
			{
				get { return _lineColor; }
				set { _lineColor = value; }
			}
			[DisplayName("Linientyp"), Category("Liniendaten"), Description("der Linientyp")]
			public LinetypeDef LineType
			{
				get { return _lineType; }
				set { _lineType = value; }
			}

			[DisplayName("Startoffset"), Category("Linientyp"), Description("der Abstand zum Linienanfang")]
			public double StartOffset
			{
				get { return _startOffset; }
				set { _startOffset = value; }
			}
			[DisplayName("Segmentlänge"), Category("Linientyp"), Description("die Segmentlänge strichliert")]
			public double SegmentLength
			{
				get { return _segmentLength; }
				set { _segmentLength = value; }
			}
			[DisplayName("Lückenbreite"), Category("Linientyp"), Description("die Lückenbreite strichliert")]
			public double GapLength
			{
				get { return _gapLength; }
				set { _gapLength = value; }
			}

			/// <summary>
			/// Writes all six edited values back to the line. The connected-object flag is not part
			/// of this page.
			/// </summary>
			public override void SaveChanges()
			{
				this.CurrentLine.lineWidth = _lineWidth;
				this.CurrentLine.startOffset = _startOffset;
				this.CurrentLine.segmentLength = _segmentLength;
				this.CurrentLine.gapLength = _gapLength;
				this.CurrentLine.lineType = _lineType;
				CurrentLine.lineColor = _lineColor;
			}
		}

		/// <summary>
		/// Linientyp der Linie wird von <see>cadDataCurveNamedLineSpecialVersion</see> für das zeichnen verwendet
		/// </summary>
		public enum LinetypeDef
		{
			// FYI Solid = linientyp ist durchgezogen
			Solid,
			// FYI Strichlinie = staffel Eigenschaften verwenden
			Strichlinie,
		}

		#endregion

		#region isl_interface_property Memebers

		/// <summary>
		/// Builds one group named Darstellungsdaten that shows a PropertyData copy of this line's
		/// style. The inner line then adds its own data to the same container.
		/// </summary>
		public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
			graphicInteractivePropertyData data = new graphicInteractivePropertyData();

			graphicInteractivePropertyGroup group = new graphicInteractivePropertyGroup();
			group.Name = "Darstellungsdaten";
			data.AddGroup(group);

			PropertyData pdata = new PropertyData(this);
			group.SelectedObject = pdata;

			this.internalLine.AddPropertyData(data);

			return data;
		}

		#endregion

		#region garvotor_interface_CADLAYER_Curve Members

		public isl_interface_commonDataNamedLine IF_GetInternalLine()
		{
			return this.InternalLine;
		}

		#endregion

		#region garvotor_interface_CADLAYER_Polyline Members

		public List<garvotor_interface_CADLAYER_Vertex3D> IF_GetVertexList()
		{
			// The inner line is turned into a 3D polyline with the arguments 1.5, 0.02 and false,
			// then made 2D. Only X and Y of each point are kept, and a line with no points gives
			// an empty list.
			List<garvotor_interface_CADLAYER_Vertex3D> result = new List<garvotor_interface_CADLAYER_Vertex3D>();
			double radius = 1.5;

			foreach(var vp in this.InternalLine.CreateArcPolyline3D(radius, 0.02, false).Create2DPolyline().PL)
			{
				cadDataVertex2D current = new cadDataVertex2D();
				current.CoordX = vp.X;
				current.CoordY = vp.Y;
				result.Add(current);

			}

			return result;
		}

		#endregion
	}
}
