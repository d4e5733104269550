using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using fennoNor;
using solsaBex;
using caldero;


namespace solvino
{
	/// <summary>
	/// Address book of organisations and contacts. Both sets dedupe by Id through the Equals
	/// overrides, so adding an item whose Id is already present returns false and keeps the earlier
	/// instance.
	/// </summary>
	public sealed class Addresses {
	
		private const string JSON_KEY_ORGANIZATIONS = "Organizations";
		private const string JSON_KEY_CONTACT_PERSONS = "ContactPersons";
		private const string FILE_PATH = @"misc\Addresses.ADR";

		private readonly HashSet<Organization> _organizations;
		private readonly HashSet<ContactPerson> _contactPersons;

        public Addresses() {
			_organizations = new HashSet<Organization>();
            _contactPersons = new HashSet<ContactPerson>();
		}

		[JsonConstructor]
		private Addresses(
			[JsonProperty(JSON_KEY_ORGANIZATIONS)] List<Organization> organizations,
			[JsonProperty(JSON_KEY_CONTACT_PERSONS)] List<ContactPerson> contactPersons) {

            // Throws if a JSON file lacks either array, because ToHashSet is called on a null
            // list; duplicates by Id collapse to one entry.
            _organizations = organizations.ToHashSet();
            _contactPersons = contactPersons.ToHashSet();
        }

		/// <summary>
		/// Datenpfad für die statische Instanz.
		/// </summary>
		private static string DefaultFilePath => WelvaNix.Pfade._Instance._Konfigurationspfad + FILE_PATH;

		#region Überprüft

		/// <summary>
		/// Collection der Organisationen.
		/// </summary>
		[JsonProperty(JSON_KEY_ORGANIZATIONS)]
		public IReadOnlyList<Organization> Organizations => _organizations.ToList().AsReadOnly();

		/// <summary>
		/// Collection der Personen.
		/// </summary>
		[JsonProperty(JSON_KEY_CONTACT_PERSONS)]
		public IReadOnlyList<ContactPerson> ContactPersons => _contactPersons.ToList().AsReadOnly();

		/// <summary>
		/// Importiert eine Excel-Datei von MS-Excel in die Adressdatei.
		/// Dateptyp: ADR
		/// </summary>
		public bool ImportExcel(string fileName, out string mssg) {
			mssg = "";
			using var sr = new System.IO.StreamReader(fileName);

			// Reads line by line until end of file; every line, including a blank one, must split
			// into exactly eight semicolon fields.
			for (; ; ) {
				var zeile = sr.ReadLine();
				if (zeile is null)
					break;

				var st = zeile.Split(';');
                // A line with more or fewer than eight fields aborts the import, but organisations
                // added from earlier lines stay in the set.
                if (st.Length == 8) {
					// Each line gets a new Guid from the constructor, so reimporting the same file
					// adds duplicates rather than merging.
					var org = new Organization() {
						OrganizationName = st[0],
						FactoryLocation = st[1],
						StreetName = st[2],
						PostalZip = st[3],
						City = st[4],
						GlobalCallNumber = st[5],
						GlobalFaxNumber = st[6],
						GlobalEMail = st[7],
						Relation = OrganizationRelation.Supplier,
						Country = "Deutschland"
					};
					// Cannot collide because the Id is new, so the result is ignored.
					_ = AddOrganization(org);
				}
				else {
					mssg = "Fehlerhafter Datensatz";
					return false;
				}
			}

			mssg = "Excel-Datei wurde eingelesen";
			return true;
		}

		/// <summary>
		/// Fügt eine Organisation hinzu.
		/// </summary>
		public bool AddOrganization(Organization organization) => _organizations.Add(organization);

		/// <summary>
		/// Entfernt die Organisation.
		/// </summary>
		public bool RemoveOrganization(Organization organization) {

			// Contacts are removed before the organisation so none is left pointing at a missing
			// OrganizationId; GetFilteredPersons returns a copy, so removing while iterating is
			// allowed.
			foreach (var person in GetFilteredPersons(organization.OrganizationId))
				_ = RemovePerson(person);

			return _organizations.Remove(organization);
		}

		/// <summary>
		/// Gibt eine gefilterte Liste der Person zurück.
		/// </summary>
		public List<ContactPerson> GetFilteredPersons(Guid OrgId) 
			=> ContactPersons
				.Where(p => p.OrganizationId.Equals(OrgId))
				.ToList();

		/// <summary>
		/// Fügt eine Person hinzu.
		/// </summary>
		public bool AddContactPerson(ContactPerson person) => _contactPersons.Add(person);

		/// <summary>
		/// Entfernt eine Person.
		/// </summary>
		public bool RemovePerson(ContactPerson person) => _contactPersons.Remove(person);

		/// <summary>
		/// Lädt eine Adressdatei und gibt sie als Instanz zurück.
		/// </summary>
		/// <param name="path">Pfad der Adressdatei. Wird keiner angegeben, wird der Standardpfad verwendet.</param>
		/// <param name="addresses">Ergebnis.</param>
		/// <param name="mssg">Status- oder Fehlermeldung.</param>
		public static bool FromFile(string path, out Addresses addresses, out string mssg) {
			addresses = null;
			mssg = "";

			// A missing file yields false with a message; any read or parse error is caught and
			// its message returned instead.
			if (!System.IO.File.Exists(path)) {
				mssg = "Die Datei " + path +" konnte nicht gelesen werden.";
				return false;
			}

			try {
				var fileContent = System.IO.File.ReadAllText(path);
				// A file containing only "null" deserialises to null while the method still
				// returns true.
				addresses = JsonConvert.DeserializeObject<Addresses>(fileContent);
			}
			catch (Exception ex) {
				mssg = ex.Message;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Lädt eine Adressdatei mit dem Standardpfad und gibt sie als Instanz zurück.
		/// </summary>
		/// <param name="addresses">Ergebnis.</param>
		/// <param name="mssg">Status- oder Fehlermeldung.</param>
		public static bool FromFile(out Addresses addresses, out string mssg)
			=> FromFile(DefaultFilePath, out addresses, out mssg);

		/// <summary>
		/// Speichert die aktuellen Instanz als Adressdatei unter dem angegebenen Namen.
		/// </summary>
		/// <param name="path">Pfad zur Adressdatei. Wird keiner angegeben, wird der Standardpfad verwendet.</param>
		/// <param name="mssg">Status- oder Fehlermeldung.</param>
		public bool TrySave(string path, out string mssg) {
			mssg = "";

			try {
				// Overwrites the file in full; the two list properties are written under the same
				// keys the JSON constructor reads.
				System.IO.File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented));
			}
			catch (Exception ex) {
				mssg = ex.Message;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Speichert die aktuellen Instanz als Adressdatei unter dem Standardnamen.
		/// </summary>
		/// <param name="mssg">Status- oder Fehlermeldung.</param>
		public bool TrySave(out string mssg)
			=> TrySave(DefaultFilePath, out mssg);


		#endregion
	}
	/// <summary>
	/// Adressinformation einer Person.
	/// </summary>
	public class CondensedAddress
	{
		public string Title { get; set; } = "";
		public string FirstName { get; set; }
		public string FamilyName { get; set; }

		public string OrganizationName { get; set; }
		public string StreetName { get; set; }
		public string PostalZip { get; set; }
		public string City { get; set; }
		public string Country { get; set; }

		public string FBS_PropertyFile { get; set; }

		public string CallNumber { get; set; } = "";
		public string MobileNumber { get; set; } = "";
		public string FaxNumber { get; set; } = "";
		public string EMail { get; set; } = "";
	}

	/// <summary>
	/// Kontaktadresse in der projektbezogene Angaben zu einer Organisation festgehalten sind. 
	/// </summary>
	public sealed class ContactPerson : IEquatable<ContactPerson>
	{
		[JsonProperty(nameof(Title))]
		public string Title { get; set; } = "";

        [JsonProperty(nameof(CallNumber))]
        public string CallNumber { get; set; } = "";

		[JsonProperty(nameof(MobileNumber))]
		public string MobileNumber { get; set; } = "";

		[JsonProperty(nameof(FaxNumber))]
		public string FaxNumber { get; set; } = "";


		[JsonProperty(nameof(EMail))]
		public string EMail { get; set; } = "";


		/// <summary>
		/// Each contact gets its own new PersonId; equality and hashing rest on it alone, so two
		/// contacts with equal names stay distinct.
		/// </summary>
		public ContactPerson(Guid OrgId) {
			PersonId = Guid.NewGuid();
			OrganizationId = OrgId;
		}

		#region Überprüft

		/// <summary>
		/// Kennung der Person.
		/// </summary>
		[JsonProperty(nameof(PersonId))]
		public Guid PersonId { get; set; }

		/// <summary>
		/// Bezug der zugehörigen Organisation.
		/// </summary>
		[JsonProperty(nameof(OrganizationId))]
		public Guid OrganizationId { get; set; }


		/// <summary>
		/// Vorname.
		/// </summary>
		[JsonProperty(nameof(FirstName))]
		public string FirstName { get; set; }


		/// <summary>
		/// Familienname
		/// </summary>
		[JsonProperty(nameof(FamilyName))]
		public string FamilyName { get; set; }

		#endregion

		#region Zu überprüfen und verbessern

		public override string ToString() => FamilyName;

		#endregion



		/// <summary>
		/// Throws on a null argument, since other is dereferenced without a check.
		/// </summary>
		public bool Equals(ContactPerson other) => this.PersonId == other.PersonId;



		#region Standard-Methoden überschreiben

		public override bool Equals(object obj) {
			if (obj is not ContactPerson other) {
				return false;
			}
			return Equals(other);
		}

		public override int GetHashCode() => PersonId.GetHashCode();


		/// <summary>
		/// The organisation name is joined with its factory location, e.g. "Name; Site", also when
		/// the location is null or empty.
		/// </summary>
		public CondensedAddress GetCondensedAddress(Organization organisation) {
			return new CondensedAddress() {
				Title = Title,
				FirstName = FirstName,
				FamilyName = FamilyName,
				OrganizationName = organisation.OrganizationName + "; " + organisation.FactoryLocation,
				StreetName = organisation.StreetName,
				City = organisation.City,
				PostalZip = organisation.PostalZip,
				Country = organisation.Country,
				FBS_PropertyFile = organisation.FBS_PropertyFile,
				CallNumber = CallNumber,
				MobileNumber = MobileNumber,
				FaxNumber = FaxNumber,
				EMail = EMail
			};
		}


		#endregion
	}

	/// <summary>
	/// Adresse, in der alle für Projekte relevanten Informationen abgelegt werden.
	/// </summary>
	public sealed class Organization : IEquatable<Organization>, SerializationInterface
	{
		/// <summary>
		/// A new Id on each construction; Json.NET then overwrites it with the stored value on
		/// load.
		/// </summary>
		public Organization() {
            OrganizationId = Guid.NewGuid();
		}

		#region Überprüft

		/// <summary>
		/// Kennung des Organisationsobjektes.
		/// </summary>
		[JsonProperty(nameof(OrganizationId))]
		public Guid OrganizationId { get; set; }

		/// <summary>
		/// Name der Organisation.
		/// </summary>
		[JsonProperty(nameof(OrganizationName))]
		public string OrganizationName { get; set; }

		/// <summary>
		/// Werksstandort.
		/// </summary>
		[JsonProperty(nameof(FactoryLocation))]
		public string FactoryLocation { get; set; }

		/// <summary>
		/// Bezugsrichtung der Organisation
		/// </summary>
		[JsonProperty(nameof(Relation))]
		public OrganizationRelation Relation { get; set; }

		/// <summary>
		/// Straßenname und Nr..
		/// </summary> 
		[JsonProperty(nameof(StreetName))]
		public string StreetName { get; set; }

		/// <summary>
		/// Postleitzahl.
		/// </summary>
		[JsonProperty(nameof(PostalZip))]
		public string PostalZip { get; set; }

		/// <summary>
		/// Ort.
		/// </summary>
		[JsonProperty(nameof(City))]
		public string City { get; set; }

		/// <summary>
		/// Land.
		/// </summary>
		[JsonProperty(nameof(Country))]
		public string Country { get; set; }


		/// <summary>
		/// Anschlussnummer.
		/// </summary>
		[JsonProperty(nameof(GlobalCallNumber))]
		public string GlobalCallNumber { get; set; }

		/// <summary>
		/// Fax-Nummer.
		/// </summary>
		[JsonProperty(nameof(GlobalFaxNumber))]
		public string GlobalFaxNumber { get; set; }

		/// <summary>
		/// E-Mail-Adresse.
		/// </summary>
		[JsonProperty(nameof(GlobalEMail))]
		public string GlobalEMail { get; set; }


		/// <summary>
		/// Pfad der FBS-Datei
		/// </summary>
		[JsonProperty("PropertyFile")]
		public string FBS_PropertyFile { get; set; }

		#endregion

		#region Code ist unkritisch? // Nicht schön aber so kann ich problemlos auch als JSON speichern

		/// <summary>
		/// The field order here defines the version-1 layout, so reading and writing must keep it;
		/// reordering breaks existing data. FBS_PropertyFile is not part of it.
		/// </summary>
		public void DefineSerializationData(SerializationCallback cb) {
			cb.HandleVersion(1);

			if (cb.SerializationVersion == 1) {
				OrganizationName = cb.AddString(OrganizationName);
                OrganizationId = cb.AddGUID(OrganizationId);
                FactoryLocation = cb.AddString(FactoryLocation);
				// The enum goes through its int value, so renumbering OrganizationRelation changes
				// the meaning of stored data.
				Relation = (OrganizationRelation)(cb.AddEnum((int)Relation));
				StreetName = cb.AddString(StreetName);
				PostalZip = cb.AddString(PostalZip);
				City = cb.AddString(City);
				Country = cb.AddString(Country);
				GlobalCallNumber = cb.AddString(GlobalCallNumber);
				GlobalFaxNumber = cb.AddString(GlobalFaxNumber);
				GlobalEMail = cb.AddString(GlobalEMail);
			}
		}



		#endregion

		#region Zu überprüfen und verbessern

		public Guid GetKey => OrganizationId;

		public override string ToString() => OrganizationName;


		#endregion


		#region Standard-Methoden überschreiben

		/// <summary>
		/// Identity is OrganizationId only; a null argument throws.
		/// </summary>
		public bool Equals(Organization other) => this.GetKey == other.GetKey;

		public override bool Equals(object obj) {
			if (obj is not Organization other) {
				return false;
			}
			return Equals(other);
		}

		public override int GetHashCode() => GetKey.GetHashCode();

		#endregion

	}
}
