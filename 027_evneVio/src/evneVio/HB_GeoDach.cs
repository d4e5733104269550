/*
 * Models a roof as a set of typed roof lines held in one line container, and turns that container
 * into a triangulated volume for 3D display. CalculateMe has the container compute the roof shape,
 * then calculateVolume triangulates it, moves the triangles out of the local coordinate system and
 * wraps them in a single volume object with a roof material. drawMe draws transformed copies of
 * the roof lines, then the volume list inside a display group. The separate Traufe, First and Grat
 * fields exist for serialized data; data read below version 2 is converted into typed lines in the
 * container.
 */
namespace evneVio
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using GeometrieManager;
	using valtenia.VectorGeometry;
	using static galnono.CoordinateSystemTool;
	using lorlaZa;
	using solsaBex;
	using fennoNor;
	using solvino;
	using caldero;
	using galnono;
	using torvaRel;
	using zalroRia;
	using static solsaBex.isl_interface_HB_Definition;

	public class HB_GeoDach : HB_GeoBase, garvotor_interface_drawable, SerializationInterface
	{
		public enum Dachtyp { Walmdach, Satteldach };

		private Dachtyp typ;

		/// <summary>
		/// Holds the roof geometry used for calculation, drawing and hull curves. CreateCopy clones
		/// it, and only version 2 data stores it.
		/// </summary>
		private HB_DachLineContainer dachLineContainer = new HB_DachLineContainer();

		// fallback
		private CommonDataNamedLine traufeLine = new CommonDataNamedLine();

		// fallback
		private List<CommonDataNamedLine> firstLineList = new List<CommonDataNamedLine>();

		// fallback
		private List<CommonDataNamedLine> grateLineList = new List<CommonDataNamedLine>();

		public HB_GeoDach()
			: base()
		{
		}

		public HB_DachLineContainer _DachLineContainer
		{
			get
			{
				return dachLineContainer;
			}

			set
			{
				dachLineContainer = value;
			}
		}

		public CommonDataNamedLine _TraufeLine
		{
			get
			{
				return traufeLine;
			}

			set
			{
				traufeLine = value;
			}
		}

		public List<CommonDataNamedLine> _FirstLineList
		{
			get
			{
				return firstLineList;
			}

			set
			{
				firstLineList = value;
			}
		}

		public List<CommonDataNamedLine> _GrateLineList
		{
			get
			{
				return grateLineList;
			}

			set
			{
				grateLineList = value;
			}
		}

		public Dachtyp _Typ
		{
			get
			{
				return typ;
			}

			set
			{
				typ = value;
			}
		}

		#region implementing garvotor_interface_drawable
		/// <summary>
		/// The roof shape must be computed before calculateVolume asks the container for its
		/// triangulation.
		/// </summary>
		public override bool CalculateMe()
		{
			dachLineContainer.CalculateRoofShape();

			return calculateVolume();
		}

		protected override bool calculateVolume()
		{
			// Cleared first so that repeated calculation replaces the volume instead of adding
			// another one.
			this._VolumeList.Clear();
			bool ok = true;

			// create the triangles
			VolumeObject3D vo3d = new VolumeObject3D();
			// A null triangulation marks failure. The empty volume then also fails the triangle
			// count check below.
			var tv3dc = dachLineContainer.CreateTriangulation();
			if(tv3dc != null)
			{
				vo3d.AddTriangles(tv3dc);
			}
			else
			{
				ok = false;
			}

			// calculate the city object
			if(vo3d._Container.GetTriangleCount() > 0)
			{
                // The 3D coordinate system takes precedence when it is set; otherwise the 2D one
                // is used.
                if (_CoordSys3D == null)
                {
                    vo3d._Container.TransformOUT(_CoordSys);
                }
                else
                {
                    vo3d._Container.TransformOUT(_CoordSys3D);
                }

                HB_VolumeObject hbco = new HB_VolumeObject(vo3d);
				// Name is the parent Geschoss and this object's ToString joined by a slash.
				vo3d._Name = GetObjectBase().GetParentGeschoss() + "/" + ToString();
				hbco._BauteilLink = new HB_GuidBauteil(GetObjectBase()._MyID);
                hbco._CoordSys = _CoordSys;
                hbco._CoordSys3D = _CoordSys3D;
                hbco._View2D._Draw2D = false;

                hbco._VolumeObject._Material = new ObreDex.GARVOTORMaterial();
				hbco._VolumeObject._Material._Kuerzel = "DACH";
				hbco._VolumeObject._Material._Bezeichnung = "DACH";
				hbco._VolumeObject._Material._Farbe = Color.LightSalmon;
				this._VolumeList.Add(hbco);
			}
			else
			{
				ok = false;
			}

			// PerformPropertyDefinition runs only when both triangulation and volume creation
			// succeeded.
			if(ok)
			{
                bool ok2 = PerformPropertyDefinition();

				return true;
			}

			return false;
		}

		/// <summary>
		/// Works in two passes: the roof lines with per-line colour settings, then the volume
		/// objects inside a display group owned by this object.
		/// </summary>
		public override bool drawMe(localDisplayList GL, bool isTemp)
		{
			GL.AddAdaptiveModes(false, false);
			GL.AddLineWidth(HB_Options._LineWidth);
			foreach (HB_DachLine dl in dachLineContainer.GetLineList())
			{
                // Every roof line gets its parent Bauteil set before drawing, whenever the object
                // base is an HB_Bauteil.
                HB_Bauteil bauteil = GetObjectBase() as HB_Bauteil;

                if (bauteil != null)
                {
					dl.SetParentDach(bauteil);
                }

                if (isTemp)
				{
					GL.AddBorderFillModes(true, false);
					GL.AddColorDef(Color.Magenta, Color.Gray);
				}
				else
				{
					// Outside temp mode the line colour comes from the first volume. With no
					// volume yet, no colour is added and the current display state applies.
					if(this._VolumeList.Count > 0)
					{
						GL.AddBorderFillModes(true, false);
						GL.AddColorDef(this._VolumeList[0]._VolumeObject.GetObjectColor());
					}
				}

				if(dl != null)
				{
					// Drawing a transformed copy keeps the stored line in local coordinates.
					var dlc = dl.CreateCopy();
					dlc._CoordSys = this._CoordSys;
					dlc.TransformOUT(dlc._CoordSys);
					dlc.drawObject(GL);
				}
			}

			// draw the 3d object

			displayObjectGroup grp = GL.StartGroup(this);

			// Temp drawing uses magenta borders without fill; normal drawing uses black borders
			// with gray fill.
			if(isTemp)
			{
				GL.AddBorderFillModes(true, false);
				GL.AddColorDef(Color.Magenta, Color.Gray);
			}
			else
			{
				GL.AddBorderFillModes(true, true);
				GL.AddColorDef(Color.Black, Color.Gray);
			}
			foreach(HB_VolumeObject v in this._VolumeList)
			{
				v.drawObject(GL);
			}

			GL.StopGroup();

			return true;
		}

		public override HB_GeoBase CreateCopy()
		{
			return CreateCopy(false);
		}

		public override HB_GeoBase CreateCopy(bool addData)
		{
			HB_GeoDach ret = (HB_GeoDach)this.CreateBaseCopy(new HB_GeoDach());
			ret.typ = this.typ;
			// The container is copied through its own CreateCopy, so the copy has its own line
			// container instance.
			ret.dachLineContainer = this.dachLineContainer.CreateCopy();
			return ret;
		}

		public override CommonDataNamedLine getActualHullcurve()
		{
			// The actual hull curve is the container's Traufe line, transformed by
			// TransformToActualHullcurve.
			HB_DachLine traufeLine = dachLineContainer.FindDachline(dachLine => dachLine._LineType == DachLineType.Traufe);
            return TransformToActualHullcurve(traufeLine._InternalLine);
		}

		public override CommonDataNamedLine GetHullcurve()
		{
			HB_DachLine traufeLine = dachLineContainer.FindDachline(dachLine => dachLine._LineType == DachLineType.Traufe);
			// Returns the Traufe line's internal line in local coordinates, without
			// transformation.
			return traufeLine._InternalLine;
		}

		public override List<GeoObjectPolyline> GetView2DPolylines()
		{
			List<GeoObjectPolyline> ret = new List<GeoObjectPolyline>();
			// Produces one transformed polyline per internal line of the container.
			foreach (CommonDataNamedLine namedLine in dachLineContainer.GetInternalLineList())
			{
				ret.Add(GeoToolHB.ConvertNamedLineToPolyline(TransformToActualHullcurve(namedLine)));
			}
			return ret;
		}

		public override void setActualHullcurve(CommonDataNamedLine actualHullcurve)
		{
			HB_DachLine traufeLine = dachLineContainer.FindDachline(dachLine => dachLine._LineType == DachLineType.Traufe);

            var newDachLine = new HB_DachLine(TransformFromActualHullcurve(actualHullcurve));
            newDachLine._LineType = DachLineType.Traufe;
        }

        #endregion

        #region overrides HB_GeoBase
        /// <summary>
        /// Reuses the cached object base only while its geometry id matches this object's id.
        /// Otherwise it looks the Bauteil up by geometry id again.
        /// </summary>
        public override HB_ObjectBase GetObjectBase()
		{
			bool obfromcache = false;

			if (objectBase != null)
			{
                if (objectBase.GetGeoID() == _MyID)
				{
					obfromcache = true;
				}
			}

			if (!obfromcache)
			{
				objectBase = Fachkonzept._Instance.getBauteilByGeoGuid(_MyID);
			}

			return objectBase;
		}
		#endregion


		#region overrides Menu
		public override bool drawObject(localDisplayList GL)
		{
			// Drawing through this entry point always uses the temp style.
			return drawMe(GL, true);
        }
        #endregion

        public override void DefineSerializationData(caldero.SerializationCallback cb)
		{
			// Version 2 writes the old fields as well as the container, so both versions read
			// their fields in a fixed order.
			cb.HandleVersion(2); // Version 2 changes :
			                     //	D) remove singe traufLine/First/Grat and replace it with a list
			int version = cb.SerializationVersion;

            if (cb.SerializationVersion == 2)
            {
				traufeLine = cb.AddObjectNullable(this.traufeLine);
				cb.AddGenericObjectList(this.firstLineList);
				cb.AddGenericObjectList(grateLineList);
				typ = (Dachtyp)cb.AddEnum((int)typ);
				dachLineContainer = cb.AddObjectNullable(this.dachLineContainer);
			}
            else if(cb.SerializationVersion == 1)
			{
				traufeLine = cb.AddObjectNullable(this.traufeLine);
				cb.AddGenericObjectList(this.firstLineList);
				cb.AddGenericObjectList(grateLineList);
				typ = (Dachtyp)cb.AddEnum((int)typ);
			}

            // Base data follows this class's fields, so the same order holds for reading and
            // writing.
            base.DefineSerializationData(cb);

            if (cb.IsReadMode())
			{
                // When reading version 1 data, the Traufe line, every First line and every Grat
                // line become typed lines in the container.
                if (version < 2)
					// convert the old format in the new by adding the old datas
                {
                    var dachLineTraufe = new HB_DachLine(traufeLine);
                    dachLineTraufe._LineType = DachLineType.Traufe;
                    dachLineContainer.AddDachline(dachLineTraufe);

                    foreach (var firstLine in firstLineList)
                    {
                        var dachLineFirst = new HB_DachLine(firstLine);
                        dachLineFirst._LineType = DachLineType.First;
                        dachLineContainer.AddDachline(dachLineFirst);
                    }

                    foreach (var gratLine in grateLineList)
                    {
                        var dachLineGrat = new HB_DachLine(gratLine);
                        dachLineGrat._LineType = DachLineType.Grate;
                        dachLineContainer.AddDachline(dachLineGrat);
                    }
                }
            }
        }

        public override void PerformDeleteObject(bool doSecurityQuery = true)
		{
			base.PerformDeleteObject(doSecurityQuery);
		}

		public override string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
		{
			return "Beim Löschen des Dachs bleiben die Innenwände bestehen!";
		}

		public void SetNewVertexAtAllLines(CommonDataLineVertex oldVertex, CommonDataLineVertex newVertex)
		{
			this.dachLineContainer.SetNewVertexAtAllLines(oldVertex, newVertex);
		}
	}
}
