/*
 * Builds the 3D volumes and 2D views of a kerb ("Bordstein") object along a named calculation
 * line, from profile macros and layer definitions. PerformCalculation runs the macro pass before
 * the layer pass. The macro pass writes a computed offset into each macro's variables and fills
 * each macro part's TemporaryExtrusionLine. The layer pass then reads both to widen and place kerb
 * layers. Each macro part is split at dropped-kerb ranges into sections. Each section is extruded
 * from a start profile and an end profile that can differ in raised or lowered kerb height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeometrieManager;
using zendeRa;
using torvaRel;
using caldero;
using zalroRia;
using solsaBex;
using ObreDex;

namespace calriRo
	{
	/// <summary>
	/// Kerb definition that owns its layer and macro lists and turns them into sub-objects of the
	/// main calculation object.
	/// </summary>
	public class BuildingObjectsDefinitionBordstein : BuildingObjectsDefinitionBase
		{
		/// <summary>
		/// Axis for both passes: the macro pass extrudes along it directly, while the layer pass
		/// works on an arc-segmented copy.
		/// </summary>
		public BuildingObjectsCurveNamedLine 	CalculationLine				= new BuildingObjectsCurveNamedLine();
		private BuildingObjectsDefinitionLayerMacroConnection	layerMacroDefinition = new BuildingObjectsDefinitionLayerMacroConnection();
		/// <summary>
		/// Created anew for each macro in PerformMacroCalculation and used by the section method,
		/// so sections can only be built after that assignment.
		/// </summary>
		VolumeWiederlagerTool extrusiontool;
		sytaTec.GAEBObjectDescriptionBordstein internalGAEBObjectDefinition = new sytaTec.GAEBObjectDescriptionBordstein();

		public BuildingObjectsDefinitionBordstein()
			{
			}
		public override void DefineSerializationData(SerializationCallback cb)
			{
			// Writes format version 1, then the layer and macro connection, then the base data.
			cb.HandleVersion(1);
			SerializationInterface si = cb.AddObject(layerMacroDefinition);
			base.DefineSerializationData(cb);
			}
		public CommonDataNamedLine	GetCalculationLine()
			{
			return CalculationLine.InternalLine;
			}
		public void	BuildObjectData()
			{
			}
		public BuildingObjectsDefinitionLayerMacroConnection   LayerMacroDefinition 
			{
			get { return layerMacroDefinition; }
			set { layerMacroDefinition = value; }
			}
		public sytaTec.GAEBObjectDescriptionBordstein InternalGAEBObjectDefinition
			{
			get { return internalGAEBObjectDefinition; }
			set { internalGAEBObjectDefinition = value; }
			}
		public override void	PerformCalculation(BuildingObjectsDefinitionCalculationContext context)
			{
			if(!context.PerformCompleteCalculation)
				{
				// On a partial run, the current sub-objects are saved once into the temporary
				// list, and only while that list is still empty. A complete run discards them
				// instead.
				if(context.MainCalculationObject.TemporarySubObjectList.Count < 1 && context.MainCalculationObject.SubObjectList.Count > 0)
					context.MainCalculationObject.TemporarySubObjectList.AddRange(context.MainCalculationObject.SubObjectList);
				}
			else context.MainCalculationObject.TemporarySubObjectList.Clear();
				// Whichever branch ran, the sub-objects are always rebuilt from scratch below.
				context.MainCalculationObject.SubObjectList.Clear();
				List<BuildingObjectsBase> macroobjectlist = new List<BuildingObjectsBase>();
				List<BuildingObjectsBase> layerobjectlist = new List<BuildingObjectsBase>();
				// Order matters: the macro pass writes HorizontaleAchseProfileMittelsVerschiebung
				// and fills the parts' TemporaryExtrusionLine, and the layer pass reads both.
				PerformMacroCalculation(context, macroobjectlist);
				PerformLayerCalculation(context,layerobjectlist);


				// Layer results come before macro results in the sub-object list.
				if(layerobjectlist.Count > 0)
				context.MainCalculationObject.SubObjectList.AddRange(layerobjectlist);

				if(macroobjectlist.Count > 0)
				context.MainCalculationObject.SubObjectList.AddRange(macroobjectlist);
			}

		private void PerformLayerCalculation(BuildingObjectsDefinitionCalculationContext context, List<BuildingObjectsBase> newobjectlist)
			{

			if(layerMacroDefinition.LayerList.Count < 1)
				return;

			foreach(BuildingObjectsDefinitionLayer layer in layerMacroDefinition.LayerList)
				{
				// Layers are skipped unless flagged or a complete run is requested; the flag is
				// reset once the layer is processed.
				if(layer.FlagPerformCalculation || context.PerformCompleteCalculation)
					{
					bool bordsteinfound = false;
					double AdditionalWidth = 0;
					layer.FlagPerformCalculation = false;
					// Adds up every value of the three offset variables across all macros.
					// HorizontaleAchseProfileMittelsVerschiebung holds the value the macro pass
					// wrote, so the pass order above feeds this sum.
					foreach(BuildingObjectsDefinitionMacro macro in layerMacroDefinition.MacroList)
						foreach(userVariable var in macro.InternalMacro._Variables.Values.ToList())
							{
							if(var._Name == "HorizontaleAchseProfileMittelsVerschiebung" || var._Name == "VersatzRechterBordsteinProfil" || var._Name == "VersatzLinkerBordsteinProfil")
							  {
							   AdditionalWidth += var._Value;
							   bordsteinfound = true;
							  }
							}

					VolumeLayerTool tool = new VolumeLayerTool();
					foreach(solsaBex.garvotor_interface_oberbauten3D_schicht ls in layer.InternalLayerDef.IF_GetSchichten())
						{
						// Kerb-type layers get width parts only when an offset variable was found.
						// Every other layer is added as is.
						if(ls.IF_GetInternalTyp() ==  solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Bordstein && bordsteinfound)
							{
							VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer ttslayer = tool.AddLayer(ls);
							// Each macro part contributes a width part over its station range,
							// along the extrusion line the macro pass left in that part.
							if(AdditionalWidth > 0)
							  {
							  foreach(BuildingObjectsDefinitionMacro buildmacro in layerMacroDefinition.MacroList)
								{
								foreach(BuildingObjectsDefinitionMacro.MacroDefinitionPart macropart in buildmacro.PartList)
									{
									BuildingObjectsDefinitionMacro.MacroDefinitionPart curmacropart = macropart;
									ttslayer.AddLayerPart(curmacropart.StartStation, curmacropart.EndStation, AdditionalWidth, curmacropart.TemporaryExtrusionLine);
									}
								}
							  }
							}
						else
							{
							VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer ttslayer = tool.AddLayer(ls);
							}
						}
					// The line is copied so that converting it to arc segments leaves the stored
					// calculation line unchanged.
					CommonDataNamedLine calcline = CalculationLine.InternalLine.CreateCopy();
					calcline.CreateLineNewWithArcSegments();
					tool.StartNewLine();
					foreach(CommonDataLineVertex vertex in calcline.VertexList)
						{
						tool.AddLineVertex(vertex);
						}
					// Slope data is set once per macro part, using its checked start and end
					// stations.
					foreach(BuildingObjectsDefinitionMacro buildmacro in layerMacroDefinition.MacroList)
						foreach(BuildingObjectsDefinitionMacro.MacroDefinitionPart macropart in buildmacro.PartList)
							{
							double sstation;
							double estation;
							macropart.GetCheckedStationValues(out sstation, out estation);
							tool.SetSlopeData(sstation,estation);
							}

					if(tool.CreateVolume(true))
					   {
					    // Results are walked from last to first, so objects are appended in
					    // reverse result order. Each volume is followed by a 2D view of its yellow
					    // hull polygons.
					    for(int i = tool.ResultVolumeList.Count -1; i >= 0 ; i--)
							{
					        VolumeLayerTool.ResultVolumeData rsvolcl = tool.ResultVolumeList[i];
							BuildingObjectsVolume3D cvol = new BuildingObjectsVolume3D();
							cvol.InternalVolume = new EmbeddedVolume();
							cvol.InternalVolume.VolumeObject = rsvolcl.Volume;
							cvol.DrawOnly3D = true;
							newobjectlist.Add(cvol);
							BuildingObjectsView2D cv2d = new BuildingObjectsView2D();
							newobjectlist.Add(cv2d);
							foreach(GeoObjectPolyline poline in rsvolcl.HullList)
								{
								BuildingObjectsView2D_Polygon poly = new BuildingObjectsView2D_Polygon(poline);
								poly.ObjectColor = Color.Yellow;
								cv2d.ViewObjectList.Add(poly);
								}
							// The volume takes the colour of the layer entry with the same index
							// as the result.
							rsvolcl.Volume._Color = layer.InternalLayerDef.IF_GetSchichten()[i].IF_GetFarbe();
							}
						}
					}
				}
			}


		private void PerformMacroCalculation(BuildingObjectsDefinitionCalculationContext context, List<BuildingObjectsBase> newobjectlist)
			{
			foreach(BuildingObjectsDefinitionMacro macro in layerMacroDefinition.MacroList)
				{
				bool bordsteinfound = false;
				double Additionalwidth = 0;
				// Sums the thickness of every non-kerb layer entry. The found flag turns true as
				// soon as any entry exists, whatever its type.
				foreach(BuildingObjectsDefinitionLayer layer in layerMacroDefinition.LayerList)
					foreach(garvotor_interface_oberbauten3D_schicht schicht in layer.InternalLayerDef.IF_GetSchichten())
						{
						if(schicht.IF_GetInternalTyp() != solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Bordstein)
							Additionalwidth += schicht.IF_GetDicke();
						bordsteinfound = true;
						}
				// Example: non-kerb thicknesses 0.2 and 0.3 with VersatzRechterBordsteinProfil 0.1
				// give 0.4, which is written into HorizontaleAchseProfileMittelsVerschiebung.
				if(bordsteinfound)
					{
					foreach(userVariable var in macro.InternalMacro._Variables.Values.ToList())
						{
						if(var._Name == "VersatzRechterBordsteinProfil")
							Additionalwidth -= var._Value;
						}
					foreach(userVariable var in macro.InternalMacro._Variables.Values.ToList())
						{
						if(var._Name == "HorizontaleAchseProfileMittelsVerschiebung")
							var._Value = Additionalwidth;
						}
					}
				// The macro is rebuilt after its variables change, so its coordinates and
				// polylines reflect the new offset.
				macroManager.createInternalReferences(macro.InternalMacro);
				macro.InternalMacro.refreshAllCoordinates();
				macro.InternalMacro.createAllPolyLines();
				extrusiontool = new VolumeWiederlagerTool();
				// A fresh tool per macro, with its axis taken from the calculation line.
				extrusiontool.CreateAxisDataByCommonLine(CalculationLine.InternalLine, 0);
				// Only flagged parts are rebuilt, unless a complete run is requested; each flag is
				// cleared before its part is built.
				foreach(BuildingObjectsDefinitionMacro.MacroDefinitionPart partonline in macro.PartList)
					if(partonline.PerformCalculation || context.PerformCompleteCalculation)
						{
						partonline.PerformCalculation = false;
						PerformCreateVolumesOnPart(context, macro, partonline, newobjectlist);
						}
				}
			}
		private void	PerformCreateVolumesOnPart(BuildingObjectsDefinitionCalculationContext context, BuildingObjectsDefinitionMacro macro, BuildingObjectsDefinitionMacro.MacroDefinitionPart partonline, List<BuildingObjectsBase> newobjectlist)
			{
			partonline.TemporaryExtrusionLine.Clear();
			partonline.GetCheckedStationValues(out double startstation, out double endstation);
			// Without dropped kerbs, the whole checked range is one raised section.
			if(partonline.DroppedKerbList.Count < 1)
				{
				PerformCreateVolumesOnPartSection(context, macro, partonline, startstation, false, endstation, false,false, newobjectlist);
				}
			else 
				{
				// Each dropped kerb adds four sections: raised up to its start, a ramp down over
				// Offset, a lowered middle, and a ramp back up. Example: part 0–100 with a kerb
				// 40–60 and Offset 2 gives 0–40, 40–42, 42–58, 58–60, and the final section
				// 60–100.
				double sstation = startstation;
				foreach(BuildingObjectsDefinitionMacro.MacroDefinitionPart.MacroDefinitionPartDroppedKerb dk in partonline.DroppedKerbList)
					{
					PerformCreateVolumesOnPartSection(context, macro, partonline, sstation, false, dk.StartStation, false, false, newobjectlist);
					PerformCreateVolumesOnPartSection(context, macro, partonline, dk.StartStation, false, dk.StartStation + dk.Offset, true, true, newobjectlist);
					PerformCreateVolumesOnPartSection(context, macro, partonline, dk.StartStation + dk.Offset, true, dk.EndStation - dk.Offset, true, false,newobjectlist);
					PerformCreateVolumesOnPartSection(context, macro, partonline, dk.EndStation - dk.Offset, true, dk.EndStation, false, true, newobjectlist);
					sstation = dk.EndStation;
					}
				PerformCreateVolumesOnPartSection(context, macro, partonline,sstation, false, endstation, false, false,newobjectlist);
				}
			// Adjacent sections share their end stations, so repeated points at the joins are
			// removed.
			partonline.TemporaryExtrusionLine.RemoveDoublePoints();
			}
		private void	PerformCreateVolumesOnPartSection(BuildingObjectsDefinitionCalculationContext context, BuildingObjectsDefinitionMacro macro, BuildingObjectsDefinitionMacro.MacroDefinitionPart partonline, double startstation, bool isstartabsenkung, double endstation, bool isendabsenkung, bool isStraightSection, List<BuildingObjectsBase> newobjectlist)
			{
			// Two independent copies let the start and end profiles differ in kerb height without
			// changing the stored macro.
			garvotorProfileMacro stmacro = SerializationTool.DeepClone(macro.InternalMacro);
			garvotorProfileMacro entmacro = SerializationTool.DeepClone(macro.InternalMacro);

			macroManager.createInternalReferences(stmacro);
			
			stmacro._UseHoherAuftritt = !isstartabsenkung;
			stmacro.refreshAllCoordinates();
			stmacro.createAllPolyLines();

			macroManager.createInternalReferences(entmacro);
			
			entmacro._UseHoherAuftritt = !isendabsenkung;
			entmacro.refreshAllCoordinates();
			entmacro.createAllPolyLines();
			int k = 0;
			// Each macro part becomes its own volume, extruded from the start clone's polyline to
			// the end clone's polyline at the same index.
			for(int i = 0; i < macro.InternalMacro._MacroParts.Count; i++)
				{
				partOfMacro startpart = stmacro._MacroParts[i];
				partOfMacro endpart = entmacro._MacroParts[i];
				extrusiontool.ClearVolumeData();
				extrusiontool.StartObjectCreation(startpart._Name, startpart._DisplayFillColor, (GARVOTORMaterial)null);
				int stindex = extrusiontool.CreateCrossSectionCreationByPolyline(startpart._PolyLine, new GeoPoint(0,0), startpart._Name, 1);
				int entindex = extrusiontool.CreateCrossSectionCreationByPolyline(endpart._PolyLine, new GeoPoint(0,0), endpart._Name, 1);
				// The start profile is placed at the start station and at every axis station
				// strictly inside the range, plus arc ranges. The end profile appears only at the
				// end station.
				bool scs = extrusiontool.CreateCrossSectionAtStationValue(stindex, startstation, VolumeWiederlagerTool.crossSectionType.inner, 2,2);
				foreach(dalnoRix.EQPAxisTool.EQPTAxisStationDef station in extrusiontool.AxisDef.AxisStations)
					{
					if(station.StationValue > startstation && station.StationValue < endstation)
						{
						bool itscs = extrusiontool.CreateCrossSectionAtStationValue(stindex, station.StationValue, VolumeWiederlagerTool.crossSectionType.inner, 2,2);
						}
					}
				extrusiontool.CreateCrossSectionOnArcRanges(stindex, startstation, endstation, 5);
				bool ecs = extrusiontool.CreateCrossSectionAtStationValue(entindex, endstation, VolumeWiederlagerTool.crossSectionType.inner, 2,2);


				// Only a complete run triangulates and colours the volume; a partial run builds
				// the axis data and sections only.
				if(context.PerformCompleteCalculation)
					{
					bool ccv = extrusiontool.CreateTriangulation(true);
					extrusiontool.CurrentVolumeObject._Color = startpart._DisplayFillColor;
					extrusiontool.CurrentVolumeObject._RuntimeCreationObject = startpart;
					}
				else 
					{
					extrusiontool.CreateCompleteAxisDataAndSection(true);
					}
					
					// Each macro segment with at least two points becomes a straight first-to-last
					// span in Y/Z for the 2D view. Shorter segments are dropped.
					List<lineSegment>	lslist = macro.InternalMacro._Segments.Values.ToList();
					List<SegmentEntry>	sega = new List<SegmentEntry>();
				
					foreach(lineSegment	ls in lslist)
						{
						if(ls._PointList.Count >= 2)
						{
							SegmentEntry	se = new SegmentEntry();
							se.pa.setCoord(ls._PointList[0]._Y, ls._PointList[0]._Z);
							se.pe.setCoord(ls._PointList[ls._PointList.Count-1]._Y, ls._PointList[ls._PointList.Count-1]._Z);
							sega.Add(se);
						}
						}
					// Sorted by the Y of each span's midpoint.
					sega.Sort();
					BuildingObjectsView2D buv2d = new BuildingObjectsView2D();
					newobjectlist.Add(buv2d);
					foreach(SegmentEntry se in sega)
						{
						BuildingObjectsView2D_Polygon poly= new BuildingObjectsView2D_Polygon(extrusiontool.CreatePolylineView2D(se.pa, se.pe));
						buv2d.ViewObjectList.Add(poly);
						}
				// k counts loop passes, so only the first macro part's creation polyline goes into
				// the part's extrusion line.
				if(k == 0)
					partonline.TemporaryExtrusionLine.PL.AddRange(extrusiontool.CreationResultPolyline.PL);


				BuildingObjectsVolume3D buildingobject = new BuildingObjectsVolume3D();
				buildingobject.InternalVolume = new EmbeddedVolume();
				buildingobject.InternalVolume.VolumeObject = extrusiontool.CurrentVolumeObject;
				buildingobject.DrawOnly3D = true;
				newobjectlist.Add(buildingobject);
				k++;
				}
			}
		/// <summary>
		/// One profile segment span, from start point pa to end point pe, compared by midpoint Y.
		/// </summary>
		private class SegmentEntry: IComparable<SegmentEntry>
			{
			public GeoPoint pa = new GeoPoint();
			public GeoPoint pe = new GeoPoint();
			public int CompareTo(SegmentEntry other)
				{
				GeoPoint	dummy = new GeoPoint();
				// The midpoint buffer is reused for both points; each Y is read right after its
				// own calculation.
				GeoTool.Get().CalculateMidPoint(this.pa, this.pe, ref dummy);
				double Tmen = dummy.Y;
				GeoTool.Get().CalculateMidPoint(other.pa, other.pe, ref dummy);
				double Vgl = dummy.Y;
				return Tmen.CompareTo(Vgl);
				}
			}
		}
		}
