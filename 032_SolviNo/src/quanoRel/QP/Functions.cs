/*
 * Reads an XML file into a DataSet whose structure is first loaded from EQPins.xsd in the
 * configuration path, then builds a Querprofil from its tables. Horizons come from QPHa, axes from
 * QPA, stations from QPS and points from QPP, linked through DataTable.Select filters on key
 * columns. Any exception ends the load with a null profile and false.
 */
using System;
using System.Linq;
using System.Data;

using WelvaNix;


namespace quanoRel.QP
{
	public class Functions
	{


		public Boolean LoadObjectsFromEQP(String FileName,out Querprofil _Querprofil)
		{
			try
			{
				// The profile is assigned before the schema check, so a false return for a missing
				// schema still leaves a new, empty Querprofil in the out parameter. Constructing
				// it also makes it the instance that Station.AddHorizont consults.
				_Querprofil = new Querprofil();

				Querprofil.Achse _Achse;
				Querprofil.Station _Station;
				Querprofil.Horizont _Horiznt;
				Querprofil.Punkt _Punkt;


				System.Data.DataSet _EQPDataset = new System.Data.DataSet();
				_EQPDataset.Clear();
				if (!System.IO.File.Exists(Pfade._Instance._Konfigurationspfad + "EQPins.xsd"))
					return false;
				
				_EQPDataset.ReadXmlSchema(Pfade._Instance._Konfigurationspfad + "EQPins.xsd");

				System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
				// With DtdProcessing.Prohibit, a DTD in the file makes the reader throw, and the
				// catch turns that into a null profile and false.
				readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
				readerSettings.XmlResolver = null;
				System.Data.XmlReadMode mode;
				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(FileName, readerSettings))
				{
					mode = _EQPDataset.ReadXml(reader);
				}
				// A file that yields no tables returns true with an empty profile; as soon as any
				// table exists, all four of QPA, QPS, QPHa and QPP must exist.
				if (_EQPDataset.Tables.Count > 0)
				{
					if (!_EQPDataset.Tables.Contains("QPA") || !_EQPDataset.Tables.Contains("QPS") ||!_EQPDataset.Tables.Contains("QPHa") || !_EQPDataset.Tables.Contains("QPP"))
					{
						return false;
					}


					if (_EQPDataset.Tables.Contains("QPA"))
					{
						// Horizonte
						for (int h = 0; h < _EQPDataset.Tables["QPHa"].Rows.Count; h++)
						{
							// All horizons go into _AlleHorizonte first, because
							// Station.AddHorizont later copies name and colour from this list by
							// matching _KZ.
							_Horiznt = new Querprofil.Horizont();
							_Horiznt._KZ = Convert.ToInt32(_EQPDataset.Tables["QPHa"].Rows[h]["hbknz"].ToString());
							_Horiznt._Name = _EQPDataset.Tables["QPHa"].Rows[h]["hdsbz"].ToString();
							_Horiznt._Color = System.Drawing.Color.FromName(_EQPDataset.Tables["QPHa"].Rows[h]["hduf"].ToString());
							_Querprofil._AlleHorizonte.Add(_Horiznt);
						}

						// Achsen
						for (int i = 0; i < _EQPDataset.Tables["QPA"].Rows.Count; i++)
						{
							_Achse = new Querprofil.Achse();
							_Achse._ID = Convert.ToInt32(_EQPDataset.Tables["QPA"].Rows[i]["Ach_Nummer"].ToString());
							_Achse._Name = _EQPDataset.Tables["QPA"].Rows[i]["ONR_ONam"].ToString();
						

							// Stationen
							DataRow[] stationRows = _EQPDataset.Tables["QPS"].Select("Ach_Nummer=" + _EQPDataset.Tables["QPA"].Rows[i]["Ach_Nummer"].ToString());
							// Stations are selected by axis number and appended directly rather
							// than through AddStation, so equal station values stay as separate
							// entries.
							for (int stationIndex = 0; stationIndex < stationRows.Length; stationIndex++)
							{
								_Station = new Querprofil.Station();
								// Like the point coordinates, comma decimals become dots and are
								// read with the invariant culture.
								_Station._Station = Convert.ToDouble(stationRows[stationIndex]["QPSAu_QPSAh"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
								_Achse._Stationen.Add(_Station);

								// Horizonte
								DataRow[] horizontRows = _EQPDataset.Tables["QPHa"].Select("QMab_Nuab=" + stationRows[stationIndex]["QMab_Nuab"].ToString());

								_Horiznt = null;

								for (int horizontIndex = 0; horizontIndex < horizontRows.Length; horizontIndex++)
								{
									// Each horizon row matched to the station by QMab_Nuab yields
									// a new Horizont carrying only its _KZ; its name and colour
									// are filled in later by AddHorizont.
									_Horiznt = new Querprofil.Horizont();
									_Horiznt._KZ = Convert.ToInt32(horizontRows[horizontIndex]["hbknz"].ToString());

									// Punkte
									DataRow[] punktRows = _EQPDataset.Tables["QPP"].Select("QPHHa_hkzhb=" + horizontRows[horizontIndex]["hbknz"].ToString() + " ");

									_Punkt = null;

									// Points are matched by QPHHa_hkzhb equal to the horizon row's
									// hbknz, so every horizon with the same hbknz receives the
									// same set of points.
									for (int punktIndex = 0; punktIndex < punktRows.Length; punktIndex++)
									{
										_Punkt = new Querprofil.Punkt();
										_Punkt._Horizont = _Horiznt;
										_Punkt._Nummer = Convert.ToInt32(punktRows[punktIndex]["pkz"].ToString());
										_Punkt._Bezeichnung = punktRows[punktIndex]["pbez"].ToString();
										// Comma decimals become dots before conversion, which
										// uses the invariant culture so a dot is the decimal
										// sign.
										_Punkt._Y = Convert.ToDouble(punktRows[punktIndex]["xklk"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
										_Punkt._Z = Convert.ToDouble(punktRows[punktIndex]["kkhh"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
										_Horiznt._Punkte.Add(_Punkt);
									}

									_Station.AddHorizont(_Horiznt);

								}

							}

							_Querprofil._Achsen.Add(_Achse);

						}

					}

				}

				return true;

			}

			catch
			{
				// Any failure lands here, such as a non-numeric hbknz or pkz in Convert.ToInt32 or
				// a missing column.
				_Querprofil = null;
				return false;
			}
		}


		#region Singleton

		private static Functions _instance;

		public Functions()
		{
		}

		public static Functions _Instance
		{
			get
			{
				// Created lazily on first access; the constructor is public, so other instances
				// can also exist.
				if (_instance == null)
				{
					_instance = new Functions();
				}
				return _instance;
			}
		}
		#endregion


	}
}
