/*
 * Writes one position of the selected axis to a REB text file of fixed-width 80-character lines,
 * encoded in code page 1252. The method first looks up the position row, then fetches its steel
 * rows. It writes a header line and one STAB line per steel row. For each steel row it then
 * gathers the profile numbers named in its six profile columns and finds the matching
 * reinforcement axes. It writes those axes' coordinates as ED lines of up to four points each. A
 * closing STABENDE line ends the file.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace BELVOLIO.Datenhaltung
{
	partial class Konvertierung
	{
		/// <summary>
		/// Table name passed to easyQP to look up the position row by axis and ordinal.
		/// </summary>
		internal const string Positionsdaten_Tabelle = "Positionsdaten_Tabelle";
		/// <summary>
		/// Table name used for both steel-row queries, first by Id and later by axis, position and
		/// Y value.
		/// </summary>
		internal const string Stahlreihen_Tabelle = "Stahlreihen_Tabelle";
		/// <summary>
		/// Reads everything through easyQP and mainForm queries and writes only to rebPathFile,
		/// which is overwritten. positionOrdinal is pasted unquoted into the filter text, so it
		/// must be a valid numeric literal there.
		/// </summary>
		public void XMLPositionToREB(string xmlPath, string rebPathFile, string positionOrdinal)
		{
			// Set per matching steel row inside the coordinate loop and reused for every ED line
			// of that row.
			string koy_st = "";
			string Stahl_Nr = "";

			DataTable Bewehrungsachsen = new DataTable();
			DataTable Bewehrungseisen = new DataTable();
			DataTable Koordinaten = new DataTable();
			DataColumn data_column3 = Koordinaten.Columns.Add("PX", typeof(string));
			DataColumn data_column4 = Koordinaten.Columns.Add("PY", typeof(string));
			DataTable xKoordValues = new DataTable();
			DataColumn data_column5 = xKoordValues.Columns.Add("PX", typeof(string));
			DataColumn data_column6 = xKoordValues.Columns.Add("PY", typeof(string));
			DataRow newed_row;
			DataTable tmp_Stahlreihe;
			// Collects the profile numbers of one steel row. It is cleared for each row and read
			// through dv_usedReihen in ascending order.
			DataTable avUsedReihen = new DataTable();
			DataColumn Reihe = avUsedReihen.Columns.Add("Reihenummer", typeof(int));
			DataView dv_usedReihen = new DataView(avUsedReihen);

			dv_usedReihen.Sort = "Reihenummer";

			DataTable tmp_Par = new DataTable();
			DataColumn data_column7 = tmp_Par.Columns.Add("Parameter", typeof(string));
			DataColumn data_column8 = tmp_Par.Columns.Add("Wert", typeof(double));

			//Stahlbetonpositionsdaten
			DataTable dt_positiondata = Visualisierung.easyQP.Get().createFilteredSortedDataTable(Positionsdaten_Tabelle, "Achse = " + Visualisierung.easyQP.Get().ActSelectedAxisID + " AND Ordnungszahl = " + positionOrdinal + "", "", "");
			// With no matching position the method returns before the file is opened, so an
			// existing REB file stays untouched.
			if (dt_positiondata.Rows.Count == 0)
			{
				return;
			}

			//Opens the REB file
			StreamWriter sWriter = null;
			try
			{
				// The false argument truncates any existing file, and encoding 1252 fixes the byte
				// form of non-ASCII characters.
				sWriter = new StreamWriter(rebPathFile, false, System.Text.Encoding.GetEncoding(1252));
			}
			catch (Exception ex)
			{
				// If the path cannot be opened, the user sees the error and nothing is written.
				MessageBox.Show("Der REB-Exportpfad '" + rebPathFile + "' kann nicht beschrieben werden." + "\n\r" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			sWriter.Write("NULLUHRSP");
			sWriter.WriteLine();

			// Only the first position row is used; its Stahlbetonposition value selects the steel
			// rows by Id.
			DataTable dt_Stahlreihe = Visualisierung.easyQP.Get().createFilteredSortedDataTable(Stahlreihen_Tabelle, "Id = " + dt_positiondata.Rows[0]["Stahlbetonposition"].ToString() + "", "", "");
			int iteratorStahlreihe = 0;
			while (iteratorStahlreihe < dt_Stahlreihe.Rows.Count)
			{
				string strSTAB;
				//REB.22.Z.1.STAB: STAB
				strSTAB = "     ";
				strSTAB += dt_positiondata.Rows[0]["Ordnungszahl"].ToString().PadLeft(7, ' ');
				strSTAB += str_format((System.Double.Parse(dt_Stahlreihe.Rows[iteratorStahlreihe]["StahlreiheX"].ToString())) * 1000, 9);
				strSTAB += "  ";
				// An empty DX or XPS becomes two spaces instead of a number. An empty anchorage
				// below becomes the literal "  0.0000000".
				if (dt_Stahlreihe.Rows[iteratorStahlreihe]["DX"].ToString().Trim() != "")
				{
					strSTAB += str_format((System.Double.Parse(dt_Stahlreihe.Rows[iteratorStahlreihe]["DX"].ToString())), 1);
				}
				else
				{
					strSTAB += "  ";
				}
				if (dt_Stahlreihe.Rows[iteratorStahlreihe]["XPS"].ToString().Trim() != "")
				{
					strSTAB += str_format((System.Double.Parse(dt_Stahlreihe.Rows[iteratorStahlreihe]["XPS"].ToString())), 1);
				}
				else
				{
					strSTAB += "  ";
				}
				strSTAB += str_format((System.Double.Parse(dt_Stahlreihe.Rows[iteratorStahlreihe]["StahlreiheY"].ToString())) * 1000, 9);
				strSTAB += "  0   0.00   ";

				strSTAB += dt_Stahlreihe.Rows[iteratorStahlreihe]["Profil2"].ToString().PadLeft(2, ' ');
				strSTAB += dt_Stahlreihe.Rows[iteratorStahlreihe]["Profil1"].ToString().PadLeft(2, ' ');

				if (dt_Stahlreihe.Rows[iteratorStahlreihe]["FLVerankerung"].ToString().Trim() != "")
				{
					strSTAB += str_format((System.Double.Parse(dt_Stahlreihe.Rows[iteratorStahlreihe]["FLVerankerung"].ToString())) * 1000, 6);
				}
				else
				{
					strSTAB += "  0.0000000";
				}
				strSTAB += dt_Stahlreihe.Rows[iteratorStahlreihe]["ProfilOben1"].ToString().PadLeft(2, ' ');
				strSTAB += dt_Stahlreihe.Rows[iteratorStahlreihe]["ProfilUnten1"].ToString().PadLeft(2, ' ');

				if (dt_Stahlreihe.Rows[iteratorStahlreihe]["OUVerankerung"].ToString().Trim() != "")
				{
					strSTAB += str_format((System.Double.Parse(dt_Stahlreihe.Rows[iteratorStahlreihe]["OUVerankerung"].ToString())) * 1000, 6);
				}
				else
				{
					strSTAB += "  0.0000000";
				}
				strSTAB += dt_Stahlreihe.Rows[iteratorStahlreihe]["ProfilUnten2"].ToString().PadLeft(2, ' ');
				strSTAB += "  0  0  0  0.0";

				if (dt_Stahlreihe.Rows[iteratorStahlreihe]["OOVerankerung"].ToString().Trim() != "")
				{
					strSTAB += str_format((System.Double.Parse(dt_Stahlreihe.Rows[iteratorStahlreihe]["OOVerankerung"].ToString())) * 1000, 6);
				}
				else
				{
					strSTAB += "  0.0000000";
				}
				strSTAB += dt_Stahlreihe.Rows[iteratorStahlreihe]["ProfilOben2"].ToString().PadLeft(2, ' ');
				strSTAB += "  0  0  0  0.0";

				if (dt_Stahlreihe.Rows[iteratorStahlreihe]["UUVerankerung"].ToString().Trim() != "")
				{
					strSTAB += str_format((System.Double.Parse(dt_Stahlreihe.Rows[iteratorStahlreihe]["UUVerankerung"].ToString())) * 1000, 6);
				}
				else
				{
					strSTAB += "  0.0000000";
				}
				// Padding keeps every STAB record at least 80 characters wide.
				sWriter.Write(strSTAB.PadRight(80, ' '));
				sWriter.WriteLine();

				iteratorStahlreihe++;
			}


			//REB.23.Z.1.STAB: STAB_Texte
			DataTable dt_stab_texte;
			// The same steel rows drive the second pass, so each STAB line is followed in the same
			// order by its ED lines.
			dt_stab_texte = dt_Stahlreihe;
			int iteratorStabTexte = 0;
			while (iteratorStabTexte < dt_stab_texte.Rows.Count)
			{
				// Each non-empty profile column adds one number. The same number in two columns is
				// added twice, and its axes are then written twice.
				avUsedReihen.Clear();

				if (dt_stab_texte.Rows[iteratorStabTexte]["Profil2"].ToString().Trim() != "")
				{
					newed_row = avUsedReihen.NewRow();
					newed_row["Reihenummer"] = int.Parse(dt_stab_texte.Rows[iteratorStabTexte]["Profil2"].ToString());
					avUsedReihen.Rows.Add(newed_row);
				}

				if (dt_stab_texte.Rows[iteratorStabTexte]["Profil1"].ToString().Trim() != "")
				{
					newed_row = avUsedReihen.NewRow();
					newed_row["Reihenummer"] = int.Parse(dt_stab_texte.Rows[iteratorStabTexte]["Profil1"].ToString());
					avUsedReihen.Rows.Add(newed_row);
				}
				if (dt_stab_texte.Rows[iteratorStabTexte]["ProfilOben1"].ToString().Trim() != "")
				{
					newed_row = avUsedReihen.NewRow();
					newed_row["Reihenummer"] = int.Parse(dt_stab_texte.Rows[iteratorStabTexte]["ProfilOben1"].ToString());
					avUsedReihen.Rows.Add(newed_row);
				}
				if (dt_stab_texte.Rows[iteratorStabTexte]["ProfilUnten1"].ToString().Trim() != "")
				{
					newed_row = avUsedReihen.NewRow();
					newed_row["Reihenummer"] = int.Parse(dt_stab_texte.Rows[iteratorStabTexte]["ProfilUnten1"].ToString());
					avUsedReihen.Rows.Add(newed_row);
				}

				if (dt_stab_texte.Rows[iteratorStabTexte]["ProfilOben2"].ToString().Trim() != "")
				{
					newed_row = avUsedReihen.NewRow();
					newed_row["Reihenummer"] = int.Parse(dt_stab_texte.Rows[iteratorStabTexte]["ProfilOben2"].ToString());
					avUsedReihen.Rows.Add(newed_row);
				}

				if (dt_stab_texte.Rows[iteratorStabTexte]["ProfilUnten2"].ToString().Trim() != "")
				{
					newed_row = avUsedReihen.NewRow();
					newed_row["Reihenummer"] = int.Parse(dt_stab_texte.Rows[iteratorStabTexte]["ProfilUnten2"].ToString());
					avUsedReihen.Rows.Add(newed_row);
				}

				// The steel row's Stahlbetonposition is used here as the filter value. Rows are sorted
				// by Ordnungszahl so the output order is fixed.
				tmp_Stahlreihe = Visualisierung.easyQP.Get().createFilteredSortedDataTable(Stahlreihen_Tabelle, "Achse = " + Visualisierung.easyQP.Get().ActSelectedAxisID + " AND Stahlbetonposition = " + dt_stab_texte.Rows[iteratorStabTexte]["Stahlbetonposition"].ToString() + " AND StahlreiheY = " + dt_stab_texte.Rows[iteratorStabTexte]["StahlreiheY"].ToString() + "", "Ordnungszahl ASC", "");

				int iteratorTmpStahlreihe = 0;
				while (iteratorTmpStahlreihe < tmp_Stahlreihe.Rows.Count)
				{
					koy_st = tmp_Stahlreihe.Rows[iteratorTmpStahlreihe]["Stahlreihendurchmesser"].ToString();
					Stahl_Nr = tmp_Stahlreihe.Rows[iteratorTmpStahlreihe]["Stahlbetonreihenummer"].ToString();

					// dv_usedReihen is sorted by Reihenummer, so profiles are visited in ascending
					// order regardless of column order.
					for (int reihe_nr = 0; reihe_nr < dv_usedReihen.Count; reihe_nr++)
					{
						Koordinaten.Clear();
						xKoordValues.Clear();

						// Axes are matched on both the steel row number and the current profile
						// number; with no match this profile writes nothing.
						Bewehrungsachsen = mainForm.createFilteredSortedDataTable("Nr", "Bewehrungsachstyp_Nr = " + Stahl_Nr + " AND Profil = " + dv_usedReihen[reihe_nr]["Reihenummer"].ToString() + "", "", "");
						if (Bewehrungsachsen.Rows.Count != 0)
						{
							int iteratorBewehrungsachsen = 0;
							while (iteratorBewehrungsachsen < Bewehrungsachsen.Rows.Count)
							{
								Koordinaten.Clear();
								xKoordValues.Clear();
								// Sorting by Einfuegepos fixes the order in which the points
								// appear in the ED lines.
								Bewehrungseisen = mainForm.createFilteredSortedDataTable("Nr", "Bewehrungsachse_Nr = " + Bewehrungsachsen.Rows[iteratorBewehrungsachsen]["Nr"].ToString() + "", "Einfuegepos", "");

								DataView dv_tmp;
								int reihe_anz;
								int modpart;

								int iteratorBewehrungseisen = 0;
								while (iteratorBewehrungseisen < Bewehrungseisen.Rows.Count)
								{
									newed_row = xKoordValues.NewRow();
									// Each coordinate is parsed to a double and stored in a string
									// column. It is then copied through an unsorted view, so
									// Koordinaten keeps the Einfuegepos order.
									newed_row["PX"] = System.Double.Parse(Bewehrungseisen.Rows[iteratorBewehrungseisen]["PX"].ToString());
									newed_row["PY"] = System.Double.Parse(Bewehrungseisen.Rows[iteratorBewehrungseisen]["PY"].ToString());
									xKoordValues.Rows.Add(newed_row);
									iteratorBewehrungseisen++;
								}

								dv_tmp = new DataView(xKoordValues);

								iteratorBewehrungseisen = 0;
								while (iteratorBewehrungseisen < dv_tmp.Count)
								{
									newed_row = Koordinaten.NewRow();
									newed_row["PX"] = dv_tmp[iteratorBewehrungseisen]["PX"].ToString();
									newed_row["PY"] = dv_tmp[iteratorBewehrungseisen]["PY"].ToString();
									Koordinaten.Rows.Add(newed_row);
									iteratorBewehrungseisen++;
								}


								// The line counter restarts at 1 for every axis and is written in
								// each ED line after the diameter.
								reihe_anz = 1;
								// Koordinaten is cleared once per axis, so it holds only this
								// axis's coordinates. Its row
								// count sets how many coordinates this axis writes.
								modpart = Koordinaten.Rows.Count;
								int iteratorStahlreihe2 = 0;
								while (iteratorStahlreihe2 < Koordinaten.Rows.Count)
								{
									// For 10 points, the loop at index 0 writes points 0 to 3 and
									// leaves modpart at 6. At index 4 it writes points 4 to 7 and
									// leaves 2. At index 8 it writes points 8 and 9 on a padded
									// line.
									if (modpart > 4)
									{
										sWriter.Write("    ED");
										sWriter.Write(dv_usedReihen[reihe_nr]["Reihenummer"].ToString().PadLeft(7, ' '));
										sWriter.Write(str_format((System.Double.Parse(koy_st)) * 1000, 9));
										sWriter.Write(reihe_anz.ToString().PadLeft(2, ' '));
										// Only PX has its '.' replaced by the current culture's
										// decimal separator before parsing, while PY is parsed
										// as it is. Both are then scaled by 1000.
										sWriter.Write(str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2]["PX"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8));
										sWriter.Write(str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2]["PY"].ToString())) * 1000, 7));
										sWriter.Write(str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2 + 1]["PX"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8));
										sWriter.Write(str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2 + 1]["PY"].ToString())) * 1000, 7));
										// Indexes +2 and +3 exist here because modpart > 4
										// guarantees at least five remaining points.
										sWriter.Write(str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2 + 2]["PX"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8));
										sWriter.Write(str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2 + 2]["PY"].ToString())) * 1000, 7));
										sWriter.Write(str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2 + 3]["PX"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8));
										sWriter.Write(str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2 + 3]["PY"].ToString())) * 1000, 7));
										sWriter.WriteLine();
										modpart -= 4;
										reihe_anz++;
									}
									else if (modpart <= 4 && modpart > 0)
									{
										string ed_string;
										ed_string = "    ED";
										ed_string += dv_usedReihen[reihe_nr]["Reihenummer"].ToString().PadLeft(7, ' ');
										ed_string += str_format((System.Double.Parse(koy_st)) * 1000, 9);
										ed_string += reihe_anz.ToString().PadLeft(2, ' ');

										for (int i = 0; i < modpart; i++)
										{
											ed_string += str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2 + i]["PX"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8);
											ed_string += str_format((System.Double.Parse(Koordinaten.Rows[iteratorStahlreihe2 + i]["PY"].ToString())) * 1000, 7);
										}
										sWriter.Write(ed_string.PadRight(80, ' '));
										sWriter.WriteLine();
									}
									// Four points are consumed per pass, matching the four pairs
									// written on a full line.
									iteratorStahlreihe2 = iteratorStahlreihe2 + 4;
								}


								iteratorBewehrungsachsen++;
							}

						}
					}

					iteratorTmpStahlreihe++;
				}

				iteratorStabTexte++;
			}


			// The closing record is already 80 characters wide and is written without a trailing
			// line break.
			sWriter.Write("STABENDE                                                                        ");
			sWriter.Close();
		} //XMLPositionToREB
	}
}
