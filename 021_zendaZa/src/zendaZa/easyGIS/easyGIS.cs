/*
 * Connects the local project to a remote point server through a lazily created singleton. Project
 * lists, points and line objects are read as JSON into a shared dataContainer, and points and
 * objects are written back as query-string URLs built from the project's field-name list. On
 * import, retrievePoints must run before retrieveObjects, because lines look up their vertices by
 * name among the points already loaded. importPointsEasyGis then sorts each loaded point into
 * local point groups by its state and writes the new state back to the server. On export, local
 * groups are pushed back, adding the site offsets again in UTM projects. CurrentProjekt, isUTM and
 * the static code and line dictionaries are shared by all of these calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using valtenia.VectorGeometry;
using torvaRel;
using WelvaNix;
using caltaBex;
using bridaVo;
using caldero;
using fennoNor;
using selneVo;
using ralvelin;
namespace zendaZa.easyGIS
{
	public class easyGIS
	{
		/// <summary>
		/// When not empty, importPointsEasyGis places the as-built coordinates of points in the
		/// measurement-error state into a point group with this name.
		/// </summary>
		public string EasyGisAsbuiltPointGroupName { get => easyGisAsbuiltPointGroupName; set => easyGisAsbuiltPointGroupName = value; }

		/// <summary>
		/// Set as a side effect of IsUTMSystem. It picks the Utm or Quell coordinate fields, and in
		/// UTM mode the site offsets are subtracted on import and added on export.
		/// </summary>
		private bool isUTM = false;
		/// <summary>
		/// Enables the Tag/code filter in retrievePoints, routes imported points into the
		/// advanced-mode group, and stops the import from overwriting point states with ABGESTOCKT.
		/// </summary>
		private bool isAdvancedMode = false;
		/// <summary>
		/// Chooses Autonummer instead of Punktnummer as surveyPoint.Name. Name is later the key in
		/// editierePunkt, DeletePoint and attachment requests.
		/// </summary>
		private bool useAutonummerAsID = false;
		/// <summary>
		/// Filled lazily by retrievePoints or retrieveObjects from the first project id in the
		/// settings. CreatePoint, editierePunkt, DeletePoint and the object methods use it without
		/// a null check, so it must be set before they run.
		/// </summary>
		public easyGISProjekt CurrentProjekt = null;
		/// <summary>
		/// Holds the last create reply split on commas and is overwritten by every CreatePoint or
		/// erzeugeObjekt call.
		/// </summary>
		private string[] serverResponseArray = null;

		/// <summary>
		/// Exclusive lower bound for a point's Tag date in adi. While it is DateTime.MinValue,
		/// retrievePoints does not filter at all.
		/// </summary>
		public DateTime EasyGisStartDate
		{
			get { return easyGisStartDate; }
			set { easyGisStartDate = value; }
		}

		/// <summary>
		/// Exclusive upper bound for adi. If a start date is set but this stays at
		/// DateTime.MinValue, no parsed date is smaller, so every point is filtered out.
		/// </summary>
		public DateTime EasyGisEndDate
		{
			get { return easyGisEndDate; }
			set { easyGisEndDate = value; }
		}

		/// <summary>
		/// Point codes that pass the advanced-mode filter; adi checks Bezeichnung against them by
		/// exact list membership.
		/// </summary>
		public List<string> EasyGisPunktCodes
		{
			get { return easyGisPunktCodes; }
			set { easyGisPunktCodes = value; }
		}

		/// <summary>
		/// Replaced by holeProjekte with the deserialized server list, and emptied when that call
		/// throws.
		/// </summary>
		public List<easyGISProjekt> ProjektListe
		{
			get
			{
				return projektListe;
			}

			set
			{
				projektListe = value;
			}
		}

		private static easyGIS instance = null;
		private static readonly object padlock = new object();
		/// <summary>
		/// Each access takes the lock, so concurrent first calls still create only one instance.
		/// </summary>
		public static easyGIS Instance
		{
			get
			{
				lock (padlock)
				{
					if (instance == null)
					{
						instance = new easyGIS();
					}

					return instance;
				}
			}
		}

		public List<string> EasyGisPointList
		{
			get
			{
				return easyGisPointList;
			}

			set
			{
				easyGisPointList = value;
			}
		}

		public bool IsUTM { get => isUTM; set => isUTM = value; }

		public bool UseAutonummerAsID { get => useAutonummerAsID; set => useAutonummerAsID = value; }

		public bool IsAdvancedMode { get => isAdvancedMode; set => isAdvancedMode = value; }

		public string AdvancedModePointGroup { get => advancedModePointGroup; set => advancedModePointGroup = value; }

		/// <summary>
		/// Field names that CreatePoint fills from its groupName and status arguments rather than
		/// from a point property, because the mapping sends them to "-".
		/// </summary>
		public const string PUNKTGRUPPE = "Punktgruppe";
		public const string ZUSTAND = "Zustand";
		/// <summary>
		/// Stamped into Origin on every surveyPoint built by retrievePoints.
		/// </summary>
		private const string ORIGIN = "EasyGis";

		//Erstelle die Übersetzung von Header---> eigene Attribute
		#region Punkte
		private string lineHeader = "Schluessel;Art;Daten;Zustand";

		//Mapping Dictionary EasyGis ↔ NamedPoint
		private Dictionary<string, string> CommonDataNamedPointEasyGisRainbowTable = new Dictionary<string, string>()
		{
			{"QuellRechts","Y" },
			{"UtmRechts","Y" },
			{"QuellHoch","X" },
			{"UtmHoch","X" },
			{"Hoehe","Z" },
			{"AsBuildrechts","AbsteckungY" },
			{"AsBuildhoch","AbsteckungX" },
			{"AsBuildhoehe","AbsteckungZ" },
			{"Bezeichnung","Code" },
			{"Codierung","-"},
			{"Praezision","-" },
			{"Tag","-" },
			{"Bild","-" },
			{"Objektfarbe","-" },
			{PUNKTGRUPPE,"-" },
			{"Rechts","-" },
			{"Hoch","-" },
			{ZUSTAND,"-" },
			{"PDF","-" }
		};
		#endregion

		#region Linien

		//Mapping Dictionary EasyGis ↔ NamedLine
		private Dictionary<string, string> CommonDataNamedLineEasyGisRainbowTable = new Dictionary<string, string>()
		{
			{"QuellRechts","Y" },
			{"UtmRechts","Y" },
			{"QuellHoch","X" },
			{"UtmHoch","X" },
			{"Hoehe","Z" },
			{"AsBuildrechts","AbsteckungY" },
			{"AsBuildhoch","AbsteckungX" },
			{"AsBuildhoehe","AbsteckungZ" },
			{"Bezeichnung","Code" },
			{"Codierung","-" },
			{"Praezision","-" },
			{"Tag","-" },
			{"Bild","-" },
			{"Objektfarbe","-" },
			{PUNKTGRUPPE,"-" },
			{ZUSTAND,"-" }
		};
		#endregion

		#region Import Properties
		/// <summary>
		/// In advanced mode, imported points go to group "EasyGis_" plus this value, or to
		/// "EasyGis_undefined" when it is empty.
		/// </summary>
		private string advancedModePointGroup = "";
		private DateTime easyGisStartDate = DateTime.MinValue;
		private DateTime easyGisEndDate = DateTime.MinValue;
		//EasyGis Punkt Codes die importiert werden sollen
		private List<string> easyGisPunktCodes = new List<string>();
		//EasyGis Projektliste die vom Server abgefragt wurde
		private List<easyGISProjekt> projektListe = new List<easyGISProjekt>();
		private string easyGisAsbuiltPointGroupName = string.Empty;
		#endregion

		#region Export Properties
		//Hier werden die Punktnummern abgelegt die in der Exportfunktion exportiert worden sind
		private List<string> easyGisPointList = new List<string>();
		#endregion

		//Beinhaltet die Pflichtfelder
		private Dictionary<string, string> mandatoryFields = new Dictionary<string, string>();
		/// <summary>
		/// Private so that Instance is the only way to obtain the object.
		/// </summary>
		private easyGIS()
		{
		}

		#region Parameter
		/// <summary>
		/// retrievePoints appends to this container without clearing it; importEasyGisData clears
		/// it first.
		/// </summary>
		private dataContainer _data = new dataContainer();

		public dataContainer DataContainer
		{
			get { return _data; }
			private set { _data = value; }
		}

		/// <summary>
		/// Static and keyed by point code. retrievePoints swallows the exception from a duplicate
		/// key, so the first surveyCode per code stays. No shown code clears it, so codes build up
		/// across imports.
		/// </summary>
		private static Dictionary<string, surveyCode> codeDict = new Dictionary<string, surveyCode>();
		/// <summary>
		/// Keyed by server object ID and cleared at the start of every retrieveObjects call.
		/// </summary>
		private static Dictionary<string, surveyLine> lineDict = new Dictionary<string, surveyLine>();
		#endregion

		#region Base Functions
		/// <summary>
		/// Clears the list first, so a failed request or parse leaves ProjektListe empty. On
		/// success the list is replaced by a newly deserialized one, not refilled.
		/// </summary>
		public bool holeProjekte()
		{
			try
			{
				projektListe.Clear();
				string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.listprojekte, "", "");
				string output = Basisfunktionen.Instance.requestDataFromUrl(uri, false);

				// This is a plain substring test: any reply whose text contains "false" anywhere
				// counts as a failure. The other request methods here test replies the same way.
				if (output.Contains("false"))
				{
					return false;
				}

				ProjektListe = JsonConvert.DeserializeObject<List<easyGISProjekt>>(output);
				return true;
			}
			catch
			{
				ProjektListe.Clear();
				return false;
			}
		}

		/// <summary>
		/// Downloads the full point list and judges the coordinate system from its first point. A
		/// non-empty QuellRechts means the source system (false); otherwise, or for a project with
		/// no points, UTM (true). On a "false" reply it returns false but leaves isUTM unchanged.
		/// </summary>
		public bool IsUTMSystem(string projektID)
		{
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.listpunkte, projektID, "");
			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, false);

			if (output.Contains("false"))
			{
				return false;
			}

			List<easyGISPoint> jsonPointData = JsonConvert.DeserializeObject<List<easyGISPoint>>(output);

			if (jsonPointData.Count > 0)
			{
				if (jsonPointData.First().QuellRechts != null && jsonPointData.First().QuellRechts.ToString() != string.Empty)
				{
					isUTM = false;
				}
				else
				{
					isUTM = true;
				}
			}
			else
			{
				isUTM = true;
			}

			return isUTM;
		}

		/// <summary>
		/// Resolves the project if needed, downloads its points, filters them in advanced mode, and
		/// appends one surveyPoint per server point to _data. It also records each point code in
		/// codeDict. It returns false when the project cannot be found or the server reports
		/// failure.
		/// </summary>
		public bool retrievePoints(bool importAllDocuments = false)
		{
			if (CurrentProjekt == null)
			{
				// The return value is ignored. If the listing failed, ProjektListe is empty and
				// the lookup below yields null.
				bool abr = Instance.holeProjekte();
				// The project is chosen by the id in the first settings entry. If it is not in the
				// server list, CurrentProjekt stays null and false is returned.
				CurrentProjekt = Instance.ProjektListe.FirstOrDefault(p => p.egp_id == Projekt._Instance._Projektinformationen.easyGisProjekt[0]);
				if (CurrentProjekt == null)
				{
					return false;
				}
			}
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.listpunkte, CurrentProjekt.egp_id.ToString(), "");
			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, false);

			if (output.Contains("false"))
			{
				return false;
			}

			List<easyGISPoint> jsonPointData = JsonConvert.DeserializeObject<List<easyGISPoint>>(output);
			// Issues a second point request whose only effect is setting isUTM, which the
			// coordinate branch inside the loop reads. It must therefore run before the loop.
			bool ok = IsUTMSystem(CurrentProjekt.egp_id);
			// Filtering needs both advanced mode and a start date. adi keeps only points whose Tag
			// date lies strictly between the two dates and whose code is listed.
			if (IsAdvancedMode && easyGisStartDate != DateTime.MinValue)
			{
				jsonPointData = jsonPointData.Where(item => adi(item)).ToList();
			}
			surveyPoint s = null;
			foreach (easyGISPoint p in jsonPointData)
			{
				s = new surveyPoint();

				// The chosen Name is what later calls send back to the server as the point key, so
				// this switch also decides which number editierePunkt and DeletePoint address.
				if (useAutonummerAsID)
				{
					s.Name = p.Autonummer;
				}
				else
				{
					s.Name = p.Punktnummer;
				}

				s.PointAutoNumber = p.Autonummer;
				s.Code = p.Bezeichnung;
				s.ID = p.Punktnummer;

				// X comes from the Rechts value and Y from the Hoch value. In UTM mode the site
				// offsets are subtracted: UtmRechts "412345.678" with OffsetRechts 412000 gives X
				// = 345.678.
				if (!isUTM)
				{
					// The '.' is replaced by ',' before double.Parse, so the text is read with a
					// decimal comma under the current culture. These required fields have no null
					// check, unlike the as-built fields below.
					s.X = double.Parse(p.QuellRechts.Trim().Replace(".", ","));
					s.Y = double.Parse(p.QuellHoch.Trim().Replace(".", ","));
				}
				else
				{
					s.X = double.Parse(p.UtmRechts.Trim().Replace(".", ",")) - Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts;
					s.Y = double.Parse(p.UtmHoch.Trim().Replace(".", ",")) - Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch;
				}

				//Absteckungspunkt Eigenschaften
				string absteckungRechts = (p.AsBuildrechts ?? "");
				absteckungRechts = absteckungRechts.Trim().Replace(".", ",");

				string absteckungHoch = (p.AsBuildhoch ?? "");
				absteckungHoch = absteckungHoch.Trim().Replace(".", ",");

				string absteckungHoehe = (p.AsBuildhoehe ?? "");
				absteckungHoehe = absteckungHoehe.Trim().Replace(".", ",");

				// Missing (null via ??) or blank as-built values leave XAbsteck, YAbsteck and
				// ZAbsteck at their defaults. Only X and Y get the site offsets subtracted;
				// heights are never shifted.
				if (absteckungRechts != string.Empty)
				{
					s.XAbsteck = double.Parse(absteckungRechts) - Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts;
				}

				if (absteckungHoch != string.Empty)
				{
					s.YAbsteck = double.Parse(absteckungHoch) - Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch;
				}

				if (absteckungHoehe != string.Empty)
				{
					s.ZAbsteck = Convert.ToDouble(absteckungHoehe);
				}

				s.Z = double.Parse(p.Hoehe.Trim().Replace(".", ","));
				s.Group = p.Punktgruppe;
				s.State = p.Zustand;
				s.PointAutoNumber = p.Autonummer;
				s.Origin = ORIGIN;
				// Server fields without a typed property are kept here. appendTypePropertiesToURL
				// later sends every entry back as its own query parameter.
				s.Data = new Dictionary<string, string>()
					{{"Codierung", p.Codierung},
					{"Praezision", p.Praezision},
					{"Tag", p.Tag},
					{"Bild", p.Bild},
					{"Objektfarbe", p.Objektfarbe},
					{"Rechts", p.Rechts},
					{"Hoch", p.Hoch}
				 };

				_data.PointList.AddPoint(s);

				surveyCode sc = new surveyCode();
				sc.PointCode = s.Code;
				// A code already in codeDict makes Add throw; the empty catch keeps the first
				// entry and goes on.
				try
				{
					codeDict.Add(s.Code, sc);
				}
				catch
				{ }
			}

			return true;
		}

		/// <summary>
		/// Builds a create URL from the project's comma-separated field list and drops the
		/// coordinate pair that does not belong to the active system. Mapped fields are filled from
		/// the CommonDataNamedPoint property named in the table, and unknown fields are sent empty.
		/// It returns the number after the first ':' in the reply's first comma-separated part; for
		/// a reply such as {id:57,ok:1} that is 57. It returns -1 on a "false" reply.
		/// </summary>
		private int CreatePoint(CommonDataNamedPoint p, string groupName, string status = "1")
		{
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.projektpunktneu, CurrentProjekt.egp_id, "");

			PropertyInfo[] properties = p.GetType().GetProperties();
			string[] feldnamen = CurrentProjekt.egp_feldnamen.Split(',');

			if (isUTM)
			{
				feldnamen = feldnamen.Where(item => item != "QuellRechts" && item != "QuellHoch").ToArray();
			}
			else
			{
				feldnamen = feldnamen.Where(item => item != "UtmRechts" && item != "UtmHoch").ToArray();
			}

			// Intersect and Except both yield distinct names in field-list order, so a repeated
			// field name is sent only once.
			var fieldNames = feldnamen.Intersect(CommonDataNamedPointEasyGisRainbowTable.Keys);
			var fieldNames2 = feldnamen.Except(CommonDataNamedPointEasyGisRainbowTable.Keys);

			foreach (string fieldName in fieldNames)
			{
				// Skips the empty entries left by a trailing comma or ",," in egp_feldnamen.
				if (string.IsNullOrEmpty(fieldName))
					continue;

				// Fields mapped to "-" look up a property named "-". That lookup finds nothing, so
				// they fall through to the group, status or empty branches below.
				PropertyInfo property = typeof(CommonDataNamedPoint).GetProperty(CommonDataNamedPointEasyGisRainbowTable[fieldName]);

				if (property != default)
				{
					// Numbers are sent with a decimal point ("12,5" becomes "12.5"), and an empty
					// value is sent as "-".
					uri += "&" + fieldName + "=" + (string.IsNullOrEmpty(property.GetValue(p).ToString()) ? "-" : property.GetValue(p).ToString().Replace(",", "."));
					continue;
				}

				if (fieldName == PUNKTGRUPPE)
				{
					uri += "&" + fieldName + "=" + (string.IsNullOrEmpty(groupName) ? "-" : groupName);
				}

				else if (fieldName == ZUSTAND)
					uri += "&" + fieldName + "=" + (string.IsNullOrEmpty(status) ? "-" : status);

				else
				{
					uri += "&" + fieldName + "=";
				}
			}

			foreach (string fieldName in fieldNames2)
			{
				if (string.IsNullOrEmpty(fieldName))
					continue;

				uri += "&" + fieldName + "=";
			}

			// The URL always ends with a lone '&' after the last parameter.
			uri += "&";

			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, false);

			if (output.Contains("false"))
			{
				return -1;
			}

			// Quotes and carriage returns are stripped first, so the split and the colon search
			// work on bare text.
			output = output.Replace("\"", "");
			output = output.Replace("\r", "");
			serverResponseArray = output.Split(',');

			// int.Parse throws if the text after the first colon is not a plain integer, and that
			// exception reaches the caller.
			return int.Parse(serverResponseArray[0].Substring(serverResponseArray[0].IndexOf(':') + 1));
		}


		/// <summary>
		/// Addresses the server point by s.Name and sends all of its mapped fields plus its Data
		/// entries. It returns false only on a "false" reply.
		/// </summary>
		public bool editierePunkt(surveyPoint s)
		{
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.updateprojektpunkt, CurrentProjekt.egp_id, s.Name);
			// In a UTM project the offsets are added to a clone, so the caller's point keeps its
			// local coordinates while the server receives the full values.
			surveyPoint updPoint = s.Clone();
			// In a UTM project the offsets are added to a clone, so the caller's point keeps its
			// local coordinates while the server receives the full values.
			if (isUTM)
			{
				updPoint.X = updPoint.X + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts;
				updPoint.Y = updPoint.Y + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch;
			}
			uri += appendTypePropertiesToURL<surveyPoint>(updPoint);
			
			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, false);
			if (output.Contains("false"))
				return false;
			return true;
		}


		public bool DeletePoint(string punktNummer)
		{
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.deleteprojektpunkt, CurrentProjekt.egp_id, punktNummer);

			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, true);
			if (output.Contains("false"))
				return false;
			return true;

		}

		/// <summary>
		/// Serializes a surveyPoint's fields in the order given by egp_feldnamen. A surveyLine goes
		/// to appendLinePropertiesToURL instead, and any other type yields an empty string.
		/// </summary>
		public string appendTypePropertiesToURL<T>(T t)
		{
			string uri = "";
			string[] feldnamenArr;
			if (t is surveyPoint)
				feldnamenArr = CurrentProjekt.egp_feldnamen.Split(',');
			else if (t is surveyLine)
				return appendLinePropertiesToURL(t as surveyLine);
			else
				return uri;

			Type type = t.GetType();
			PropertyInfo[] properties = type.GetProperties();
			// Pairs each field name with every property whose EasyGisName attribute has that
			// DisplayName, then orders the pairs by the name's position in the field list. Field
			// names without a matching property are not sent, and a name matched by two properties
			// is sent twice.
			var pairs = feldnamenArr.SelectMany((fieldName, index) => properties.SelectMany(property => property.GetCustomAttributes(typeof(EasyGisNameAttribute)).Select(attrib => new { Property = property, Attribute = (EasyGisNameAttribute)attrib })).Where(pair => pair.Attribute.DisplayName == fieldName).Select(pair => new { FieldName = fieldName, Property = pair.Property, Attribute = pair.Attribute, Index = index })).OrderBy(pair => pair.Index).ThenBy(pair => pair.Attribute.DisplayName);

			List<string> notSendKeySourceSystemValue;
			// Leaves out the coordinate pair of the other system, mirroring the filtering in
			// CreatePoint.
			if (!isUTM)
			    notSendKeySourceSystemValue = new List<string>() { "UtmRechts", "UtmHoch" };
			else
			    notSendKeySourceSystemValue = new List<string>() { "QuellRechts", "QuellHoch" };
			
			foreach (var pair in pairs)
			{
				// The decimal comma is turned into a point before escaping, so "345,678" is sent
				// as "345.678".
				string cp = pair.Property.GetValue(t).ToString().Replace(",", ".");
				if (!notSendKeySourceSystemValue.Contains(pair.FieldName))
				uri += "&" + pair.Attribute.DisplayName + "=" + (string.IsNullOrEmpty(cp) ? "-" : Uri.EscapeDataString(cp));
				
			}

			// Reads a public Data property by reflection. Its entries are appended without
			// Uri.EscapeDataString, unlike the attributed values above.
			Dictionary<string, string> extendProperties = type.GetProperty("Data").GetValue(t) as Dictionary<string, string>;
			foreach (string keyName in extendProperties.Keys)
			{
				uri += "&" + keyName + "=" + (string.IsNullOrEmpty(extendProperties[keyName]) ? "-" : extendProperties[keyName]);

			}
			return uri;
		}

		/// <summary>
		/// Same scheme as the point version, but the field names come from lineHeader and are
		/// matched against the JsonProperty names of surveyLine's properties.
		/// </summary>
		public string appendLinePropertiesToURL(surveyLine l)
		{
			string uri = "";
			string[] feldnamenArr = lineHeader.Split(';');

			Type type = l.GetType();
			PropertyInfo[] properties = type.GetProperties();
			var pairs = feldnamenArr.SelectMany((fieldName, index) => properties.SelectMany(property => property.GetCustomAttributes(typeof(JsonPropertyAttribute)).Select(attrib => new { Property = property, Attribute = (JsonPropertyAttribute)attrib })).Where(pair => pair.Attribute.PropertyName == fieldName).Select(pair => new { FieldName = fieldName, Property = pair.Property, Attribute = pair.Attribute, Index = index })).OrderBy(pair => pair.Index).ThenBy(pair => pair.Attribute.PropertyName);

			foreach (var pair in pairs)
			{
				string cp = pair.Property.GetValue(l).ToString().Replace(",", ".");
				uri += "&" + pair.Attribute.PropertyName + "=" + (string.IsNullOrEmpty(cp) ? "-" : cp);

			}

			foreach (string keyName in l.Data.Keys)
			{
				uri += "&" + keyName + "=" + (string.IsNullOrEmpty(l.Data[keyName]) ? "-" : l.Data[keyName]);

			}
			return uri;
		}

		/// <summary>
		/// Walks the entries of lineHeader and replaces each one whose name contains a known
		/// keyword with a "&amp;Name=value" parameter. It then appends every entry that does not
		/// contain "Schluessel". The reply is parsed like in CreatePoint, and -1 is returned when
		/// the server reports failure.
		/// </summary>
		private int erzeugeObjekt(CommonDataNamedLine l, string groupName, string linePointIDs, string art = "0", string status = "3")
		{
			int imported_id = -1;
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.projektobjektneu, CurrentProjekt.egp_id, "");

			// lineHeader is split on ';' here and in appendLinePropertiesToURL.
			string[] headerFields = lineHeader.Split(';');

			for (int i = 0; i < headerFields.Length; i++)
			{
				if (headerFields[i].Contains("Info"))
				{
					headerFields[i] = "&Info=" + l.Name.ToString();
				}
				else if (headerFields[i].Contains("Gruppe"))
				{
					headerFields[i] = "&Gruppe=" + groupName;
				}
				else if (headerFields[i].Contains("Art"))
				{
					// "Subart" also contains "Art", so it must be tested inside the Art branch;
					// otherwise it would be sent as Art.
					if (headerFields[i].Contains("Subart"))
					{
						headerFields[i] = "&Subart=0";
					}
					else
					{
						headerFields[i] = "&Art=" + art;
					}
				}
				else if (headerFields[i].Contains("Punkte"))
				{
					headerFields[i] = "&Punkte=" + linePointIDs;
				}
				else if (headerFields[i].Contains("Status"))
				{
					if (art == TypenHelper.LINE || art == TypenHelper.POINTMULTI)
					{
						headerFields[i] = "&Status=" + status;
					}
					else
					{
						headerFields[i] = "&Status=" + status;
					}
				}
				else if (headerFields[i].Contains("Farbe"))
				{
					headerFields[i] = "&Farbe=" + ObjektFarbe.Rot;
				}
				else if (headerFields[i].Contains("Staerke"))
				{
					headerFields[i] = "&Staerke=" + ObjektStaerke.Normal;
				}
			}

			foreach (string s in headerFields)
			{
				if (!s.Contains("Schluessel"))
				{
					uri += "&" + s;
				}
			}

			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, true);

			if (output.Contains("false"))
			{
				return imported_id;
			}

			output = output.Replace("\"", "");
			output = output.Replace("\r", "");
			serverResponseArray = output.Split(',');

			return int.Parse(serverResponseArray[0].Substring(serverResponseArray[0].IndexOf(':') + 1));
		}

		/// <summary>
		/// Deletes a server object by number. It returns false only when the reply contains
		/// "false".
		/// </summary>
		public bool entferneObjekt(string objektNummer)
		{
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.deleteprojektobjekt, CurrentProjekt.egp_id, objektNummer);
			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, true);

			if (output.Contains("false"))
			{
				return false;
			}

			return true;
		}

		public bool editiereObjekt(surveyLine l)
		{
			// The URL carries no object number from createURL; the object is described only by the
			// line fields that appendTypePropertiesToURL appends.
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.updateprojektobjekt, CurrentProjekt.egp_id, "");
			uri += appendTypePropertiesToURL<surveyLine>(l);
			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, false);
			if (output.Contains("false"))
				return false;
			return true;
		}


		/// <summary>
		/// Downloads every attachment of a point under the local name point number, underscore,
		/// running index from 1, then the file type. For example, point "P7" with two PDFs gives
		/// "P7_1.pdf" and "P7_2.pdf". The counter also advances for rejected files, so the indices
		/// follow server order. It returns an empty list on a "false" reply.
		/// </summary>
		public List<string> holePunktAnhaenge(string punktNummer)
		{
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.listdokumenteprojektpunkt, CurrentProjekt.egp_id, punktNummer.ToString());
			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, false);

			if (output.Contains("false"))
			{
				return new List<string>();
			}

			List<easyGISAnhang> anhaengeDaten = JsonConvert.DeserializeObject<List<easyGISAnhang>>(output);
			List<string> loadedDocuments = new List<string>();
			int i = 1;

			foreach (easyGISAnhang s in anhaengeDaten)
			{
				bool ok = leseDatei(s.Dateiname, punktNummer + "_" + i.ToString() + "." + s.DateiTyp);
				if (ok)
				{
					loadedDocuments.Add(punktNummer + "_" + i.ToString() + "." + s.DateiTyp);
				}
				i++;
			}

			return loadedDocuments;
		}

		/// <summary>
		/// Uses the configured document path, or ObjektHelfer.DOC_DIRECTORY when none is set. It
		/// refuses target names that would leave that folder. The download is started but not
		/// awaited, so true means "started", not "written".
		/// </summary>
		public bool leseDatei(string dateiName, string bildName)
		{
			string fileUrl = Basisfunktionen.Instance.createDocURL(dateiName);
			string path = Pfade._Instance.GetDocumentPath(true);
			if (string.IsNullOrEmpty(path))
			{
				if (!IstInOrdner(ObjektHelfer.DOC_DIRECTORY, bildName))
				{
					return false;
				}
				Basisfunktionen.Instance.requestDocumentFromURLAsync(fileUrl, dateiName, ObjektHelfer.DOC_DIRECTORY + "\\" + bildName);
			}
			else
			{
				if (!IstInOrdner(path, bildName))
				{
					return false;
				}
				Basisfunktionen.Instance.requestDocumentFromURLAsync(fileUrl, dateiName, path + @"\" + bildName);
			}
			return true;
		}

		/// <summary>
		/// Resolves both paths and requires the target to be strictly longer than the folder and to
		/// start with it, ignoring case. Names containing ".." that climb out, absolute names
		/// elsewhere, and an empty name, which resolves to the folder itself, all return false. So
		/// do names that make path resolution throw.
		/// </summary>
		private static bool IstInOrdner(string ordner, string dateiName)
		{
			try
			{
				string basis = System.IO.Path.GetFullPath(ordner + "\\");
				string ziel = System.IO.Path.GetFullPath(ordner + "\\" + dateiName);
				return ziel.Length > basis.Length && ziel.StartsWith(basis, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion

		#region Prepare ISurveyContainer

		/// <summary>
		/// The order is required: _data is cleared, points are loaded, and then objects resolve
		/// their vertex names against those points. Only after that are the static line and code
		/// dictionaries copied into the container.
		/// </summary>
		public void importEasyGisData(bool isAdvancedMode = false)
		{
			_data.Clear();

			//Punkte holen
			bool abr = retrievePoints(false);

			//Linien holen
			bool abr1 = retrieveObjects();

			// codeDict is static and is not cleared here, so CodeList also contains codes from
			// earlier imports.
			_data.LineList = lineDict.Values.ToList();
			_data.CodeList = codeDict.Values.ToList();

		}

		/// <summary>
		/// Creates a local point from the surveyPoint, optionally stores the first downloaded
		/// attachment as its picture path, and adds it to the given group with a point-number
		/// check.
		/// </summary>
		public CommonDataNamedPoint createNewPoint(surveyPoint currentPoint, bool downloadAllPictures, CommonDataNamedPointGroupInternal group)
		{
			CommonDataNamedPoint ct = new CommonDataNamedPoint(currentPoint.X, currentPoint.Y, currentPoint.Z, currentPoint.Name, currentPoint.Code, CommonDataNamedPoint.garvotor_PointSourceOrigin.import_easygis);
			ct.Id = currentPoint.ID;
			PropertyContainer ctUserData = ct.GetOrCreateUserData();
			if (downloadAllPictures)
			{
				List<string> regPictures = Instance.holePunktAnhaenge(currentPoint.Name);
				if (regPictures.Count > 0)
				{
					ctUserData.SetPropertyValueAsString("PicturePath", regPictures[0]);
				}

			}
			else
			{
				ctUserData.Get().SetProperty("PicturePath", string.Empty);
			}

			ctUserData.Get().SetProperty("isImportImage", true);
			ctUserData.Get().SetProperty("PointOriginalName", currentPoint.Name);
			group.AddNewPointWithPointnumberCheck(ct);
			return ct;
		}

		#endregion

		#region Import data into porjektSystem
		public void importPointsEasyGis(ISurveyContainer data)
		{
			CommonDataNamedPointGroupInternal gr = new CommonDataNamedPointGroupInternal();
			CommonDataNamedPointGroupInternal gr_asBuild = new CommonDataNamedPointGroupInternal();
			CommonDataNamedPointGroupInternal grState = null;

			CommonDataNamedPoint updatedPoint = new CommonDataNamedPoint();
			List<surveyPoint> duplicatedPoints = new List<surveyPoint>();
			List<surveyPoint> newPoints = new List<surveyPoint>();
			List<surveyPoint> disabledPoints = new List<surveyPoint>();
			List<surveyPoint> deletedPoints = new List<surveyPoint>();
			List<surveyPoint> importPoints = new List<surveyPoint>();

			
			surveyPoint sp;

			int i = 0;
			bool downloadAllPictures = false;
			// The last settings entry is read as a boolean; if it is not "true" or "false",
			// TryParse leaves downloadAllPictures false.
			bool ok = Boolean.TryParse(Projekt._Instance._Projektinformationen.EasyGisProjekt.Last(), out downloadAllPictures);
			Dictionary<Guid, CommonDataNamedPoint> updatedPoints = new Dictionary<Guid, CommonDataNamedPoint>();

			if (easyGisAsbuiltPointGroupName != string.Empty)
			{
				gr_asBuild = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(easyGisAsbuiltPointGroupName, "EasyGis", "0xFF00FF00");
			}

			// For each point, a target group is picked first and then the point's state decides
			// what happens. gr keeps the last group chosen, which the redraw after the loop uses.
			for (int j = 0; j < data.IF_PointsQuantity; j++)
			{
				sp = data.IF_GetPointAtIndex(j) as surveyPoint;

				if (IsAdvancedMode)
				{
					if (advancedModePointGroup != string.Empty)
					{
						gr = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("EasyGis_" + advancedModePointGroup, "EasyGis", "0xFF00FF00");
						gr.IsRestricted = false;
					}
					else
					{
						gr = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("EasyGis_undefined", "EasyGis", "0xFF00FF00");
						gr.IsRestricted = false;
					}
				}
				else
				{
					if (sp.Group.Trim() == string.Empty)
					{
						gr = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("EasyGisExport", "EasyGis", "0xFF00FF00");
						gr.IsRestricted = true;
					}
					else if (sp.State != ZustandHelfer.MESSFEHLER)
					{
						gr = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("EasyGisExport_" + sp.Group, "EasyGis", "EasyGisExport_" + sp.Group);
						gr.IsRestricted = true;
					}
					else
					{
						var pGroup = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointgroupByName(sp.Group);
						if (pGroup == null)
						{
							pGroup = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("undefinedEasyGis", "EasyGis", "undefinedEasyGis");
						}
						gr = pGroup;
					}
				}

				if (sp.State != string.Empty)
				{
					#region Abgesteckt
					// This check runs before the switch and may set sp.State to ABGESTOCKT. The
					// switch below then matches the new value, not the server's.
					if (sp.State.Contains(ZustandHelfer.ABGESTECKT_MIT_DOKU))
					{
						// The state group is named after the state text minus its first two
						// characters.
						grState = (CommonDataNamedPointGroupInternal)projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("EasyGisExport_" + sp.State.Substring(2), "EasyGis", "EasyGisExport_" + sp.State.Substring(2));

						var checkAbsteckung = gr.FindPointByName(sp.Name);

						if (checkAbsteckung != null)
						{
							checkAbsteckung.X = sp.X;
							checkAbsteckung.Y = sp.Y;
							checkAbsteckung.Z = sp.Z;
							checkAbsteckung.Code = sp.Code;
							checkAbsteckung.Id = sp.ID;
							checkAbsteckung.Name = sp.Name;
							data.IF_ImportOptions.ErrorList.addError("Punkt " + sp.Name + " ist bereits in der Punktgruppe enthalten und wird deshalb nur aktualisiert");
						}
						else
						{
							CommonDataNamedPoint ct = createNewPoint(sp, downloadAllPictures, gr);
						}

						if (grState != null)
						{
							// A point already staked out is removed from its state group, because
							// it now lives in gr.
							grState.RemovePointByName(sp.Name);
						}

						if (!IsAdvancedMode)
						{
							sp.State = ZustandHelfer.ABGESTOCKT;
						}
						Instance.editierePunkt(sp);

						disabledPoints.Add(sp);
						i++;
					}
					#endregion

					switch (sp.State)
					{
						#region Muss Abgesteckt werden
						case ZustandHelfer.MUSSABGESTECKT:

							// A point is treated as a duplicate when a point already sits at the
							// same X and Y in the group. It is then not created, and it is counted
							// both as duplicate and as new.
							if (gr.FindPoint2D(sp.X, sp.Y) != null)
							{
								newPoints.Add(sp);
								duplicatedPoints.Add(sp);
								break;
							}

							CommonDataNamedPoint ctEasyGis = createNewPoint(sp, downloadAllPictures, gr);

							if (!IsAdvancedMode)
							{
								sp.State = ZustandHelfer.ABGESTOCKT;
							}
							bool operatinsAbr = Instance.editierePunkt(sp);
							importPoints.Add(sp);
							break;
						#endregion

						#region gelöschte Punkte
						case ZustandHelfer.GELOESCHT:
							if (gr != null)
							{
								gr.RemovePointByName(sp.Name);
							}
							// The point is removed locally and then deleted on the server by its
							// Name.
							Instance.DeletePoint(sp.Name);
							deletedPoints.Add(sp);
							break;
						#endregion

						#region abgesteckte Punkte
						case ZustandHelfer.ABGESTECKT:
							var abgestecktPoint = gr.FindPointByName(sp.Name);

							if (abgestecktPoint == null)
							{
								abgestecktPoint = new CommonDataNamedPoint(sp.X, sp.Y, sp.Z, sp.Name, sp.Code, CommonDataNamedPoint.garvotor_PointSourceOrigin.import_easygis);
								abgestecktPoint.Id = sp.ID;
								CommonDataNamedPoint addedPoint = gr.AddNewPointWithPointnumberCheck(abgestecktPoint);
							}
							else
							{
								abgestecktPoint.X = sp.X;
								abgestecktPoint.Y = sp.Y;
								abgestecktPoint.Z = sp.Z;
								abgestecktPoint.Code = sp.Code;
								abgestecktPoint.Id = sp.ID;
								abgestecktPoint.Name = sp.Name;

								if (!IsAdvancedMode)
								{
									sp.State = ZustandHelfer.ABGESTOCKT;
								}
							}

							PropertyContainer abgestecktUserData = abgestecktPoint.GetOrCreateUserData();

							if (downloadAllPictures)
							{
								List<string> abgestecktPictures = Instance.holePunktAnhaenge(sp.Name);
								if (abgestecktPictures.Count > 0)
								{
									abgestecktUserData.SetPropertyValueAsString("PicturePath", abgestecktPictures[0]);
								}
							}

							Instance.editierePunkt(sp);
							disabledPoints.Add(sp);
							break;
						#endregion

						#region Messfehler
						// The local point is found by PointAutoNumber, not by Name.
						case ZustandHelfer.MESSFEHLER:

							var messfehler = gr.FindPointByName(sp.PointAutoNumber);

							if (messfehler != null)
							{
								if (messfehler.Code != "InterPoint")
								{
									// Inside the switch, continue moves on to the next point of
									// the for loop. For such points the as-built handling below is
									// skipped as well.
									continue;  //keine Änderungen bei Punkten die nicht InterPoint heißen
								}
								// The replacement uses the as-built coordinates and is stored by
								// the old point's Guid, so the modules can rebuild dependent
								// objects after the loop.
								updatedPoint = new CommonDataNamedPoint(sp.XAbsteck, sp.YAbsteck, sp.ZAbsteck, sp.Name, sp.Code);
								updatedPoints.Add(messfehler.IF_GetGuid(), updatedPoint);
								disabledPoints.Add(sp);

								bool edited = Instance.editierePunkt(sp);
							}

							if (easyGisAsbuiltPointGroupName != string.Empty)
							{

								// As-built points are matched by 2D position, so a second point at
								// the same as-built X and Y updates the first one.
								var asBuildPoint = gr_asBuild.FindPoint2D(sp.XAbsteck, sp.YAbsteck);

								if (asBuildPoint == null)
								{
									asBuildPoint = new CommonDataNamedPoint(sp.XAbsteck, sp.YAbsteck, sp.ZAbsteck, sp.Name, sp.Code, CommonDataNamedPoint.garvotor_PointSourceOrigin.import_easygis);
									asBuildPoint.Id = sp.ID;
									CommonDataNamedPoint cd = gr_asBuild.AddNewPointWithPointnumberCheck(asBuildPoint);
								}
								else
								{
									asBuildPoint.X = sp.XAbsteck;
									asBuildPoint.Y = sp.YAbsteck;
									asBuildPoint.Z = sp.ZAbsteck;
									asBuildPoint.Code = sp.Code;
									asBuildPoint.Id = sp.ID;
									asBuildPoint.Name = sp.Name;
								}

								var userData = asBuildPoint.GetOrCreateUserData();

								if (downloadAllPictures)
								{
									var regPictures = Instance.holePunktAnhaenge(sp.Name);
									if (regPictures.Count > 0)
									{
										userData.SetPropertyValueAsString("PicturePath", regPictures[0]);
									}
								}

							}

							break;
							#endregion
					}
				}
			}

			// Punktlayer refreshen, damit beim Import die PunktIds angelegt werden und anschließen
			// die aktualisierten Zeichnungsobjekte abgefragt werden können.
			gr.GetDrawDataBuffer().Redraw();

			// The loop runs backwards so removing a group by index does not skip the next one.
			// Only empty groups whose name starts with "EasyGis" are removed, so
			// "undefinedEasyGis" stays even when empty.
			for (int j = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Count - 1; j >= 0; j--)
			{
				if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList[j].GroupName.StartsWith("EasyGis"))
				{
					if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList[j].GetPointCount() == 0)
					{
						projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RemovePointGroup(j);
					}
				}
			}

			foreach(ModuleBase mod in projectManagermentInterface._Instance.ModuleList)
			{
				// Modules are told about changed points only when at least one point in the
				// measurement-error state was replaced.
				if (updatedPoints.Count > 0)
				{
					mod.RefreshModelThroughPointChanges(updatedPoints);
				}
			}

			StringBuilder Output = new StringBuilder();

			// The results are reported as warnings for duplicate and new points and as info for
			// importable and deleted points, first with a count and then one line per point.
			if (duplicatedPoints.Count > 0)
			{
				Output.Clear().Append($"Es sind {duplicatedPoints.Count} Punkte doppelt vorhanden.");
				data.IF_ImportOptions.ErrorList.addWarning(Output.ToString());
			}
			if (newPoints.Count > 0)
			{
				Output.Clear().Append($"Es sind {newPoints.Count} neue Punkte vorhanden.");
				data.IF_ImportOptions.ErrorList.addWarning(Output.ToString());
			}
			if (duplicatedPoints.Count > 0)
			{
				foreach (var item in duplicatedPoints)
				{
					Output.Clear().Append($"Punkt {item.Name} ist doppelt vorhanden.");
					data.IF_ImportOptions.ErrorList.addWarning(Output.ToString());
				}
			}
			if (newPoints.Count > 0)
			{
				foreach (var item in newPoints)
				{
					Output.Clear().Append($"Punkt {item.Name} ");
					Output.Append($" ist nicht vorhanden.");
					data.IF_ImportOptions.ErrorList.addWarning(Output.ToString());
				}
			}
			if (importPoints.Count > 0)
			{
				Output.Clear();
				Output.Append($"Es sind {importPoints.Count} neue Punkte zum importieren vorhanden.");
				data.IF_ImportOptions.ErrorList.addInfo(Output.ToString());
			}
			if (importPoints.Count > 0)
			{
				foreach (var item in importPoints)
				{
					Output.Clear().Append($"Punkt {item.Name} ");
					Output.Append($" kann importiert werden.");
					data.IF_ImportOptions.ErrorList.addInfo(Output.ToString());
				}
			}
			if (importPoints.Count > 0)
			{
				Output.Clear();
				Output.Append($"Es sind {importPoints.Count} neue Punkte zum importieren vorhanden.");
				data.IF_ImportOptions.ErrorList.addInfo(Output.ToString());
			}
			if (deletedPoints.Count > 0)
			{
				foreach (var item in deletedPoints)
				{
					Output.Clear().Append($"Punkt {item.Name} ");
					Output.Append($" wurde gelöscht.");
					data.IF_ImportOptions.ErrorList.addInfo(Output.ToString());
				}
			}

		}
		#endregion

		#region export to easyGis

		/// <summary>
		/// Restricted groups, the kind the import creates, are only used to delete. Once any
		/// deletion has been recorded for the group, every point it still holds is deleted on the
		/// server by Id. Other groups are synced by name: a point whose name already exists on the
		/// server in the same group is edited, and any other point is created.
		/// </summary>
		public void exportEasyGisPointsData(CommonDataNamedPointGroupInternal exportGroup)
		{
			if (exportGroup.IsRestricted)
			{
				if (exportGroup.deletedEasyGisPoints.Count == 0)
				{
					garvotorMessageBox.ShowMessage("Aus der Punktgruppe " + exportGroup.GroupName + " wurde kein Punkt gelöscht\r\nund kann somit nicht gelöscht werden.", "Löschen der Punkte uneingeschränkt möglich", new DialogResult[] { DialogResult.OK }, SystemIcons.Information);
					return;

				}

				foreach (CommonDataNamedPoint punkt in exportGroup.GetPointList())
				{
					var abrPoint = DeletePoint(punkt.Id);
				}

				return;
			}

			// This call appends the server points to _data without clearing it, so earlier
			// contents are searched as well.
			var punkteVorhanden = retrievePoints();

			bool abrUpdatepunktfehler = false;
			// One surveyPoint is reused for every name match; every field sent is set again before
			// each edit.
			surveyPoint s = new surveyPoint();
			CommonDataNamedPoint sNow = new CommonDataNamedPoint();

			foreach (CommonDataNamedPoint punkt in exportGroup.GetPointList())
			{
				abrUpdatepunktfehler = false;

				foreach (surveyPoint sPunkte in _data.PointList.InternalPointList)
				{
					if (sPunkte.Group == exportGroup.GroupName)
					{
						if (sPunkte.Name == punkt.Name) //gleiche Punktnummer
						{
							abrUpdatepunktfehler = true;
							s.Name = punkt.Name;
							s.Code = punkt.Code;
							s.Origin = "GARVOTOR_Cloud_Exportfunktion";
							s.PointAutoNumber = punkt.Name;
							if (isUTM)
							{
								// The offsets are added back: a local X of 345.678 with
								// OffsetRechts 412000 is sent as 412345.678.
								s.X = punkt.X + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts;
								s.Y = punkt.Y + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch;
							}
							else
							{
								s.X = punkt.X;
								s.Y = punkt.Y;
							}
							s.Z = punkt.Z;
							s.State = ZustandHelfer.ENTWURF;
							s.Group = exportGroup.GroupName;

							//editiere den punkt
							bool editabr = editierePunkt(s);
						}
					}
				}

				if (!abrUpdatepunktfehler)
				{
					// A deep clone carries the server coordinates, so the local point's X and Y
					// stay unchanged.
					sNow = SerializationTool.DeepClone<CommonDataNamedPoint>(punkt);

					if (isUTM)
					{
						sNow.X = punkt.X + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts;
						sNow.Y = punkt.Y + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch;
					}
					else
					{
						sNow.X = punkt.X;
						sNow.Y = punkt.Y;
					}
					sNow.Z = punkt.Z;

					int errorcode = CreatePoint(sNow, exportGroup.GroupName, ZustandHelfer.ENTWURF);
					// The server id is written into the local point. A failed create stores "-1".
					punkt.Id = errorcode.ToString();
				}
			}
		}

		/// <summary>
		/// Skips restricted groups. For each line it first deletes server objects with the same
		/// name in the same group, then creates one server point per vertex. The returned ids
		/// become the object's point list.
		/// </summary>
		public void exportEasyGisLineData(CommonDataLineGroupInternal exportGroup)
		{
			if (exportGroup.IsRestricted)
				return;

			var punkteVorhanden = retrievePoints();
			var objekteVorhanden = retrieveObjects();
			_data.LineList = lineDict.Values.ToList();
			// A single vertex object is reused for all calls; CreatePoint reads its values
			// immediately, so overwriting it afterwards is harmless.
			CommonDataLineVertex l = new CommonDataLineVertex();
			string uri;

			foreach (CommonDataNamedLine linie in exportGroup.LineList)
			{
				//überprüfung des gleichen namens und löschen
				foreach (surveyLine sPunkte in _data.LineList)
				{
					if (sPunkte.Group == exportGroup.Name)
					{
						if (sPunkte.Name == linie.Name)
						{
							var abr = entferneObjekt(linie.Id);
						}
					}
				}

				uri = "";

				//datenpunkte der Linie
				foreach (CommonDataLineVertex lv in linie.VertexList)
				{
					if (isUTM)
					{
						l.X = lv.X + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts;
						l.Y = lv.Y + Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch;
						l.Z = lv.Z;
					}
					else
					{
						l.X = lv.X;
						l.Y = lv.Y;
						l.Z = lv.Z;
					}

					int errorcode = CreatePoint(l, exportGroup.Name, ZustandHelfer.ENTWURF);
					// The ids are collected as "12,13,14,", and TrimEnd removes the last comma
					// before erzeugeObjekt.
					uri = uri + errorcode.ToString() + ",";
				}

				int imported_id = erzeugeObjekt(linie, exportGroup.Name, uri.TrimEnd(','), ObjektHelfer.ART_LINIE, ZustandHelfer.MUSSABGESTECKT);
			}
		}

		#endregion

		/// <summary>
		/// Each object's Daten is split on '#', and every non-empty token is looked up as a point
		/// name in _data. This only finds points if retrievePoints has filled the container before.
		/// The last token becomes the line code.
		/// </summary>
		public bool retrieveObjects()
		{
			if (CurrentProjekt == null)
			{
				bool abr = Instance.holeProjekte();
				CurrentProjekt = Instance.ProjektListe.FirstOrDefault(p => p.egp_id == Projekt._Instance._Projektinformationen.easyGisProjekt[0]);
				if (CurrentProjekt == null)
				{
					return false;
				}
			}
			string uri = Basisfunktionen.Instance.createURL(Basisfunktionen.requestAction.listobjekteprojekt, CurrentProjekt.egp_id, "");
			string output = Basisfunktionen.Instance.requestDataFromUrl(uri, false);

			if (output.Contains("false"))
			{
				return false;
			}

			List<easyGISObjekt> jsonObjektData = JsonConvert.DeserializeObject<List<easyGISObjekt>>(output);
			lineDict.Clear();
			foreach (easyGISObjekt o in jsonObjektData)
			{
				// Split always returns at least one element; with a trailing '#' the last element
				// is empty, so LineCode becomes "".
				string[] punkteSplitted = o.Daten.Split('#');
				surveyLine l = new surveyLine();
				l.Id = o.ID;
				l.State = o.Subart;
				l.Group = o.Gruppe;
				l.Name = o.Info;
				surveyPoint sp = null;
				l.LineCode = punkteSplitted.LastOrDefault();
				for (int i = 0; i < punkteSplitted.Length; i++)
				{
					if (punkteSplitted[i] != string.Empty)
					{
						sp = _data.IF_GetPointByName((punkteSplitted[i]).ToString()) as surveyPoint;
						if (sp != null)
						{
							l.AddPoint(sp);
						}
					}
				}



				int typ;
				// Objects whose Art is not an integer are dropped. Art 0 becomes a line and 2 an
				// area; other integers are kept with the default line type.
				if (int.TryParse(o.Art, out typ))
				{
					if (typ == 0)
						l.MyType = lineType.line;
					else if (typ == 2)
						l.MyType = lineType.area;

					l.Data = new Dictionary<string, string>
								{
									{ "Art", o.Art },
									{ "Bild", o.Bild },
									{ "Einheit", o.Einheit },
									{ "Farbe", o.Farbe },
									{ "PDF", o.PDF },
									{ "ProjektID", o.ProjektID },
									{ "Staerke", o.Staerke },
									{ "Zahl", o.Zahl }
								};

					// Add throws if the server lists the same ID twice; nothing here catches it.
					lineDict.Add(o.ID, l);
				}
			}

			return true;

		}

		/// <summary>
		/// Accepts a point only if its Tag parses exactly as "dd.MM.yy", lies strictly after the
		/// start and before the end date, and its code is listed. A Tag equal to either bound is
		/// rejected, and so is a blank or differently formatted Tag.
		/// </summary>
		private bool adi(easyGISPoint item)
		{
			if (!string.IsNullOrWhiteSpace(item.Tag))
			{
				DateTime dateRes;
				if (DateTime.TryParseExact(item.Tag, "dd.MM.yy", null, System.Globalization.DateTimeStyles.None, out dateRes))

				{
					if (dateRes > easyGisStartDate && dateRes < easyGisEndDate)
					{
						return easyGisPunktCodes.Contains(item.Bezeichnung);
					}
				}
			}
			return false;
		}
	}
}
