/*
 * Holds one import log record of dates, a point number, reference systems, a stripe and names.
 * Date and number values each carry a separate is-set flag, which the write-only setters raise,
 * while string values count as set when they are not empty. IF_ getters serve the interface, and
 * Json_ properties read and write the raw fields and flags. DefineSerializationData fixes the
 * binary layout, and GetPropertyData hands a read-only snapshot, the nested PropertyimportLog, to
 * the property display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using solsaBex;
using lorlaZa;
using caldero;
using fenreNo;

namespace zendaZa.bridaVo
{
	public class importLog : SerializationInterface, garvotor_interface_ImportLog, isl_interface_property
	{
		[DefaultProperty("")]
		public class PropertyimportLog : graphicInteractivePropertyDataBase
		{
			private importLog currentDataObject;

			private bool deleteLog;

			/// <summary>
			/// Each isSet flag records whether the value after it was assigned, since DateTime and
			/// int have no empty value that could show this.
			/// </summary>
			private bool isSetDateImport;

			private DateTime dateImport;

			private bool isSetLastImportNumber;

			private int lastImportNumber;

			private bool isSetLastDateObjecte;

			private DateTime lastDateObject;

			private bool isSetCoordinateStripe;

			private int coordinateStripe;

			/// <summary>
			/// String values start empty, which is the state the outer class reads as not set.
			/// </summary>
			private string coordinateSystem = string.Empty;

			private string heightReferenceSystem = string.Empty;

			private string idController = string.Empty;

			private string measurePerson = string.Empty;

			private string teilplanName = string.Empty;

			/// <summary>
			/// Flags are hidden from the grid with Browsable(false); the visible string properties
			/// below use them instead.
			/// </summary>
			[Category("Anzahl")]
			[DisplayName("ist Importdatum gesetzt")]
			[Browsable(false)]
			[Description("Anzahl der DGMe")]
			public bool IsSetDateImport
			{
				get
				{
					return isSetDateImport;
				}
				private set
				{
					isSetDateImport = value;
				}
			}

			[DisplayName("Importdatum")]
			[Category("Anzahl")]
			[Description("Anzahl der DGMe")]
			public DateTime DateImport
			{
				get
				{
					return dateImport;
				}
				private set
				{
					dateImport = value;
				}
			}

			[Category("Anzahl")]
			[Description("Anzahl der DGMe")]
			[DisplayName("ist die Punktnummer gesetzt")]
			[Browsable(false)]
			public bool IsSetLastImportNumber
			{
				get
				{
					return isSetLastImportNumber;
				}
				private set
				{
					isSetLastImportNumber = value;
				}
			}

			/// <summary>
			/// This one is hidden as well; LastImportNumberString shows the number.
			/// </summary>
			[Description("Anzahl der DGMe")]
			[Category("Anzahl")]
			[Browsable(false)]
			[DisplayName("letzte Punktnummer")]
			public int LastImportNumber
			{
				get
				{
					return lastImportNumber;
				}
				private set
				{
					lastImportNumber = value;
				}
			}

			[Description("Anzahl der DGMe")]
			[Category("Anzahl")]
			[DisplayName("letzte Punktnummer")]
			public string LastImportNumberString
			{
				// Blank when unset, so a default 0 is not shown as a point number: with the flag
				// false and the value 0, the grid shows an empty cell.
				get
				{
					if (isSetLastImportNumber)
					{
						return lastImportNumber.ToString();
					}
					return string.Empty;
				}
			}

			[DisplayName("ist das Objektdatum gesetzt")]
			[Browsable(false)]
			[Category("Anzahl")]
			[Description("Anzahl der DGMe")]
			public bool IsSetLastDateObjecte
			{
				get
				{
					return isSetLastDateObjecte;
				}
				private set
				{
					isSetLastDateObjecte = value;
				}
			}

			[Description("Anzahl der DGMe")]
			[Category("Anzahl")]
			[Browsable(false)]
			[DisplayName("neustes Datum am Objekt")]
			public DateTime LastDateObject
			{
				get
				{
					return lastDateObject;
				}
				private set
				{
					lastDateObject = value;
				}
			}

			[Description("Anzahl der DGMe")]
			[DisplayName("neustes Datum am Objekt")]
			[Category("Anzahl")]
			public string LastDateObjectString
			{
				// Blank when unset, rather than the default DateTime; a set date is formatted as a
				// short date in the current culture.
				get
				{
					if (isSetLastDateObjecte)
					{
						return lastDateObject.ToShortDateString();
					}
					return string.Empty;
				}
			}

			[Description("Anzahl der DGMe")]
			[DisplayName("Koordinatensystem")]
			[Category("Anzahl")]
			public string CoordinateSystem
			{
				get
				{
					return coordinateSystem;
				}
				private set
				{
					coordinateSystem = value;
				}
			}

			[Category("Anzahl")]
			[Description("Anzahl der DGMe")]
			[DisplayName("Höhensystem")]
			public string HeightReferenceSystem
			{
				get
				{
					return heightReferenceSystem;
				}
				private set
				{
					heightReferenceSystem = value;
				}
			}

			[Description("Anzahl der DGMe")]
			[Category("Anzahl")]
			[Browsable(false)]
			[DisplayName("ist der Streifen gesetzt")]
			public bool IsSetCoordinateStripe
			{
				get
				{
					return isSetCoordinateStripe;
				}
				private set
				{
					isSetCoordinateStripe = value;
				}
			}

			[Category("Anzahl")]
			[Description("Anzahl der DGMe")]
			[DisplayName("Koordinatenstreifen")]
			public int CoordinateStripe
			{
				get
				{
					return coordinateStripe;
				}
				private set
				{
					coordinateStripe = value;
				}
			}

			[DisplayName("Controller ID")]
			[Description("Anzahl der DGMe")]
			[Category("Anzahl")]
			public string IdController
			{
				get
				{
					return idController;
				}
				private set
				{
					idController = value;
				}
			}

			[Description("Anzahl der DGMe")]
			[DisplayName("messende Person")]
			[Category("Anzahl")]
			public string MeasurePerson
			{
				get
				{
					return measurePerson;
				}
				private set
				{
					measurePerson = value;
				}
			}

			[DisplayName("Teilplan")]
			[Category("Anzahl")]
			[Description("Anzahl der DGMe")]
			public string TeilplanName
			{
				get
				{
					return teilplanName;
				}
				private set
				{
					teilplanName = value;
				}
			}

			/// <summary>
			/// Copies straight from the source's protected fields, which a nested class may read;
			/// currentDataObject keeps the reference to the source.
			/// </summary>
			public PropertyimportLog(importLog dataObject)
			{
				isSetDateImport = dataObject.isSetDateImport;
				DateImport = dataObject.dateImport;
				isSetLastImportNumber = dataObject.isSetLastImportNumber;
				lastImportNumber = dataObject.lastImportNumber;
				isSetLastDateObjecte = dataObject.isSetLastDateObjecte;
				lastDateObject = dataObject.lastDateObject;
				coordinateSystem = dataObject.coordinateSystem;
				heightReferenceSystem = dataObject.heightReferenceSystem;
				isSetCoordinateStripe = dataObject.isSetCoordinateStripe;
				coordinateStripe = dataObject.coordinateStripe;
				idController = dataObject.idController;
				measurePerson = dataObject.measurePerson;
				teilplanName = dataObject.teilplanName;
				currentDataObject = dataObject;
			}

			/// <summary>
			/// Asks for delete confirmation only while deleteLog is set, then clears the flag, so
			/// one request produces one prompt.
			/// </summary>
			public override void SaveChanges()
			{
				if (deleteLog)
				{
					DialogResult num = garvotorMessageBox.ShowMessage("Löschbestätigung", "Wollen Sie die selektirten Logs löschen?", new DialogResult[2]
					{
						DialogResult.Yes,
						DialogResult.No
					}, IconTypes.Frage, null);
					deleteLog = false;
				}
			}
		}

		/// <summary>
		/// These fields are protected and shared by both property families below; each flag pairs
		/// with the value that follows it.
		/// </summary>
		protected bool isSetDateImport;

		protected DateTime dateImport;

		protected bool isSetLastImportNumber;

		protected int lastImportNumber;

		protected bool isSetLastDateObjecte;

		protected DateTime lastDateObject;

		protected bool isSetCoordinateStripe;

		protected int coordinateStripe;

		protected string coordinateSystem = string.Empty;

		protected string heightReferenceSystem = string.Empty;

		protected string idController = string.Empty;

		protected string measurePerson = string.Empty;

		protected string teilplanName = string.Empty;

		/// <summary>
		/// Each write-only setter marks its value as set. None of them can clear a flag, and
		/// assigning 0 or a default date still counts as set.
		/// </summary>
		public DateTime DateImport
		{
			set
			{
				isSetDateImport = true;
				dateImport = value;
			}
		}

		public int LastImportNumber
		{
			set
			{
				isSetLastImportNumber = true;
				lastImportNumber = value;
			}
		}

		public DateTime LastDateObject
		{
			set
			{
				isSetLastDateObjecte = true;
				lastDateObject = value;
			}
		}

		/// <summary>
		/// String setters have no flag: assigning an empty string makes the value read as unset
		/// again, while null reads as set because null differs from string.Empty.
		/// </summary>
		public string CoordinateSystem
		{
			set
			{
				coordinateSystem = value;
			}
		}

		public string HeightReferenceSystem
		{
			set
			{
				heightReferenceSystem = value;
			}
		}

		/// <summary>
		/// Like the date and number setters, assigning any stripe, 0 included, raises its flag.
		/// </summary>
		public int CoordinateStripe
		{
			set
			{
				isSetCoordinateStripe = true;
				coordinateStripe = value;
			}
		}

		public string IdController
		{
			set
			{
				idController = value;
			}
		}

		public string MeasurePerson
		{
			set
			{
				measurePerson = value;
			}
		}

		public string TeilplanName
		{
			set
			{
				teilplanName = value;
			}
		}

		/// <summary>
		/// These getters form the read side for garvotor_interface_ImportLog. They return values
		/// even when the flag is false, so the flag is the only way to tell a default from a real
		/// value.
		/// </summary>
		public bool IF_IsSetDateImport => isSetDateImport;

		public DateTime IF_DateImport => dateImport;

		public bool IF_IsSetLastImportNumber => isSetLastImportNumber;

		public int IF_LastImportNumber => lastImportNumber;

		public bool IF_IsSetLastDateObject => isSetLastDateObjecte;

		public DateTime IF_LastDateObject => lastDateObject;

		/// <summary>
		/// For example, coordinateSystem "" gives false and any other text gives true.
		/// </summary>
		public bool IF_IsSetCoordinateSystem => coordinateSystem != string.Empty;

		public string IF_CoordinateSystem => coordinateSystem;

		public bool IF_IsSetHeightReferenceSystem => heightReferenceSystem != string.Empty;

		public string IF_HeightReferenceSystem => heightReferenceSystem;

		public bool IF_IsSetCoordinateStripe => isSetCoordinateStripe;

		public int IF_CoordinateStripe => coordinateStripe;

		public bool IF_IsSetIDController => idController != string.Empty;

		public string IF_IDController => idController;

		public bool IF_IsSetMeasurePerson => measurePerson != string.Empty;

		public string IF_MeasurePerson => measurePerson;

		public bool IF_IsSetTeilplanName => teilplanName != string.Empty;

		public string IF_TeilplanName => teilplanName;

		/// <summary>
		/// Json_ properties expose fields and flags one to one, with internal setters. Unlike the
		/// public setters, assigning a value here leaves its flag alone, so a restore must write
		/// each flag alongside its value.
		/// </summary>
		public bool Json_IsSetDateImport
		{
			get
			{
				return isSetDateImport;
			}
			internal set
			{
				isSetDateImport = value;
			}
		}

		public DateTime Json_DateImport
		{
			get
			{
				return dateImport;
			}
			internal set
			{
				dateImport = value;
			}
		}

		public bool Json_IsSetLastImportNumber
		{
			get
			{
				return isSetLastImportNumber;
			}
			internal set
			{
				isSetLastImportNumber = value;
			}
		}

		public int Json_LastImportNumber
		{
			get
			{
				return lastImportNumber;
			}
			internal set
			{
				lastImportNumber = value;
			}
		}

		public bool Json_IsSetLastDateObject
		{
			get
			{
				return isSetLastDateObjecte;
			}
			internal set
			{
				isSetLastDateObjecte = value;
			}
		}

		public DateTime Json_LastDateObject
		{
			get
			{
				return lastDateObject;
			}
			internal set
			{
				lastDateObject = value;
			}
		}

		public string Json_CoordinateSystem
		{
			get
			{
				return coordinateSystem;
			}
			internal set
			{
				coordinateSystem = value;
			}
		}

		public string Json_HeightReferenceSystem
		{
			get
			{
				return heightReferenceSystem;
			}
			internal set
			{
				heightReferenceSystem = value;
			}
		}

		public bool Json_IsSetCoordinateStripe
		{
			get
			{
				return isSetCoordinateStripe;
			}
			internal set
			{
				isSetCoordinateStripe = value;
			}
		}

		public int Json_CoordinateStripe
		{
			get
			{
				return coordinateStripe;
			}
			internal set
			{
				coordinateStripe = value;
			}
		}

		public string Json_IDController
		{
			get
			{
				return idController;
			}
			internal set
			{
				idController = value;
			}
		}

		public string Json_MeasurePerson
		{
			get
			{
				return measurePerson;
			}
			internal set
			{
				measurePerson = value;
			}
		}

		public string Json_TeilplanName
		{
			get
			{
				return teilplanName;
			}
			internal set
			{
				teilplanName = value;
			}
		}

		/// <summary>
		/// Leaves every flag false and every string empty.
		/// </summary>
		public importLog()
		{
		}

		/// <summary>
		/// The ref arguments and reassigned returns let one call sequence both write and read. This
		/// order of thirteen values is therefore the stored layout of version 1, and reordering or
		/// inserting a call changes how existing data is read.
		/// </summary>
		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				cb.AddBool(ref isSetDateImport);
				dateImport = cb.AddDateTime(dateImport);
				cb.AddBool(ref isSetLastImportNumber);
				cb.AddInt(ref lastImportNumber);
				cb.AddBool(ref isSetLastDateObjecte);
				lastDateObject = cb.AddDateTime(lastDateObject);
				cb.AddString(ref coordinateSystem);
				cb.AddString(ref heightReferenceSystem);
				cb.AddBool(ref isSetCoordinateStripe);
				cb.AddInt(ref coordinateStripe);
				cb.AddString(ref idController);
				cb.AddString(ref measurePerson);
				cb.AddString(ref teilplanName);
			}
		}

		/// <summary>
		/// A new snapshot is built on every call, so the display picks up changes made since the
		/// last request.
		/// </summary>
		public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
			return graphicInteractivePropertyData.Create(new PropertyimportLog(this));
		}
	}
}
