using System.Drawing;
using System.Windows.Media;
using System.ComponentModel;
using caldero;

namespace ObreDex
{
	// Der Textstil enthält Schriftart und Farbe überschreibt aber nie die grafischen Eigenschaften des Objektes wie etwa die Schriftgröße
	// theoretisch ist denkbar, dass hier auch rotierter Text festgelegt werden kann.
	[DefaultProperty("Bezeichnung")]
	public class GARVOTORStyleText : GARVOTORStyle, SerializationInterface, IISLStyleText, IISLStyleDescription, IISLStyle, telsaLor.InterfaceReferenceGUID
	{

		// die Ebene des Textstils
		private string textStyleLayer = "";


		// die Textfarbe des Textstils
		public System.Drawing.Color textStyleColor = System.Drawing.Color.Black;

		// die Schriftart des Textstils
		public System.Drawing.Font textFont = new System.Drawing.Font(Constants.GarvotorDefTextFont, 0.5f);


		/// <summary>
		///  der Konstruktor des Textstils
		/// </summary>
		public GARVOTORStyleText() : base()
		{
		}


		/// <summary>
		/// die Ebene des Textstils
		/// </summary>
		[Category("Globale Eigenschaften")]
		[Description("Die Ebene des Textstils")]
		public string Ebene
		{
			get
			{
				return this.textStyleLayer;
			}
			set
			{
				this.textStyleLayer = value;
			}
		}


		/// <summary>
		/// die Bezeichnung des Textstils
		/// </summary>
		[Category("Globale Eigenschaften")]
		[Description("Die Bezeichnung des Textstils")]
		public string Bezeichnung
		{
			get
			{
				// As with the measure style, an empty name is replaced here and the replacement is
				// stored in the field.
				if (this.styleMeaning == "") this.styleMeaning = Constants.DefaultStyleBezeichnung;
				return this.styleMeaning;
			}
			set
			{
				this.styleMeaning = value;
			}
		}


		/// <summary>
		/// der zusätzliche Text des Textstils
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
		/// der Textcode des Textstils
		/// </summary>
		[Category("Globale Eigenschaften")]
		[Description("Der Textcode des Stils")]
		[Browsable(false)]
		public string TextCode
		{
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
		/// die Textfarbe des Textstils
		/// </summary>
		[Category("Texte")]
		[DisplayName("Textfarbe")]
		[Description("die Textfarbe des Textstils")]
		public System.Drawing.Color Textfarbe
		{
			get
			{
				return this.textStyleColor;
			}
			set
			{
				this.textStyleColor = value;
			}
		}


		/// <summary>
		/// die Schriftart des Textstils
		/// </summary>
		[Category("Texte")]
		[DisplayName("Textart")]
		[Description("die Schriftart des Textstils")]
		public System.Drawing.Font Textart
		{
			get
			{
				return this.textFont;
			}
			set
			{
				this.textFont = value;
			}
		}

		/// <summary>
		/// Version 2 adds the font after the colour; data of older versions keeps the default font
		/// set on the field.
		/// </summary>
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(2);

			if (cb.SerializationVersion == 2)
			{
				cb.AddString(ref styleMeaning);
				cb.AddString(ref styleCode);
				cb.AddString(ref textStyleLayer);
				cb.AddColor(ref textStyleColor);
				// The font is passed in and given back rather than by ref, so the returned font
				// must be assigned to the field to take effect on loading.
				this.textFont = cb.AddFont(this.textFont);
			}
			else
			{
				cb.AddString(ref styleMeaning);
				cb.AddString(ref styleCode);
				cb.AddString(ref textStyleLayer);
				cb.AddColor(ref textStyleColor);
			}
			// Base data is read after the derived fields; the order must match what was written.
			base.DefineSerializationData(cb);
		}
	}
}
