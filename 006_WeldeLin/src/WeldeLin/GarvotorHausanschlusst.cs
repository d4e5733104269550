/*
 * Turns a house connection's trench and pipe into 3D calculation solids and quantity containers
 * for excavation, bedding, planum, dewatering and pipe. CreateCut builds one trench solid from the
 * cross-section stations in quantityStationListCut. It wraps that solid in a VolumenObjektSewer,
 * then fills it with quantities through either createSymbolicREB_Obj (metre mode) or
 * addRebCutVolume (one volume per station interval), and adds it to AushubObjekte. Shared fields
 * tie the parts together: GrabenverlaengerungAnfang and PitProlongation lengthen the trench at its
 * start and end, and a nonzero kostentraegerStation splits the quantities into a first part and a
 * private part. CreatePlanum and CreatePitDeWatering add containers to numericQuantities, and
 * createREB_Pipe3D rebuilds calcCylinders3D with an OZ from GetPipeOZ for each segment.
 */
using zendaZa;
using solsaBex;
using solvino;
using solvino.CalleVia;
using fennoNor;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ObreDex;
using System.Linq;
using static solvino.Einheiten;
using A;

namespace WeldeLin
{
  public partial class GarvotorHausanschluss : weldelinObjekt, lorlaZa.garvotor_interface_drawable, dalbetia.dalbetia_interface, lorlaZa.garvotor_interface_grip, IComparable<GarvotorHausanschluss>, solsaBex.IGlobalChangeable, lorlaZa.IRegenerateLocalGraphic, ICalleViaImportUpdatable
	{
		/// <summary>
		/// Adds one or two symbolic solids with their quantity containers to kv3d, covering
		/// startStation to endStation. If IsQuantityTakeOff rejects the OZ, it returns without
		/// building any solid. When kostentraegerStation is nonzero, the range is cut there: the
		/// second solid gets a private container linked to cLinkPrivate, with startStat set to the
		/// cut station.
		/// </summary>
		public void createSymbolicREB_Obj(double startStation, double endStation, GeometrieManager.GeoObjectPolyline3D middleAxis, VolumenObjektSewer kv3d, isl_mengenTypen mType, QtoTypes mType2, double singDepth = 0.0, string OZ = "")
		{
			Einheit iLE = Einheit.m;
			string bezeichnung = "";
			double sectionLength = 0.0, Strecke = 0.0, Tiefe = 0.0;

			VolumeObject3D wTool1 = null;
			VolumeObject3D wTool2 = null;
			if (mType == isl_mengenTypen.Aushub)
			{
				// For excavation the OZ and unit come from the connection depth, queried at 0.001
				// below singDepth. Other types keep the passed OZ and read only the unit, with m3
				// as the fallback.
				OZ = (WeldeLin.Get().GetOZAndTextByConnDepth(this, singDepth - 0.001, entwaesserungsType, anschlussType, out bezeichnung, out iLE));
			}
			else
			{
				iLE = WeldeLin.Get().GetUnitFromLV(OZ, Einheit.m3);
			}
			if (WeldeLin.Get().IsQuantityTakeOff(OZ, mType2, KostentraegerID))
			{
				QuantityContainer quantityContainer = new QuantityContainer(OZ, Einheit.Stck, mType.ToString(), mType2, GetCalculationValuesByStation(startStation));
				quantityContainer.BrzOrtID = getBrzOrtIDbrzFormat(startStation);
				var significantCostID = GetSignificantCostID(startStation);
				if (mType == isl_mengenTypen.Aushub)
				{
					// meanDepth averages the cover at both ends, and Tiefe averages the two invert
					// heights. Example: ground 100 and Z 98 at the start, ground 99.5 and invert
					// 98.5 at the end give meanDepth (2 + 1) / 2 = 1.5 and Tiefe 98.25. The solid
					// is then placed at 98.25 + 0.75 = 99.0.
					double meanDepth = (ConnectingPoint.GelHoehe - (double)ConnectingPoint.Z + (EndPoint.GelHoehe - HoeheSohleEnde)) / 2.0;
					Tiefe = (((double)ConnectingPoint.Z + HoeheSohleEnde) / 2.0);
					// A kostentraegerStation of zero means no split, so one solid spans the whole
					// range.
					if (kostentraegerStation == 0)
					{
						wTool1 = createSymbolicObject(middleAxis, mType.ToString(), Tiefe + meanDepth / 2.0, startStation, endStation);
					}
					else
					{
						wTool1 = createSymbolicObject(middleAxis, mType.ToString(), Tiefe + meanDepth / 2.0, startStation, kostentraegerStation);
						wTool2 = createSymbolicObject(middleAxis, mType.ToString(), Tiefe + meanDepth / 2.0, kostentraegerStation, endStation);
					}
				}
				else if (mType == isl_mengenTypen.Auflager)
				{
					// Bedding runs from the elevation at PitSub minus AuflagerStaerke down to the
					// end invert minus AuflagerStaerke. In the split case, the elevation read at
					// the cut station ends the first piece and also starts the second, so the two
					// pieces meet.
					Tiefe = getPitOrPipeElevationAtStation(PitSub, false) - AuflagerStaerke;
					if (kostentraegerStation == 0)
					{
						Strecke = (HoeheSohleEnde - AuflagerStaerke);
						wTool1 = createSymbolicObject(middleAxis, mType.ToString(), Tiefe, Strecke, startStation, endStation);
					}
					else
					{
						Strecke = (getPitOrPipeElevationAtStation(kostentraegerStation, true));
						wTool1 = createSymbolicObject(middleAxis, mType.ToString(), Tiefe, Strecke, startStation, kostentraegerStation);
						Tiefe = (Strecke);
						Strecke = (HoeheSohleEnde - AuflagerStaerke);
						wTool2 = createSymbolicObject(middleAxis, mType.ToString(), Tiefe, Strecke, kostentraegerStation, endStation);
					}
				}
				// With no second solid, one container takes the full length. Example: stations 2
				// to 12 record 10.
				if (wTool2 == null)
				{
					sectionLength = (endStation - startStation);
					quantityContainer.AddSingleQuantity(870f.xf(), sectionLength);
					kv3d.AddCalcVolume(wTool1, quantityContainer);
					return;
				}
				// In the split case the first container only takes start to cut station. The
				// remainder goes into a separate private container placed at the cut station.
				sectionLength = (kostentraegerStation - startStation);
				quantityContainer.AddSingleQuantity(869f.xf(), sectionLength);
				kv3d.AddCalcVolume(wTool1, quantityContainer);
				QuantityContainer quantityContainer1 = new QuantityContainer(OZ, Einheit.m, mType.ToString(), mType2, cLinkPrivate);
				quantityContainer1.BrzOrtID = getBrzOrtIDbrzFormat(kostentraegerStation);
				sectionLength = (endStation - kostentraegerStation);
				quantityContainer1.AddSingleQuantity(871f.xf(), sectionLength);
				quantityContainer1.startStat = kostentraegerStation;
				quantityContainer1.IsPrivate = true;
				kv3d.AddCalcVolume(wTool2, quantityContainer1);
			}
		}

		/// <summary>
		/// Straight-line length from the station run and the height difference. Example: run 3 and
		/// rise 4 give 5.
		/// </summary>
		private double GetLenght3D(double start, double end, double z1, double z2)
		{
			double run = end - start;
			double rise = z2 - z1;
			return Math.Sqrt(run * run + rise * rise);
		}

		/// <summary>
		/// Builds a solid between two stations and adds it to kv3d with an excavation container.
		/// Through ref, it replaces the caller's tool with a new VolumeWiederlagerTool, so
		/// afterwards the caller holds the tool of the last segment. Both profiles use the larger
		/// width pair of the two stations, so their cut areas share one width.
		/// </summary>
		private void addRebCutVolume(ref VolumenObjektSewer kv3d, ref VolumeWiederlagerTool tool, GeometrieManager.GeoObjectPolyline3D locAxis, quantityObjAtStation qO1, quantityObjAtStation qO2)
		{
			string txt = "";
			WidthPair widthPair = null;

			widthPair = (qO1.GetMaxWidth(qO2));
			tool = new VolumeWiederlagerTool();
			tool.CreateAxisDataByPolyline3D(locAxis);
			txt = 879f.xf() + nummer + 860f.xf() + WeldeLin.F(qO1.station);
			tool.StartObjectCreation(txt, System.Drawing.Color.Brown, null);

			string OZ, Bezeichnung;
			double Beginn = qO1.station + GrabenverlaengerungAnfang;
			// Profiles are placed at station plus GrabenverlaengerungAnfang, with the shifted
			// station as their label. A failed profile is logged with the unshifted station, and
			// building the solid carries on.
			if (!tool.CreateCrossSectionAtStationValue(tool.CreateCrossSectionCreationByPolyline(qO1.getCutAreaAsPoly(widthPair), new GeometrieManager.GeoPoint(0.0, 0.0), Beginn.ToString(), 1.0), Beginn, getCS_type(qO1), qO1.PitWidth.leftWidth, qO1.PitWidth.rightWidth))
			{
				addLocalError(qO1.station);
			}

			Beginn = qO2.station + GrabenverlaengerungAnfang;
			if (!tool.CreateCrossSectionAtStationValue(tool.CreateCrossSectionCreationByPolyline(qO2.getCutAreaAsPoly(widthPair), new GeometrieManager.GeoPoint(0.0, 0.0), Beginn.ToString(), 1.0), Beginn, getCS_type(qO2), qO2.PitWidth.leftWidth, qO2.PitWidth.rightWidth))
			{
				addLocalError(qO2.station);
			}
			bool ergb = tool.CreateTriangulation();
			Einheit iLE;
			// The OZ is chosen by the deeper of the two stations.
			OZ = (WeldeLin.Get().GetOZAndTextByConnDepth(this, Math.Max(qO1.Depth, qO2.Depth), entwaesserungsType, anschlussType, out Bezeichnung, out iLE));
			if (!WeldeLin.Get().IsQuantityTakeOff(OZ, QtoTypes.Aushub, KostentraegerID))
			{
				return;
			}
			QuantityContainer quantityContainer = new QuantityContainer(OZ, Einheit.m3, Bezeichnung, QtoTypes.Aushub, GetCalculationValuesByStation(qO1.station));
			quantityContainer.BrzOrtID = getBrzOrtIDbrzFormat(qO1.station);
			quantityContainer.MengeEinheit = (iLE);
			// For m3 the volume is a mean cuboid: interval length times total width times the
			// depths at both ends. Planum mode uses the cut thickness in place of the full depth.
			if (iLE == Einheit.m3)
			{
				if (ExcavationModePlanum)
				{
					quantityContainer.FromFormattableFunc(FormulaCollection.AverageQuader, ("Länge", qO2.station - qO1.station), ("Breite", widthPair.TotalWidth), ("von Tiefe", qO1.CutThickness), ("bis Tiefe", qO2.CutThickness));
				}
				else
				{
					quantityContainer.FromFormattableFunc(FormulaCollection.AverageQuader, ("Länge", qO2.station - qO1.station), ("Breite", widthPair.TotalWidth), ("von Tiefe", qO1.Depth), ("bis Tiefe", qO2.Depth));
				}
			}
			// For a metre unit only the interval length is recorded.
			if (iLE == Einheit.m)
			{
				quantityContainer.AddSingleQuantity("Länge", qO2.station - qO1.station);
			}
			quantityContainer.IsPrivate = IsPrivatePart(qO1.station);
			kv3d.AddCalcVolume(tool.CurrentVolumeObject, quantityContainer);
		}

		/// <summary>
		/// Needs at least two axis points and two cut stations, and otherwise only shows a message.
		/// The first pass builds one continuous trench solid for display. The second pass fills
		/// kv3d with quantities, either as metre objects or as one cut volume per interval.
		/// </summary>
		private void CreateCut(GeometrieManager.GeoObjectPolyline3D locAxis)
		{
			if (locAxis.PL.Count < 2)
			{
				DialogResult dialogResult = garvotorMessageBox.ShowMessage(881f.xf(), 47f.xf());
			}
			else if (quantityStationListCut.Count < 2)
			{
				DialogResult dialogResult = garvotorMessageBox.ShowMessage(886f.xf(), 47f.xf());
			}
			else
			{
				double Beginn = 0.0;
				VolumeWiederlagerTool wTool = new VolumeWiederlagerTool();
				wTool.CreateAxisDataByPolyline3D(locAxis);
				wTool.StartObjectCreation(879f.xf() + nummer, System.Drawing.Color.Brown, null);
				// With a start extension, the first profile is repeated at station 0 so the solid
				// reaches back to the trench start.
				if (GrabenverlaengerungAnfang > 0.0)
				{
					bool ergb = wTool.CreateCrossSectionAtStationValue(wTool.CreateCrossSectionCreationByPolyline(quantityStationListCut[0].getCutAreaAsPoly(quantityStationListCut[0].PitWidth), new GeometrieManager.GeoPoint(0.0, 0.0), 22184f.xf(), 1.0), 0.0, getCS_type(quantityStationListCut[0]), quantityStationListCut[0].PitWidth.leftWidth, quantityStationListCut[0].PitWidth.rightWidth);
				}
				for (int i = 0; i < quantityStationListCut.Count; i++)
				{
					// A station within 0.002 of the next one is skipped, while the last station is
					// always placed. Example: 1.000, 1.001, 2.0 place only 1.001 and 2.0.
					if (i >= quantityStationListCut.Count - 1 || Math.Abs(quantityStationListCut[i + 1].station - quantityStationListCut[i].station) >= 0.002)
					{
						Beginn = quantityStationListCut[i].station + GrabenverlaengerungAnfang;
						bool ergb = wTool.CreateCrossSectionAtStationValue(wTool.CreateCrossSectionCreationByPolyline(quantityStationListCut[i].getCutAreaAsPoly(quantityStationListCut[i].PitWidth), new GeometrieManager.GeoPoint(0.0, 0.0), Beginn.ToString(), 1.0), Beginn, getCS_type(quantityStationListCut[i]), quantityStationListCut[i].PitWidth.leftWidth, quantityStationListCut[i].PitWidth.rightWidth);
					}
				}
				// Extends the solid past the last station by PitProlongation, reusing the last
				// profile; like the loop, the station is shifted by the start extension.
				if (PitProlongation > 0.0)
				{
					if (quantityStationListCut.Count > 0)
					{
						Beginn = (quantityStationListCut.Last().station + GrabenverlaengerungAnfang + PitProlongation);
						bool ergb = wTool.CreateCrossSectionAtStationValue(wTool.CreateCrossSectionCreationByPolyline(quantityStationListCut.Last().getCutAreaAsPoly(quantityStationListCut.Last().PitWidth), new GeometrieManager.GeoPoint(0.0, 0.0), Beginn.ToString(), 1.0), Beginn, getCS_type(quantityStationListCut.Last()), quantityStationListCut.Last().PitWidth.leftWidth, quantityStationListCut.Last().PitWidth.rightWidth);
					}
					else
					{
						GARVOTOR_errorList._Instance.addError("Aushub am Hausanschluss: " + nummer, ISL_ErrorTyp.Warnung);
					}
				}
				bool ergb2 = wTool.CreateTriangulation();

				// kv3d holds the full trench solid, and the quantity solids created below are
				// added to it.
				VolumenObjektSewer kv3d = new VolumenObjektSewer(wTool.CurrentVolumeObject, System.Guid.NewGuid(), QtoTypes.Aushub, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);
				double pitStart = PitSub;
				double pitEnd = pitEndCalc;
				if (WeldeLin.Get().isConnctorCutAsMeter(this))
				{
					// Metre mode starts at PitSub minus the start extension. A result just below
					// zero (above -0.01) is treated as rounding and set to 0.
					double trenchStart = pitStart - grabenverlaengerungAnfang;
					if (trenchStart < 0.0 && trenchStart > -0.01)
					{
						trenchStart = 0.0;
					}
					pitEnd += PitProlongation;
					// One symbolic object is made per interval, using the deeper of its two
					// stations to pick the OZ. The first interval starts at trenchStart and the
					// last ends at pitEnd. Because the first interval is tested before the last,
					// with exactly two stations the only interval ends at the second station.
					if (WeldeLin.Get().isMeterAsSection)
					{
						double vabStat = trenchStart, vbise = 0.0, bezTiefe = 0.0;
						for (int i = 0; i < quantityStationListCut.Count - 1; i++)
						{
							if (i >= quantityStationListCut.Count - 1 || Math.Abs(quantityStationListCut[i + 1].station - quantityStationListCut[i].station) >= 0.002)
							{
								if (i == 0)
								{
									vbise = quantityStationListCut[i + 1].station;
								}
								else if (i == quantityStationListCut.Count - 2)
								{
									vabStat = quantityStationListCut[i].station;
									vbise = pitEnd;
								}
								else
								{
									vabStat = quantityStationListCut[i].station;
									vbise = quantityStationListCut[i + 1].station;
								}
								bezTiefe = Math.Max(quantityStationListCut[i].Depth, quantityStationListCut[i + 1].Depth);
								createSymbolicREB_Obj(vabStat, vbise, locAxis, kv3d, isl_mengenTypen.Aushub, QtoTypes.Aushub, bezTiefe);
							}
						}
					}
					else
					{
						// A single object spans the whole trench, with the OZ chosen by the deeper
						// of the start and end cover.
						createSymbolicREB_Obj(trenchStart, pitEnd, locAxis, kv3d, isl_mengenTypen.Aushub, QtoTypes.Aushub, Math.Max(ConnectingPoint.GelHoehe - (double)ConnectingPoint.Z, EndPoint.GelHoehe - HoeheSohleEnde));
					}
				}
				else
				{
					if (GrabenverlaengerungAnfang > 0.0)
					{
						// The start extension is a copy of the first profile at a rounded station
						// offset by GrabenverlaengerungAnfang. It is joined to the first station
						// as its own volume.
						quantityObjAtStation quantityObjAtStation = quantityStationListCut[0].createCopy();
						quantityObjAtStation.createRoundedStationByOffset(quantityStationListCut[0].station, GrabenverlaengerungAnfang);
						addRebCutVolume(ref kv3d, ref wTool, locAxis, quantityObjAtStation, quantityStationListCut[0]);
						pitStart = quantityObjAtStation.station;
					}
					for (int i = 0; i < quantityStationListCut.Count - 1; i++)
					{
						// Intervals shorter than 0.002 get no volume. Unlike the display loop, the
						// last pair gets no exception here.
						if (Math.Abs(quantityStationListCut[i + 1].station - quantityStationListCut[i].station) >= 0.002)
						{
							addRebCutVolume(ref kv3d, ref wTool, locAxis, quantityStationListCut[i], quantityStationListCut[i + 1]);
						}
					}
					if (PitProlongation > 0.0)
					{
						if (quantityStationListCut.Count > 0)
						{
							// The end prolongation copies the last profile at last station plus
							// PitProlongation, so that segment has a constant cross-section.
							quantityObjAtStation quantityObjAtStation2 = quantityStationListCut.Last().createCopy();
							quantityObjAtStation2.station = (quantityStationListCut.Last().station + PitProlongation);
							addRebCutVolume(ref kv3d, ref wTool, locAxis, quantityStationListCut.Last(), quantityObjAtStation2);
						}
						pitEnd += PitProlongation;
					}
				}
				AushubObjekte.Add(kv3d);
			}
		}

		private void addLocalError(double errorStat)
		{
			// The station is formatted with two decimals.
			GARVOTOR_errorList._Instance.addError(249949f.xf() + Nummer + " kann nicht bei Stat. " + garvotorFormat.format(errorStat, 2) + " hergestellt werden");
		}

		/// <summary>
		/// Adds one m2 container for each interval of the filtered planum stations, using the
		/// earlier station's total width and the station difference. Intervals under 0.002 are
		/// skipped except the final one. Example: stations 0, 0.001, 5 give only the interval 0.001
		/// to 5.
		/// </summary>
		private void CreatePlanum()
		{
			string oz = WeldeLin.Get().GetOZbyName("Planum " + anschlussType.ToString(), this);
			if (!WeldeLin.Get().IsQuantityTakeOff(oz, QtoTypes.Planum, KostentraegerID))
			{
				return;
			}
			QuantityContainer item;
			List<quantityObjAtStation> list = filterPlanumStations();
			for (int i = 0; i < list.Count - 1; i++)
			{
				if (i >= list.Count - 2 || Math.Abs(list[i + 1].station - list[i].station) >= 0.002)
				{
					item = new QuantityContainer(oz, Einheit.m2, 890f.xf() + ToString() + 860f.xf() + WeldeLin.F(list[i].station), QtoTypes.Planum, GetCalculationValuesByStation(list[i].station));
					item.IsPrivate = IsPrivatePart(list[i].station);
					item.FromFormattableFunc(FormulaCollection.DiffRectangle, ("Breite", list[i].totalWidth), ("von Station", list[i + 1].station), ("bis Station", list[i].station));
					numericQuantities.Add(item);
				}
			}
		}

		private void CreatePitDeWatering()
		{
			// Dewatering is a length from pitStartCalc to pitEndCalc plus PitProlongation, and the
			// text notes any start or end extension.
			if (isDewatering)
			{
				string oz = WeldeLin.Get().GetOZbyName("Wasserhaltung " + anschlussType.ToString(), this);
				if (!WeldeLin.Get().IsQuantityTakeOff(oz, QtoTypes.Wasserhaltung, KostentraegerID))
				{
					return;
				}
				QuantityContainer quantityContainer = new QuantityContainer(oz, Einheit.m, 1351f.xf() + ToString(), QtoTypes.Wasserhaltung, cLink);
				double pitEndWithProlongation = pitEndCalc + PitProlongation;
				double diffGraben = pitEndWithProlongation - pitStartCalc;
				string text = 870f.xf();
				if (GrabenverlaengerungAnfang > 0.0 || PitProlongation > 0.0)
				{
					text += 1367f.xf();
				}
				// A cost station splits the length. Example: start 0, end 10, prolongation 1, cost
				// station 6 give 6 on the first container and 5 on the private one. Without a cost
				// station the single container gets 11.
				if (KostentraegerStation > 0.0)
				{
					diffGraben = KostentraegerStation - pitStartCalc;
					QuantityContainer quantityContainer2 = new QuantityContainer(oz, Einheit.m, 1351f.xf() + ToString(), QtoTypes.Wasserhaltung, cLinkPrivate, true);
					// privateText is copied before the start extension text is appended, so the start
					// extension is only noted on the first part and the end prolongation only on
					// the private part.
					string privateText = text;
					if (GrabenverlaengerungAnfang > 0.0)
					{
						text = text + 1371f.xf() + garvotorFormat.format(GrabenverlaengerungAnfang, 3) + "] ";
					}
					if (PitProlongation > 0.0)
					{
						privateText = privateText + 1382f.xf() + garvotorFormat.format(PitProlongation, 3) + "] ";
					}
					quantityContainer2.AddSingleQuantity(privateText, pitEndWithProlongation - KostentraegerStation);
					numericQuantities.Add(quantityContainer2);
				}
				else
				{
					if (GrabenverlaengerungAnfang > 0.0)
					{
						text = text + 1371f.xf() + garvotorFormat.format(GrabenverlaengerungAnfang, 3) + "] ";
					}
					if (PitProlongation > 0.0)
					{
						text = text + 1391f.xf() + garvotorFormat.format(PitProlongation, 3) + "] ";
					}
				}
				quantityContainer.AddSingleQuantity(text, diffGraben);
				numericQuantities.Add(quantityContainer);
			}
		}

		/// <summary>
		/// Looks up the pipe OZ in dtOptionsPipeList by material and diameter, plus the
		/// manufacturer when one is set. The diameter is truncated to an int, so 150.7 matches 150.
		/// Returns an empty string when data is not loaded, material or diameter is missing, or no
		/// row decides.
		/// </summary>
		public string GetPipeOZ(bool showErrors = true)
		{
			if (!WeldeLin.Get().isDataLoaded)
			{
				return "";
			}
			if (WeldeLin.Get().isPositionAtObjects)
			{
				return GetIndividualOZByType(isl_mengenTypen.Rohr);
			}
			if (Material == "" || Durchmesser == 0)
			{
				GARVOTOR_errorList._Instance.addError(1393f.xf() + Nummer + 1413f.xf());
				return "";
			}
			string filter = 1461f.xf() + Material + 67f.xf() + ((int)Durchmesser).ToString() + 1479f.xf();
			if (PipeManufactor != "")
			{
				filter = 1461f.xf() + Material + 67f.xf() + ((int)Durchmesser).ToString() + 1485f.xf() + PipeManufactor + 1479f.xf();
			}
			DataRow[] array = WeldeLin.Get().dtOptionsPipeList.Select(filter);
			// A single match wins outright. With several matches, the first row with a blank
			// MaterialKode is taken. If there is none, nothing is logged and the result is empty.
			if (array.Length == 1)
			{
				return array[0]["leistungsPositionOZ"].ToString();
			}
			if (array.Length > 1)
			{
				foreach (DataRow dataRow in array)
				{
					if (dataRow["MaterialKode"].ToString().Trim() == "")
					{
						return dataRow["leistungsPositionOZ"].ToString();
					}
				}
			}
			else if (array.Length == 0 & showErrors)
			{
				GARVOTOR_errorList._Instance.addError(1393f.xf() + Nummer + 1456f.xf() + Material + 1496f.xf() + ((int)Durchmesser).ToString() + 1512f.xf() + PipeManufactor + 1529f.xf());
			}
			return "";
		}

		public void drawmanhole3D(lorlaZa.localDisplayList GL)
		{
			// Only a present end manhole is drawn.
			if (endManhole != null)
			{
				endManhole.draw3DObjects(GL);
			}
		}

		public void drawCalcCylinders(lorlaZa.localDisplayList GL)
		{
			foreach (SewerParts3D item in calcCylinders3D)
			{
				bool erg = item.drawObject(GL);
			}
		}

		private List<connVertex> InsertCostStation(List<connVertex> middleAxis)
		{
			List<connVertex> list = new List<connVertex>();
			for (int i = 0; i < middleAxis.Count; i++)
			{
				if (middleAxis[i].innerStation < kostentraegerStation)
				{
					if (middleAxis[i].innerStation > kostentraegerStation)
					{
						GeometrieManager.GeoPoint3D geoPoint3D = GeometrieManager.GeoTool.Get().interpolPoint3DInterface(middleAxis[i], middleAxis[i + 1], kostentraegerStation - middleAxis[i].innerStation);
						list.Add(new connVertex(((GeometrieManager.GeoPoint)geoPoint3D).X, ((GeometrieManager.GeoPoint)geoPoint3D).Y, ((GeometrieManager.GeoPoint)geoPoint3D).Z)
						{
							innerStation = kostentraegerStation
						});
					}
				}
				list.Add(middleAxis[i]);
			}
			return list;
		}

		public void createREB_Pipe3D(bool showErrors)
		{
			// The cylinders are rebuilt from scratch on each call, so repeated calls do not pile
			// up segments.
			calcCylinders3D.Clear();
			List<connVertex> pipeMiddleAxis = getPipeMiddleAxis();
			if (kostentraegerStation > 0.0)
			{
				pipeMiddleAxis = InsertCostStation(pipeMiddleAxis);
			}
			pipe3D pipe3D = null;
			for (int i = 0; i < pipeMiddleAxis.Count - 1; i++)
			{
				// One cylinder per pair of consecutive axis vertices, with the outer radius.
				// GetPipeOZ runs for each segment, so with showErrors a lookup error is logged
				// once per segment.
				pipe3D = new pipe3D(pipeMiddleAxis[i], pipeMiddleAxis[i + 1], AussenDurchmesserInM / 2.0, 20, false, GetColorByType(entwaesserungsType), this, 577f.xf());
				pipe3D.OZ = (GetPipeOZ(showErrors));
				pipe3D.shortText = 884f.xf() + durchmesser + "/" + material;
				pipe3D.length = (GeometrieManager.GeoTool.Get().CoordDistance3D(pipeMiddleAxis[i].X, pipeMiddleAxis[i].Y, pipeMiddleAxis[i].Z, pipeMiddleAxis[i + 1].X, pipeMiddleAxis[i + 1].Y, pipeMiddleAxis[i + 1].Z));
				// The last segment is shortened by half the manhole diameter. Example: a 4.0 span
				// with ManholeDiam 1.0 records 3.5.
				if (i == pipeMiddleAxis.Count - 2 && ManholeDiam > 0.0)
				{
					pipe3D.length -= ManholeDiam / 2.0;
				}
				// A segment whose start vertex lies at or beyond the cost station, within a
				// tolerance of 0.001, is marked private.
				if (kostentraegerStation > 0.0 && pipeMiddleAxis[i].vStation > kostentraegerStation - 0.001)
				{
					pipe3D.isPrivateKT = true;
				}
				pipe3D.bezeichnung = ToString() + 591f.xf() + garvotorFormat.format(pipeMiddleAxis[i].vStation, 2);
				pipe3D.brzOrtID = getBrzOrtIDbrzFormat(pipeMiddleAxis[i].vStation);
				pipe3D.objectName = 1393f.xf() + Nummer;
				calcCylinders3D.Add(pipe3D);
			}
			// FormulaManager.DefineProperties runs once, after all cylinders have been added.
			FormulaManager.DefineProperties();
		}
	}
}
