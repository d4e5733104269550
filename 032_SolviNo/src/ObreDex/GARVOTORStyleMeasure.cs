/*
 * Holds the line and text settings of a measurement style, shows them in a property grid under
 * German categories, and reads or writes most of them through a versioned serialization callback.
 * The property setters only store values; nothing is checked or derived here. EyeCatchingDefault
 * gives a fresh, strongly colored instance, and DefineSerializationData writes this class's fields
 * before handing the callback to the base class.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Media;
using System.ComponentModel;
using caldero;

namespace ObreDex
{
	/// <summary>
	/// DefaultProperty makes Bezeichnung the property a PropertyGrid selects first when this style
	/// is shown.
	/// </summary>
	[DefaultProperty("Bezeichnung")]
	public class GARVOTORStyleMeasure : GARVOTORStyle, SerializationInterface, IISLStyleMeasure, IISLStyleDescription, IISLStyle, telsaLor.InterfaceReferenceGUID
	{
		// Die Ebene des Maßkettenstils
		private string measureStyleLayer = "";


		// Die Linienbreite des Maßkettenstils
		private	double measureLineWidth = 1.0;

		// Die Linienfarbe des Maßkettenstils
		private System.Drawing.Color measureStyleLineColor = System.Drawing.Color.Black;

		// Der Linienrand am Ende der Messkette
		private double measureLineExcessEnd = 0.1;

		/// <summary>
		/// Left at default(MeasureStyle) unless set; GetDashStyle draws that default value as a
		/// solid line.
		/// </summary>
		private MeasureStyle measureStyle;

		// Der Textabstand des Maßkettenstils
		private double measureTextDistance = 1;

		// Die Schriftgröße des Maßkettenstils
		private double measureTextSize = 1.0;

		// Die Textfarbe des Maßkettenstils
		private System.Drawing.Color measureStyleTextColor = System.Drawing.Color.Black;

		// Die Schriftart des Maßkettenstils
		private System.Drawing.Font measureFont = new System.Drawing.Font(Constants.GarvotorDefTextFont, 12.0f);



		/// <summary>
		/// Der Konstruktor des Maßkettenstils
		/// </summary>
		public GARVOTORStyleMeasure() : base()
		{
		}


		/// <summary>
		/// Hidden from the property grid; each read builds a new instance, so changing the returned
		/// object never affects later reads.
		/// </summary>
		[Browsable(false)]
		public static GARVOTORStyleMeasure EyeCatchingDefault
		{
			get
			{
				// The object initializer can set the private fields because it runs inside the
				// class; all other fields keep their normal defaults.
				return new GARVOTORStyleMeasure()
				{
					measureStyleLineColor = System.Drawing.Color.MediumPurple,
					measureStyleTextColor = System.Drawing.Color.MediumPurple,
					measureTextSize = 2.0
				};
			}
		}


		/// <summary>
		/// die Ebene des Maßkettenstils
		/// </summary>
		[Category("Globale Eigenschaften")]
		[Description("Die Ebene des Masskettenstils")]
		public string Ebene
		{
			get
			{
				return this.measureStyleLayer;
			}
			set
			{
				this.measureStyleLayer = value;
			}
		}


		/// <summary>
		/// die Bezeichnung des Maßkettenstils
		/// </summary>
		[Category("Globale Eigenschaften")]
		[Description("Die Bezeichnung des Linienstils")]
		public string Bezeichnung
		{
			get
			{
				// An empty name is replaced by a placeholder and stored, so reading the property
				// changes the object; a null name is returned unchanged.
				if (this.styleMeaning == "") this.styleMeaning = "Beschriftung einfuegen";
				return this.styleMeaning;
			}
			set
			{
				this.styleMeaning = value;
			}
		}


		/// <summary>
		/// der zusätzliche Text des Maßkettenestils
		/// </summary>
		[Category("Globale Eigenschaften")]
		[Description("zusätzlicher Text des Stils")]
		public string Kommentar
		{
			get
			{
				return this.styleComment;
			}
			set
			{
				this.styleComment = value;
			}
		}


		/// <summary>
		/// der Maßkettencode des Maßkettenstils
		/// </summary>
		[Category("Globale Eigenschaften")]
		[Description("Der Maßkettencode des Stils")]
		[Browsable(false)]
		public string FlaechenCode
		{
			// Hidden from the property grid but still persisted, since styleCode is the second
			// value in the serialized data.
			get
			{
				return styleCode;
			}
			set
			{
				styleCode = value;
			}
		}


		/// <summary>
		/// die Linienbreite des Maßkettenstils
		/// </summary>
		[Category("Linien")]
		[Description("die Linienbreite des Maßkettenstils")]
		public double Linienbreite
		{
			get
			{
				return this.measureLineWidth;
			}
			set
			{
				this.measureLineWidth = value;
			}
		}


		/// <summary>
		/// die Linienfarbe des Maßkettenstils
		/// </summary>
		[Category("Linien")]
		[DisplayName("Linienfarbe")]
		[Description("die Linienfarbe des Maßkettenstils")]
		public System.Drawing.Color Linienfarbe
		{
			get
			{
				return this.measureStyleLineColor;
			}
			set
			{
				this.measureStyleLineColor = value;
			}
		}


		/// <summary>
		/// der Randabstand des Maßkettenstils
		/// </summary>
		[Category("Linien")]
		[DisplayName("Linienüberstand")]
		[Description("die gewählte Schraffur")]
		public double Linienüberstand
		{
			get
			{
				return this.measureLineExcessEnd;
			}
			set
			{
				this.measureLineExcessEnd = value;
			}
		}

		/// <summary>
		/// die Art der Bemaßung
		/// </summary>
		[Category("Linien")]
		[DisplayName("Bemaßungsart")]
		[Description("die gewählte Art der Bemaßung")]
		public MeasureStyle Bemassungsart
		{
			get
			{
				return this.measureStyle;
			}
			set
			{
				this.measureStyle = value;
			}
		}


		/// <summary>
		/// der Textabstand des Maßkettenstils
		/// </summary>
		[Category("Texte")]
		[DisplayName("Textabstand")]
		[Description("der Textabstand des Maßkettenstils")]
		public double Textabstand
		{
			get
			{
				return this.measureTextDistance;
			}
			set
			{
				this.measureTextDistance = value;
			}
		}


		/// <summary>
		/// die Schriftgröße des Maßkettenstils
		/// </summary>
		[Category("Texte")]
		[DisplayName("Textgröße")]
		[Description("die Textgröße des Maßkettenstils")]
		public double Textgroesse
		{
			get
			{
				return this.measureTextSize;
			}
			set
			{
				this.measureTextSize = value;
			}
		}


		/// <summary>
		/// die Textfarbe des Maßkettenstils
		/// </summary>
		[Category("Texte")]
		[DisplayName("Textfarbe")]
		[Description("die Textfarbe des Maßkettenstils")]
		public System.Drawing.Color Textfarbe
		{
			get
			{
				return this.measureStyleTextColor;
			}
			set
			{
				this.measureStyleTextColor = value;
			}
		}

		/// <summary>
		/// die Schriftart des Maßkettenstils
		/// </summary>
		[Category("Texte")]
		[DisplayName("Textart")]
		[Description("die Schriftart des Maßkettenstils")]
		public System.Drawing.Font Textart
		{
			get
			{
				return this.measureFont;
			}
			set
			{
				this.measureFont = value;
			}
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			// Version 3 is the newest layout this class handles; the branches below choose the
			// field list by cb.SerializationVersion.
			cb.HandleVersion(3);

			if (cb.SerializationVersion == 3)
			{
				// The order of the Add calls is the stored layout, so inserting or reordering
				// fields makes existing data read into the wrong fields; text size is last and
				// only in version 3.
				cb.AddString(ref styleMeaning);
				cb.AddString(ref styleCode);
				cb.AddString(ref measureStyleLayer);
				cb.AddDouble(ref measureLineWidth);
				cb.AddColor(ref measureStyleLineColor);
				cb.AddDouble(ref measureLineExcessEnd);
				cb.AddDouble(ref measureTextDistance);
				cb.AddColor(ref measureStyleTextColor);
				// Bemassungsart and Textart are in neither list, so they keep their in-memory
				// values across serialization.
				cb.AddDouble(ref measureTextSize);
			}
			else
			{
				// Any other version uses the layout without text size, so measureTextSize keeps
				// its current value, 1.0 for a new object.
				cb.AddString(ref styleMeaning);
				cb.AddString(ref styleCode);
				cb.AddString(ref measureStyleLayer);
				cb.AddDouble(ref measureLineWidth);
				cb.AddColor(ref measureStyleLineColor);
				cb.AddDouble(ref measureLineExcessEnd);
				cb.AddDouble(ref measureTextDistance);
				cb.AddColor(ref measureStyleTextColor);
			}

			// Called last, so whatever the base class adds follows this class's fields in the
			// callback's order.
			base.DefineSerializationData(cb);
		}
	}
}
