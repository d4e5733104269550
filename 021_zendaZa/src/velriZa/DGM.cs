/*
 * Holds digital terrain surfaces in a shared, lazily created instance and moves them between XML
 * elements and object lists. Reading walks each DTM element into a Horizont, which takes optional
 * break and boundary lines from DefinitionNonTIN, then points from Definition/Points, then
 * triangles from Definition/Faces that refer to those points by their id text. Writing runs back
 * through addXMLSurface, addXMLHorizon and the per-item add methods, which emit breaklines, points
 * and faces. Readers catch their own exceptions, log them to the shared error list and return
 * false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using solvino;

namespace velriZa
{
	public class DGM
	{
		/// <summary>
		/// One surface: a numeric code, a description, a point list, triangles holding references
		/// to those points, and break and boundary lines. Points must be in _Punkte before
		/// triangles are resolved, because faces find their corners by matching _Nr.
		/// </summary>
		public class Horizont
		{
			/// <summary>
			/// A point whose public fields back the interface properties; _Nr is the id text that
			/// faces look up and that ToString returns when faces are written.
			/// </summary>
			public class Punkt : solsaBex.InterfacePointBase
			{
				public double _X;

				public double _Y;

				public double _Z;

				public string _Nr = "";

				public double X
				{
					get
					{
						return _X;
					}
					set
					{
						_X = value;
					}
				}

				public double Y
				{
					get
					{
						return _Y;
					}
					set
					{
						_Y = value;
					}
				}

				public double Z
				{
					get
					{
						return _Z;
					}
					set
					{
						_Z = value;
					}
				}

				public bool Is3D => true;

				/// <summary>
				/// The text is split on single spaces, so "1  2 3" gives an empty second part that
				/// parses to 0. Commas become dots before invariant parsing, so "12,5" reads as
				/// 12.5. With fewer than three parts the coordinates keep their old values. A
				/// missing id attribute throws, is logged and returns false.
				/// </summary>
				public bool setValuesFromXElement(XElement xElementP)
				{
					try
					{
						_Nr = xElementP.Attribute("id").Value;
						string[] array = xElementP.Value.Split(' ');
						if (array.Length > 2)
						{
							double.TryParse(array[0].Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _X);
							double.TryParse(array[1].Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _Y);
							double.TryParse(array[2].Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out _Z);
						}
						return true;
					}
					catch (Exception ex)
					{
						GARVOTOR_errorList._Instance.addError("Fehler bei Punkten in xml-Datei: " + ex.Message);
						return false;
					}
				}

				/// <summary>
				/// With increasePointNumber set, _Nr is raised by one in place, e.g. "0" becomes
				/// "1". Faces print their points' _Nr, so faces written afterwards refer to the
				/// shifted numbers.
				/// </summary>
				public bool addXMLPoint(ref briviNo.garvotorXMLElement points, bool increasePointNumber)
				{
					briviNo.garvotorXMLElement pointElement = points.addElement("P");
					try
					{
						if (increasePointNumber)
                        {
							int pointNumber;
							var numberIsNumber = int.TryParse(this._Nr, out pointNumber);
							pointNumber++;
							this._Nr = pointNumber.ToString();
						}

						pointElement.setValues("id", this._Nr, new List<double> {
								_X,
								_Y,
								_Z
						});
					}
					catch
					{
						return false;
					}
					return true;

				}

                public override string ToString()
                {
					return this._Nr;
                }
            }

			/// <summary>
			/// Shared base for break and boundary lines: a name and an ordered point list.
			/// </summary>
			public class kante
			{
				public string _Name = "";

				public List<Punkt> _Punkte = new List<Punkt>();
			}

			public class Randlinie : kante
			{
				public enum RandlinienTyp
				{
					outer,
					inner
				}

				public RandlinienTyp _Typ;

				public string _Beschreibung = "";

				/// <summary>
				/// Stores x into _Y and y into _X; the reader below passes its parsed values
				/// already crossed, so file order is kept.
				/// </summary>
				public void AddPunkt(double x, double y, double z)
				{
					Punkt punkt = new Punkt();
					punkt._X = y;
					punkt._Y = x;
					punkt._Z = z;
					_Punkte.Add(punkt);
				}

				/// <summary>
				/// Writes one Boundary element with type, a fixed edgeMethod and name, then every
				/// point as one space-separated run of X Y Z triples in list order. _Beschreibung
				/// is not written. Any exception returns false.
				/// </summary>
				public bool addXmlBreakLine(ref briviNo.garvotorXMLElement Boundaries)
				{
					try
					{
						briviNo.garvotorXMLElement boundaryElement = Boundaries.addElement("Boundary");
						boundaryElement.SetAttributeValue("type", _Typ.ToString());
						boundaryElement.SetAttributeValue("edgeMethod", "by string");
						boundaryElement.SetAttributeValue("name", _Name);
						briviNo.garvotorXMLElement pointListElement = boundaryElement.addElement("PntList3D");
						string text = "";
						foreach (Punkt punkt in _Punkte)
						{
							if (text.Length > 0)
							{
								text += " ";
							}
							text = text + punkt._X + " " + punkt._Y + " " + punkt._Z;
						}
						pointListElement.SetValue(text, isReplaceDecimals: true);
						return true;
					}
					catch
					{
						return false;
					}
				}

				/// <summary>
				/// A missing name leaves _Name unchanged. An unknown type text makes Enum.TryParse
				/// write the default, outer.
				/// </summary>
				public bool setValuesFromXElement(XElement xElementBoundaries, Horizont horizont)
				{
					try
					{
						_Name = xElementBoundaries.Attribute("name").Value;
					}
					catch
					{
					}
					try
					{
						if (xElementBoundaries.Attribute("type") != null)
						{
							Enum.TryParse<RandlinienTyp>(xElementBoundaries.Attribute("type").Value, out _Typ);
						}
						XElement element;
						if ((element = xElementBoundaries.GetElement("PntList3D")) != null)
						{
							// Splitting on spaces, CR, LF and tabs with empty entries removed lets
							// values span lines.
							string[] array = element.Value.Split(new char[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
							int valueIndex = 0;
							double x = 0.0;
							double y = 0.0;
							double z = 0.0;
							// Clearing first means a re-read replaces the points instead of
							// appending to them.
							_Punkte.Clear();
							// Example "10 20 5 11 21 6 7": 10 goes to y, 20 to x, 5 to z, then
							// AddPunkt(20, 10, 5) stores _X=10, _Y=20, _Z=5. The second triple
							// works the same way; the trailing 7 never reaches a third value and
							// is dropped.
							foreach (string valueText in array)
							{
								valueIndex++;
								if (valueIndex == 1)
								{
									double.TryParse(valueText.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out y);
								}
								else if (valueIndex == 2)
								{
									double.TryParse(valueText.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out x);
								}
								else if (valueIndex == 3)
								{
									double.TryParse(valueText.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out z);
									AddPunkt(x, y, z);
									valueIndex = 0;
								}
							}
						}
						return true;
					}
					catch (Exception ex)
					{
						GARVOTOR_errorList._Instance.addError("Fehler bei Randlinien in xml-Datei: " + ex.Message);
						return false;
					}
				}
			}

			public class Bruchlinie : kante
			{
				public enum BruchlinienTyp
				{
					standard,
					wall,
					proximity,
					nondestructive
				}

				public enum BruchlinienStatus
				{
					abandoned,
					destroyed,
					existing,
					proposed
				}

				/// <summary>
				/// An unknown breaklineType text becomes standard, the default.
				/// </summary>
				public BruchlinienTyp _Typ;

				public string _Beschreibung = "";

				/// <summary>
				/// The default existing holds only when the status attribute is absent; an
				/// unrecognized status text makes Enum.TryParse write the default, abandoned.
				/// </summary>
				public BruchlinienStatus _Status = BruchlinienStatus.existing;

				public void AddPunkt(double x, double y, double z)
				{
					Punkt punkt = new Punkt();
					punkt._X = y;
					punkt._Y = x;
					punkt._Z = z;
					_Punkte.Add(punkt);
				}

				/// <summary>
				/// Same point-list layout as the boundary writer, plus description and status
				/// attributes on the Breakline element.
				/// </summary>
				public bool addXmlBreakLine(ref briviNo.garvotorXMLElement breaklines)
				{
					try
					{
						briviNo.garvotorXMLElement breaklineElement = breaklines.addElement("Breakline");
						breaklineElement.SetAttributeValue("breaklineType", _Typ.ToString());
						breaklineElement.SetAttributeValue("description", _Beschreibung);
						breaklineElement.SetAttributeValue("name", _Name);
						breaklineElement.SetAttributeValue("status", _Status.ToString());
						briviNo.garvotorXMLElement pointListElement = breaklineElement.addElement("PntList3D");
						string text = "";
						foreach (Punkt punkt in _Punkte)
						{
							if (text.Length > 0)
							{
								text += " ";
							}
							text = text + punkt._X + " " + punkt._Y + " " + punkt._Z;
						}
						pointListElement.SetValue(text, isReplaceDecimals: true);
						return true;
					}
					catch
					{
						return false;
					}
				}

				public bool setValuesFromXElement(XElement xElementBreakline, Horizont horizont)
				{
					try
					{
						// A missing name throws here and resets _Name to "".
						_Name = xElementBreakline.Attribute("name").Value;
					}
					catch
					{
						_Name = "";
					}
					try
					{
						if (xElementBreakline.Attribute("description") != null)
						{
							_Beschreibung = xElementBreakline.Attribute("description").Value;
						}
						if (xElementBreakline.Attribute("breaklineType") != null)
						{
							Enum.TryParse<BruchlinienTyp>(xElementBreakline.Attribute("breaklineType").Value, out _Typ);
						}
						if (xElementBreakline.Attribute("status") != null)
						{
							Enum.TryParse<BruchlinienStatus>(xElementBreakline.Attribute("status").Value, out _Status);
						}
						XElement element;
						if ((element = xElementBreakline.GetElement("PntList3D")) != null)
						{
							// This rewrites the text of the source XElement, so the caller's
							// document is changed. The split below already treats line breaks as
							// separators, so the parsed points are the same without it.
							if (element.Value.Contains("\r\n"))
							{
								element.Value = element.Value.Replace("\r\n", " ").Trim();
							}
							string[] array = element.Value.Split(new char[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
							int valueIndex = 0;
							double x = 0.0;
							double y = 0.0;
							double z = 0.0;
							_Punkte.Clear();
							foreach (string valueText in array)
							{
								valueIndex++;
								if (valueIndex == 1)
								{
									double.TryParse(valueText.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out y);
								}
								else if (valueIndex == 2)
								{
									double.TryParse(valueText.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out x);
								}
								else if (valueIndex == 3)
								{
									// The third value completes a point; the counter resets so the
									// next value starts a new triple, with the same crossing as in
									// the boundary reader.
									double.TryParse(valueText.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out z);
									AddPunkt(x, y, z);
									valueIndex = 0;
								}
							}
						}
						return true;
					}
					catch (Exception ex)
					{
						GARVOTOR_errorList._Instance.addError("Fehler bei Bruchlinien in xml-Datei: " + ex.Message);
						return false;
					}
				}
			}

			public class Dreieck
			{
				/// <summary>
				/// Either the face's own id or a running 1-based number, depending on the mode the
				/// caller picks.
				/// </summary>
				public int _Index;

				public Punkt _Punkt1;

				public Punkt _Punkt2;

				public Punkt _Punkt3;

				/// <summary>
				/// In numbering mode nextNumber is raised before use, so the first face gets 1.
				/// Each of the first three space-separated parts is looked up by point id; an
				/// unknown id leaves that corner null, and fewer than three parts leave all corners
				/// unset.
				/// </summary>
				public bool setValuesFromXElement(XElement xElementF, Horizont horizont, bool readTriangleNumber, ref int nextNumber)
				{
					try
					{
						if (readTriangleNumber)
						{
							int.TryParse(xElementF.Attribute("id").Value, out _Index);
						}
						else
						{
							nextNumber++;
							_Index = nextNumber;
						}
						string[] array = xElementF.Value.Split(' ');
						if (array.Length > 2)
						{
							_Punkt1 = horizont.getPunktByNr(array[0]);
							_Punkt2 = horizont.getPunktByNr(array[1]);
							_Punkt3 = horizont.getPunktByNr(array[2]);
						}
						return true;
					}
					catch (Exception ex)
					{
						GARVOTOR_errorList._Instance.addError("Fehler bei Dreiecken in xml-Datei: " + ex.Message);
						return false;
					}
				}

				/// <summary>
				/// Writes the face as its index and its three point ids from Punkt.ToString. A null
				/// corner throws, and the method returns false.
				/// </summary>
				public bool addXMLFace(ref briviNo.garvotorXMLElement Faces)
				{
					try
					{
						Faces.addElement("F").setValues("id", _Index.ToString(), new List<string> {
								_Punkt1.ToString(),
								_Punkt2.ToString(),
								_Punkt3.ToString()

						});
					}
					catch
					{
						return false;
					}
					return true;
				}
			}

			/// <summary>
			/// Numeric surface code, parsed from and written back to the DTM name attribute.
			/// </summary>
			public int _KZ;

			public string _Bezeichnung = "";

			public List<Bruchlinie> _Bruchlinien = new List<Bruchlinie>();

			public List<Randlinie> _Randlinien = new List<Randlinie>();

			public List<Punkt> _Punkte = new List<Punkt>();

			public List<Dreieck> _Dreiecke = new List<Dreieck>();

			/// <summary>
			/// A non-numeric name gives _KZ 0. A missing description throws and the name text is
			/// used as the description instead. If name is missing too, that fallback throws to the
			/// outer handler, which logs it and returns false.
			/// </summary>
			public bool setValuesFromXElement(XElement xElementSurface)
			{
				try
				{
					try
					{
						Int32.TryParse(xElementSurface.Attribute("name").Value, out _KZ);
						_Bezeichnung = xElementSurface.Attribute("description").Value;
					}
					catch
					{
						_Bezeichnung = xElementSurface.Attribute("name").Value;
					}
					XElement xElementNonTin = xElementSurface.GetElement("DefinitionNonTIN");
					if (xElementNonTin != null)
					{
						try
						{
							// Breaklines are searched at any depth below DefinitionNonTIN. Only
							// lines whose read returns true are kept.
							List<XElement> breaklineElements = xElementNonTin.GetElementsRecursive("Breakline");
							if (breaklineElements != null)
							{
								foreach (XElement xElementBreakline in breaklineElements)
								{
									Bruchlinie bruchlinie = new Bruchlinie();
									if (bruchlinie.setValuesFromXElement(xElementBreakline, this))
									{
										_Bruchlinien.Add(bruchlinie);
									}
								}
							}
						}
						catch (Exception ex)
						{
							GARVOTOR_errorList._Instance.addError("Fehler SurfaceDefinitionBruchlinien: " + ex.Message);
							return false;
						}
						try
						{
							List<XElement> boundaryElements = xElementNonTin.GetElementsRecursive("Boundary");
							if (boundaryElements != null)
							{
								foreach (XElement xElementBoundary in boundaryElements)
								{
									Randlinie randlinie = new Randlinie();
									if (randlinie.setValuesFromXElement(xElementBoundary, this))
									{
										_Randlinien.Add(randlinie);
									}
								}
							}
						}
						catch (Exception ex)
						{
							GARVOTOR_errorList._Instance.addError("Fehler SurfaceDefinitionRandlinien: " + ex.Message);
							return false;
						}
					}
					XElement xElementDefinition = xElementSurface.GetElement("Definition");
					if (xElementDefinition != null)
					{
						List<XElement> pointElements = xElementDefinition.GetElement("Points").GetElements("P");
						Punkt punkt = null;
						foreach (XElement xElementPoint in pointElements)
						{
							punkt = new Punkt();
							// The result is not checked, so every P element adds a point.
							punkt.setValuesFromXElement(xElementPoint);
							_Punkte.Add(punkt);
						}
						// Faces are read after all points so that every lookup sees the full point
						// list.
						List<XElement> faceElements = xElementDefinition.GetElement("Faces").GetElements("F");
						if (faceElements.Count > 0)
						{
							Dreieck dreieck = null;
							bool readTriangleNumber = false;
							int nextNumber = 0;
							try
							{
								int result = 0;
								// The mode is decided from the first face only. If its id parses
								// as an int, every face reads its own id. Otherwise every face is
								// numbered 1, 2, 3 in document order.
								if (int.TryParse(faceElements[0].Attribute("id").Value, out result))
								{
									readTriangleNumber = true;
								}
							}
							catch
							{
								readTriangleNumber = false;
							}
							foreach (XElement xElementFace in faceElements)
							{
								dreieck = new Dreieck();
								dreieck.setValuesFromXElement(xElementFace, this, readTriangleNumber, ref nextNumber);
								_Dreiecke.Add(dreieck);
							}
						}
					}
					return true;
				}
				catch (Exception ex)
				{
					GARVOTOR_errorList._Instance.addError("Fehler SurfaceDefinition: " + ex.Message);
					return false;
				}
			}



			/// <summary>
			/// Returns false and writes nothing with fewer than 3 points or no triangles. Otherwise
			/// it writes a DTM element, Breaklines only when there are some, then a TIN Definition
			/// with Points and Faces. _Randlinien are not written here.
			/// </summary>
			public bool addXMLHorizon(ref briviNo.garvotorXMLElement surfaces)
			{
				if (this._Punkte.Count < 3)
				{
					return false;
				}
				if (this._Dreiecke.Count < 1)
				{
					return false;
				}
				briviNo.garvotorXMLElement dtmElement = surfaces.addElement("DTM");
				dtmElement.SetAttributeValue("name", this._KZ.ToString());
				dtmElement.SetAttributeValue("description", this._Bezeichnung);
				if (this._Bruchlinien.Count > 0)
				{
					briviNo.garvotorXMLElement breaklinesElement = dtmElement.addElement("DefinitionNonTIN").addElement("Breaklines");
					foreach (Bruchlinie bruchlinie in this._Bruchlinien)
					{
						bruchlinie.addXmlBreakLine(ref breaklinesElement);
					}
				}
				briviNo.garvotorXMLElement definitionElement = dtmElement.addElement("Definition");
				definitionElement.SetAttributeValue("surfType", "TIN");
				briviNo.garvotorXMLElement pointsElement = definitionElement.addElement("Points");
				bool increasePointNumber = false;
				// Only the first point is checked. If its id is "0", every id is shifted up by
				// one, e.g. 0,1,2 become 1,2,3, and the faces below print the shifted ids.
				if(this._Punkte[0]._Nr == "0")
                {
					increasePointNumber = true;
				}
				foreach (Punkt punkt in this._Punkte)
				{
					// A point failure stops with false and leaves the partly filled DTM element in
					// place. Face failures below are ignored.
					if (!punkt.addXMLPoint(ref pointsElement, increasePointNumber))
					{
						return false;
					}
				}
				briviNo.garvotorXMLElement facesElement = definitionElement.addElement("Faces");
				foreach (Dreieck dreieck in this._Dreiecke)
				{
					dreieck.addXMLFace(ref facesElement);
				}
				return true;
			}

			/// <summary>
			/// AddPunkt crosses its arguments, so each stored point gets _X = v.Y and _Y = v.X. The
			/// new line has an empty name, type standard and status existing.
			/// </summary>
			public void addBreakline(List<solsaBex.InterfacePointBase> vList)
			{
				Bruchlinie bruchlinie = new Bruchlinie();
				foreach (solsaBex.InterfacePointBase v in vList)
				{
					bruchlinie.AddPunkt(v.X, v.Y, v.Z);
				}
				_Bruchlinien.Add(bruchlinie);
			}

			/// <summary>
			/// Crosses the axes as well: _X receives Y and _Y receives X.
			/// </summary>
			public void AddPunkt(string Nr, double X, double Y, double Z)
			{
				Punkt item = new Punkt
				{
					_Nr = Nr,
					_X = Y,
					_Y = X,
					_Z = Z
				};
				_Punkte.Add(item);
			}

			/// <summary>
			/// Linear search for an exact id match; the first match wins and null means not found.
			/// Each face scans the whole list, so loading costs points times faces.
			/// </summary>
			private Punkt getPunktByNr(string Nr)
			{
				for (int i = 0; i < _Punkte.Count; i++)
				{
					if (this._Punkte[i]._Nr == Nr)
					{
						return this._Punkte[i];
					}
				}
				return null;
			}

			/// <summary>
			/// Adds a triangle only when all three ids are found; _Index is count+1, so triangles
			/// added only here are numbered 1, 2, 3.
			/// </summary>
			public bool AddDreieck(string Punkt1, string Punkt2, string Punkt3)
			{
				try
				{
					Punkt punkt = getPunktByNr(Punkt1);
					Punkt punkt2 = getPunktByNr(Punkt2);
					Punkt punkt3 = getPunktByNr(Punkt3);
					if (punkt != null)
					{
						if (punkt2 != null && punkt3 != null)
						{
							Dreieck item = new Dreieck
							{
								_Punkt1 = punkt,
								_Punkt2 = punkt2,
								_Punkt3 = punkt3,
								_Index = _Dreiecke.Count + 1
							};
							_Dreiecke.Add(item);
							return true;
						}
					}
				}
				catch
				{
				}
				return false;
			}
		}

		private static DGM _instance;

		public List<Horizont> _Horizonte = new List<Horizont>();

		/// <summary>
		/// Created on first access and then shared by every caller.
		/// </summary>
		public static DGM _Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new DGM();
				}
				return _instance;
			}
		}

		public void Clear()
		{
			_Horizonte.Clear();
		}

		/// <summary>
		/// Appends without clearing, so call Clear before reading again to avoid duplicate
		/// horizons. Each horizon is kept even when its own read returns false.
		/// </summary>
		public bool setValuesFromXElement(XElement xElementSurfaces)
		{
			try
			{
				foreach (XElement elements in xElementSurfaces.GetElements("DTM"))
				{
					Horizont horizont = new Horizont();
					horizont.setValuesFromXElement(elements);
					this._Horizonte.Add(horizont);
				}
				return true;
			}
			catch (Exception ex)
			{
				GARVOTOR_errorList._Instance.addError(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Adds nothing when there are no horizons. Otherwise it writes one Surfaces element;
		/// horizons rejected by addXMLHorizon leave no DTM element, and exceptions are swallowed.
		/// </summary>
		public void addXMLSurface(ref briviNo.garvotorXMLDoc xDoc)
		{
			briviNo.garvotorXMLElement element = null;
			try
			{
				if (this._Horizonte.Count == 0)
				{
					return;
				}
				element = xDoc.addElement("Surfaces");
				foreach (Horizont item in this._Horizonte)
				{
					item.addXMLHorizon(ref element);
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// If a horizon with this KZ already exists, it is returned unchanged and Bezeichnung is
		/// ignored.
		/// </summary>
		public Horizont AddHorizont(int KZ, string Bezeichnung)
		{
			Horizont horizont = getHorizont(KZ);
			if (horizont == null)
			{
				horizont = new Horizont();
				horizont._KZ = KZ;
				horizont._Bezeichnung = Bezeichnung;
				_Horizonte.Add(horizont);
			}
			return horizont;
		}

		/// <summary>
		/// Linear search; the first horizon with a matching KZ wins, and null means none.
		/// </summary>
		public Horizont getHorizont(int KZ)
		{
			try
			{
				for (int i = 0; i < _Horizonte.Count; i++)
				{
					if (this._Horizonte[i]._KZ == KZ)
					{
						return this._Horizonte[i];
					}
				}
			}
			catch
			{
			}
			return null;
		}
	}
}
