/*
 * Defines a macro split into parts along station ranges. Each part stores a start and end station,
 * a calculation flag and a list of dropped kerbs, and each kerb has its own station range and an
 * offset. Both nested classes put reversed ranges in order through GetCheckedStationValues, then
 * sort and print by that ordered range. Serialization nests downward: the macro, then its parts,
 * then each part's kerbs.
 */
using System.Collections.Generic;

using zendeRa;
using caldero;
using fenreNo;

namespace calriRo
{
	public class BuildingObjectsDefinitionMacro : BuildingObjectsDefinitionBase
	{
		private garvotorProfileMacro internalMacro;

		/// <summary>
		/// The list is not kept sorted here; when a caller sorts it, MacroDefinitionPart.CompareTo
		/// orders parts by their ordered start station.
		/// </summary>
		public List<MacroDefinitionPart> PartList = new List<MacroDefinitionPart>();

		public BuildingObjectsDefinitionMacro()
		{
		}

		public BuildingObjectsDefinitionMacro(garvotorProfileMacro macro)
		{
			internalMacro = macro;
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			internalMacro = cb.AddObjectNullable(internalMacro);
			cb.AddGenericObjectList(PartList);
			base.DefineSerializationData(cb);
		}

		public garvotorProfileMacro InternalMacro
		{
			set => internalMacro = value;
			get => internalMacro;
		}

		public class MacroDefinitionPart
			: System.IComparable<MacroDefinitionPart>
				, SerializationInterface
		{
			private double startStation;
			private double endStation;
			public bool PerformCalculation;
			/// <summary>
			/// TemporaryExtrusionLine is left out of DefineSerializationData, unlike the stations,
			/// the flag and the kerb list.
			/// </summary>
			public GeometrieManager.GeoObjectPolyline3D TemporaryExtrusionLine = new GeometrieManager.GeoObjectPolyline3D();
			public List<MacroDefinitionPartDroppedKerb> DroppedKerbList = new List<MacroDefinitionPartDroppedKerb>();

			public MacroDefinitionPart()
			{
			}

			public virtual void DefineSerializationData(SerializationCallback cb)
			{
				cb.HandleVersion(1);
				cb.AddDouble(ref startStation);
				cb.AddDouble(ref endStation);
				cb.AddBool(ref PerformCalculation);
				cb.AddGenericObjectList(DroppedKerbList);
			}

			/// <summary>
			/// Compares only the smaller station of each range. Stored ranges 50–10 and 10–80 both
			/// start at 10, so they compare equal whatever their ends.
			/// </summary>
			public int CompareTo(MacroDefinitionPart other)
			{
				GetCheckedStationValues(out double thisStart, out double thisEnd);
				other.GetCheckedStationValues(out double otherStart, out double otherEnd);

				if (thisStart < otherStart)
				{
					return -1;
				}

				return thisStart > otherStart ? 1 : 0;
			}

			public double StartStation
			{
				get => startStation;
				set => startStation = value;
			}

			public double EndStation
			{
				get => endStation;
				set => endStation = value;
			}

			/// <summary>
			/// Returns the stations with start &lt;= end without changing the fields. For example,
			/// stored 120 and 80 come out as start 80 and end 120.
			/// </summary>
			public void GetCheckedStationValues(out double start, out double end)
			{
				start = startStation;
				end = endStation;
				if (start > end)
				{
					double tmp = start;
					start = end;
					end = tmp;
				}
			}

			public override string ToString()
			{
				GetCheckedStationValues(out double start, out double end);
				double s = start;
				double e = end;
				// Formats with the current culture, and the m is literal text: range 80–120 prints
				// as "Von: 80.0mBis: 120.0m".
				return "Von: " + string.Format("{0:0.0m}", s)
					+ "Bis: " + string.Format("{0:0.0m}", e);
			}

			public class MacroDefinitionPartDroppedKerb
				: System.IComparable<MacroDefinitionPartDroppedKerb>
					, SerializationInterface
			{
				/// <summary>
				/// isReady is not serialized, unlike the two kerb stations and the offset.
				/// </summary>
				private bool isReady;
				private double kerbStartStation;
				private double kerbEndStation;
				/// <summary>
				/// The offset is 1.0 until it is set or loaded.
				/// </summary>
				private double kerbOffset = 1.0;

				public MacroDefinitionPartDroppedKerb()
				{
				}

				public virtual void DefineSerializationData(SerializationCallback cb)
				{
					cb.HandleVersion(1);
					// The fields are passed by ref, so loading does not go through the
					// StartStation setter or its message box.
					cb.AddDouble(ref kerbStartStation);
					cb.AddDouble(ref kerbEndStation);
					cb.AddDouble(ref kerbOffset);
				}


				public bool IsReady
				{
					get => isReady;
					set => isReady = value;
				}

				public double StartStation
				{
					set
					{
						kerbStartStation = value;
						// A start below 0.001 shows a message box, but the value has already been
						// stored.
						if (kerbStartStation < 0.001)
						{
							Message.ShowMessageBox("start ist = 0");
						}
					}
					get => kerbStartStation;
				}

				public double EndStation
				{
					set
					{
						kerbEndStation = value;
						if (kerbStartStation < 0.001)
						{
							Message.ShowMessageBox("start ist = 0");
						}
					}
					get => kerbEndStation;
				}

				public double Offset
				{
					set => kerbOffset = value;
					get => kerbOffset;
				}


				/// <summary>
				/// compare two items
				/// </summary>
				public int CompareTo(MacroDefinitionPartDroppedKerb other)
				{
					GetCheckedStationValues(out double thisStart, out double thisEnd);
					other.GetCheckedStationValues(out double otherStart, out double otherEnd);

					if (thisStart < otherStart)
					{
						return -1;
					}

					return thisStart > otherStart ? 1 : 0;
				}

				/// <summary>
				/// Reads through the properties and swaps the stations so that start &lt;= end, as
				/// the part's method of the same name does.
				/// </summary>
				public void GetCheckedStationValues(out double start, out double end)
				{
					start = StartStation;
					end = EndStation;
					if (start > end)
					{
						double tmp = start;
						start = end;
						end = tmp;
					}
				}

				public override string ToString()
				{
					GetCheckedStationValues(out double start, out double end);
					double s = start;
					double e = end;
					return "Von: " + string.Format("{0:0.0m}", s)
						+ "Bis: " + string.Format("{0:0.0m}", e);
				}
			}
		}
	}
}
