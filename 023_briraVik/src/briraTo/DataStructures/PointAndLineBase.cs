/*
 * Common base for measured elements. It holds the shared attributes (code, description, layer,
 * attachment, symbol, an XData id, creation and change dates, an integer key), a GUID, and an info
 * text used as a position flag. DefineSerializationData writes and restores these, and
 * PropertyDataPointAndLineBase copies them into an editable snapshot that SaveChanges writes back.
 * getBaseStreamBuilderString turns checked options into multi-line flag text for drawPosFlag, and
 * baseInitPosFlag can place the flag beforehand so drawPosFlag keeps that geometry. Any
 * notification received triggers a project-wide graphic update.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

using briraTo.Interfaces;
using torvaRel;
using solsaBex;
using lorlaZa;
using dalbetia;
using caldero;


namespace briraTo.DataStructures
{
	public class PointAndLineBase : SerializationInterface, isl_interface_property, garvotor_interface_aufmassassistent_IdentifikationsNummer, dalbetia_interface
  {

    /// <summary>
    /// Created in the constructor and replaced by the deserialized object when reading. drawPosFlag
    /// and baseInitPosFlag configure it.
    /// </summary>
    private Aufmaßassistent_CommonDataInfoTextSimple internalInfoText;
    /// <summary>
    /// Requests a fresh GUID from the ID singleton for every constructed instance.
    /// DefineSerializationData replaces it with the stored value when reading.
    /// </summary>
    private Guid myID = Aufmassassistent_IDVerwaltung._Instance.GetNewID();
    /// <summary>
    /// Stays true until the flag geometry is first set by drawPosFlag or baseInitPosFlag. It is not
    /// serialized, so each newly constructed object starts with true.
    /// </summary>
    private bool firstTimeDraw = true;

    public PointAndLineBase() : base()
    {
        internalInfoText = new Aufmaßassistent_CommonDataInfoTextSimple();
    }

    #region Serialization

    /// <summary>
    /// Diese Funktion ist zwingend erforderlich, soll aber nur in sehr wenigen Spezialfällen manuell ergänzt werden!
    /// Mit ihrer Hilfe werden alle Daten dieses Objektes in den internen Zwischenspeicher geschrieben.
    /// Soll von diesem Objekt abgeleitet werden und die Ableitung weitere Daten enthalten, so ist diese Funktion zwingend zu überschreiben.
    /// Die überschriebene Funktion muss dabei als erste Anweisung die gleichfalls überschriebene Funktion der direkten Vorgängerklasse aufrufen!
    /// </summary>
    /// <param name="cb">das zu nutzende Callback für internen Zwischenspeicher</param>
    public virtual void DefineSerializationData(SerializationCallback cb)
    {
      cb.HandleVersion(1);
      // Fields are handled only for version 1, in a fixed order. Each one takes the callback's
      // return value, so the same sequence serves both writing and restoring.
      if (cb.SerializationVersion == 1)
      {       
        this.myID = cb.AddGUID(myID);

        // The cast throws InvalidCastException if the restored object is of another type.
        this.internalInfoText = (Aufmaßassistent_CommonDataInfoTextSimple)cb.AddObject(this.internalInfoText);

        this.code = cb.AddString(this.code);
        this.description = cb.AddString(this.description);
        this.layername = cb.AddString(this.layername);
        this.attachment = cb.AddString(this.attachment);
        this.symbol = cb.AddString(this.symbol);
        this.obmenoXDataID = cb.AddString(this.obmenoXDataID);
        this.createdAt = cb.AddDateTime(this.createdAt);
        this.lastChangedAt = cb.AddDateTime(this.lastChangedAt);
        this.keyInt = cb.AddInt(this.keyInt);
      }
    }

    #endregion

    #region InterfaceMethods

    /// <summary>
    /// Generierung der PropertyData für das Objekt (ermöglicht die Nutzung im Property Grid Control)
    /// </summary>
    /// <param name="info"></param>
    /// <returns>das Data Objekt für die GraphicProperties (kann im PropertyGridControl genutzt werden)</returns>
    public virtual garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
			// Returns a new snapshot on each call; edits reach this object only through the
			// snapshot's SaveChanges. The info argument is unused.
			return graphicInteractivePropertyData.Create(new PropertyDataPointAndLineBase(this));
    }
    #endregion
    #region Interface garvotor_interface_aufmassassistent_IdentifikationsNummer
    /// <summary>
    /// This GUID is separate from keyInt, which is the only number the property grid edits.
    /// </summary>
    public Guid IF_GetID()
    {
      return this.myID;
    }
    #endregion
    #region Interface dalbetia_interface
    /// <summary>
    /// The notification content is not inspected: any call asks the project management singleton
    /// for a graphic update. drawPosFlag connects the info text to this object through
    /// NotificationObjectManager.
    /// </summary>
    public virtual void CallOnNotification(NotificationBaseClass data)
    {
      Aufmassassistent_DataPROJECTManagement._Instance.PerformGraphicUpdate();
    }
    #endregion


    #region Basisattribute

    /// <summary>
    /// Codierung
    /// </summary>
    public string code { get; set; }

    /// <summary>
    /// Beschreibung
    /// </summary>
    public string description { get; set; }

    /// <summary>
    /// Layer
    /// </summary>
    public string layername { get; set; }

    /// <summary>
    /// Anhang
    /// </summary>
    public string attachment { get; set; }

    /// <summary>
    /// Symbol
    /// </summary>
    public string symbol { get; set; }

    /// <summary>
    /// obmenoXDataID
    /// </summary>
    public string obmenoXDataID { get; set; }

    /// <summary>
    /// Erstelldatum
    /// </summary>
    public DateTime createdAt { get; set; }

    /// <summary>
    /// Datum letzter Änderung
    /// </summary>
    public DateTime lastChangedAt { get; set; }

    /// <summary>
    /// interne Nummer
    /// </summary>
    public int keyInt { get; set; }
    #endregion

    #region Get/Set Für private Attribute (ggf. virtual)
    protected Aufmaßassistent_CommonDataInfoTextSimple InternalInfoText
    {
      get { return internalInfoText; }
    }


    #endregion


    #region Class Methods

    /// <summary>
    /// Zuweisung des key
    /// </summary>
    /// <param name="key">die neue Nummer</param>
    public void importKeyInt(int key)
    {
      // Sets only keyInt. importBaseAttribute leaves keyInt unchanged, so both calls are needed to
      // fill every attribute.
      this.keyInt = key;
    }

    /// <summary>
    /// Einfügen aller Basisattribute
    /// </summary>
    /// <param name="code">code</param>
    /// <param name="description">description</param>
    /// <param name="layername">layername</param>
    /// <param name="attachment">attachment</param>
    /// <param name="symbol">symbol</param>
    /// <param name="obmenoXDataID">obmenoXDataID</param>
    /// <param name="createdAt">createdAt</param>
    /// <param name="lastChangedAt">lastChangedAt</param>
    public void importBaseAttribute(string code, string description, string layername, string attachment, string symbol, string obmenoXDataID, DateTime createdAt, DateTime lastChangedAt)
    {
      this.code = code;
      this.description = description;
      this.layername = layername;
      this.attachment = attachment;
      this.symbol = symbol;
      this.obmenoXDataID = obmenoXDataID;
      this.createdAt = createdAt;
      this.lastChangedAt = lastChangedAt;
    }

    #endregion

    #region ToString
    /// <summary>
    /// Labels and values are joined without separators: description Wall, code W1 and layer L2 give
    /// Beschreibung:WallCode:W1Layer:L2. Null fields contribute nothing.
    /// </summary>
    public override string ToString()
    {
      return "Beschreibung:" + description +
             "Code:" + code +
             "Layer:" + layername;
    }
    #endregion



    #region Virtual Methods (ggf.  override)
    /// <summary>
    /// Returns false here; derived classes can override it to report otherwise.
    /// </summary>
    public virtual bool isNOTDrawn()
    {
      return false;
    }

    /// <summary>
    /// Builds the text in the order of checkedList and skips items whose enumeration type is not
    /// AlleElemente. A line break goes before a value only when the builder already holds text and
    /// the value is non-empty (for the date, not MinValue). If the first value appended is empty,
    /// the builder stays empty and the next value gets no break.
    /// </summary>
    public string getBaseStreamBuilderString(List<InternalDataOptionObjekt> checkedList)
    {
      StringBuilder strb1 = new StringBuilder();
      foreach (InternalDataOptionObjekt item in checkedList)
      {
        if (item.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.AlleElemente))
        {
          // Converts through the value's string form; Enum.Parse throws ArgumentException if that
          // string is not an AlleElemente member.
          Aufmassassistent_DataAttributeBase.AlleElemente castedItem = (Aufmassassistent_DataAttributeBase.AlleElemente)Enum.Parse(item.typeOfEnumeration, item.enumObject.EnumerationValue.ToString());
          switch (castedItem)
          {
            case Aufmassassistent_DataAttributeBase.AlleElemente.Beschreibung:
              // Example: checking Code, then Beschreibung, with code A1 and description Wall gives
              // A1, a line break, Wall; with an empty description the result is just A1. A null
              // description is not equal to string.Empty, so it adds a line break but no text.
              if (strb1.Length > 0)
              {
                if (this.description != string.Empty)
                  strb1.Append(Environment.NewLine);
              }
              strb1.Append(this.description);
              break;
            case Aufmassassistent_DataAttributeBase.AlleElemente.Code:
              if (strb1.Length > 0)
              {
                if (this.code != string.Empty)
                  strb1.Append(Environment.NewLine);
              }
              strb1.Append(this.code);
              break;
            case Aufmassassistent_DataAttributeBase.AlleElemente.Datum:
              if (strb1.Length > 0)
              {
                // The label is always appended, so a MinValue date still produces text, placed
                // directly after the previous value without a line break.
                if (this.createdAt != DateTime.MinValue)
                  strb1.Append(Environment.NewLine);
              }
              strb1.Append($"Erstelldatum: {this.createdAt}");
              break;
            case Aufmassassistent_DataAttributeBase.AlleElemente.Foto:
              if (strb1.Length > 0)
              {
                if (this.attachment != string.Empty)
                  strb1.Append(Environment.NewLine);
              }
              strb1.Append(this.attachment);
              break;
            case Aufmassassistent_DataAttributeBase.AlleElemente.Layer:
              if (strb1.Length > 0)
              {
                if (this.layername != string.Empty)
                  strb1.Append(Environment.NewLine);
              }
              strb1.Append(this.layername);
              break;
            case Aufmassassistent_DataAttributeBase.AlleElemente.Nummer:
              // The number always produces labelled text, so its line break does not depend on the
              // value; keyInt 0 gives Nummer: 0.
              if (strb1.Length > 0)
              {
                strb1.Append(Environment.NewLine);
              }
              strb1.Append($"Nummer: {this.keyInt}");
              break;
            case Aufmassassistent_DataAttributeBase.AlleElemente.Symbol:
              if (strb1.Length > 0)
              {
                if (this.symbol != string.Empty)
                  strb1.Append(Environment.NewLine);
              }
              strb1.Append(this.symbol);
              break;
            default:
              break;
          }
        }
      }
      return strb1.ToString();
    }
    #endregion


    #region Protected Methods

    /// <summary>
    /// Zeichnen der Positionsfahne
    /// </summary>
    /// <param name="graphiclist">Zeiger auf die Grafikliste</param>
    /// <param name="textstring">Text der Positionsfahne</param>
    /// <param name="textsize">Schriftgröße der Positionsfahne</param>
    /// <param name="linewidth">Linienbreite der Positionsfahne</param>
    protected void drawPosFlag(localDisplayList graphiclist, StringBuilder textstring, double textsize, double linewidth, InterfacePointBase textLinePA, InterfacePointBase textLinePE, InterfacePointBase insertvertex)
    {
      // Assigned through the type name, so it is shared by all info texts, not only this one.
      torvaRel.CommonDataInfoTextBase.GlobalFlagDrawInfoText = true;
      // Text, size, line width and the visibility flags are reapplied on every call, so each draw
      // uses the caller's current values.
      InternalInfoText.TextString = textstring.ToString();
      InternalInfoText.CompleteVisible = true;
      InternalInfoText.TextSize = textsize;
      InternalInfoText.UseExternalData = false;
      InternalInfoText.UseTextLine = true;
      InternalInfoText.LineWidth = linewidth;

      // Position and rotation come from the arguments only once. Later calls ignore textLinePA,
      // textLinePE and insertvertex and keep the info text's current geometry.
      if (firstTimeDraw)
      {
        InternalInfoText.Rotation = 0.0;
        InternalInfoText.TextLineStartPoint.set(textLinePA);
        InternalInfoText.TextLineEndPoint.set(textLinePE);
        InternalInfoText.InsertVertex.set(insertvertex);
        firstTimeDraw = false;
      }
      InternalInfoText.drawObject(graphiclist);
      this.internalInfoText.GetDrawDataBuffer().Redraw();
      this.internalInfoText.GetDrawDataBuffer().CheckAndRedraw(this.internalInfoText);
      // Runs on every call, not only the first.
      NotificationObjectManager.AddConnection(this.internalInfoText, this);
    }

    /// <summary>
    /// Sets the geometry, size and width without drawing or setting text. It clears firstTimeDraw,
    /// so the next drawPosFlag keeps this geometry instead of applying its own arguments.
    /// </summary>
    protected void baseInitPosFlag(double textsize, double linewidth, InterfacePointBase textLinePA, InterfacePointBase textLinePE, InterfacePointBase insertvertex)
    {
      InternalInfoText.TextSize = textsize;
      InternalInfoText.LineWidth = linewidth;
      InternalInfoText.Rotation = 0.0;
      InternalInfoText.TextLineStartPoint.set(textLinePA);
      InternalInfoText.TextLineEndPoint.set(textLinePE);
      InternalInfoText.InsertVertex.set(insertvertex);
      firstTimeDraw = false;
    }

    #endregion

    [DefaultProperty("")]
    public class PropertyDataPointAndLineBase : graphicInteractivePropertyDataBase
		{
      /// <summary>
      /// The edited element; the fields below are copies taken in the constructor and change
      /// nothing until SaveChanges.
      /// </summary>
      private PointAndLineBase currentDataObject;


      private int numberID;
      private string code;
      private string description;
      private string layername;
      private string attachment;
      private string symbol;
      /// <summary>
      /// Copied in and written back by SaveChanges but not exposed as a property, so it returns
      /// unchanged.
      /// </summary>
      private string obmenoXDataID;
      private DateTime createdAt;
      private DateTime lastChangedAt;

			public PropertyDataPointAndLineBase(PointAndLineBase dataObjectBase)
			{
        this.currentDataObject = dataObjectBase;
        this.numberID = currentDataObject.keyInt;
        this.code = currentDataObject.code;
        this.description = currentDataObject.description;
        this.layername = currentDataObject.layername;
        this.symbol = currentDataObject.symbol;
        this.attachment = currentDataObject.attachment;
        this.obmenoXDataID = currentDataObject.obmenoXDataID;
        this.createdAt = currentDataObject.createdAt;
        this.lastChangedAt = currentDataObject.lastChangedAt;
      }

      #region Properties
      /// <summary>
      /// Maps to keyInt, not to the GUID returned by IF_GetID.
      /// </summary>
      [DisplayName("Nummer")]
      [Description("die Identifikationsnummer")]
      [Category("Identifikation")]
      public int NumberID
      {
        get { return this.numberID; }
        set { this.numberID = value; }
      }

      [DisplayName("Code")]
			[Description("der Code")]
			[Category("Identifikation")]
			public string Code
			{
				get { return this.code; }
				set { this.code = value; }
			}

			[DisplayName("Bezeichnung")]
			[Description("der Name des DGM")]
			[Category("Identifikation")]
			public string Description
			{
				get { return this.description; }
				set { this.description = value; }
			}

			[DisplayName("Erstelldatum")]
			[Description("das Erstelldatum")]
			[Category("Datum")]
			public DateTime CreatedAt
			{
				get { return this.createdAt; }
				set { this.createdAt = value; }
			}

			[DisplayName("Änderungsdatum")]
			[Description("das letzte Änderungsdatum")]
			[Category("Datum")]
			public DateTime LastChangedAt
			{
				get { return this.lastChangedAt; }
				set { this.lastChangedAt = value; }
			}

			[DisplayName("Layername")]
			[Description("der Name des Layers")]
			[Category("Identifikation")]
			public string Layername
			{
				get { return this.layername; }
				set { this.layername = value; }
			}

			[DisplayName("Symbol")]
			[Description("das Symbol")]
			[Category("Identifikation")]
			public string Symbol
			{
				get { return this.symbol; }
				set { this.symbol = value; }
			}

			[DisplayName("Anhang")]
			[Description("der Anhang")]
			[Category("Identifikation")]
			public string Attachment
			{
				get { return this.attachment; }
				set { this.attachment = value; }
			}
			#endregion

			/// <summary>
			/// Writes every copied field back at once, including unchanged ones. Nothing is redrawn
			/// or notified here.
			/// </summary>
			public override void SaveChanges()
      {
        currentDataObject.keyInt = this.numberID;
        currentDataObject.code = this.code;
        currentDataObject.description = this.description;
        currentDataObject.layername = this.layername;
        currentDataObject.attachment = this.attachment;
        currentDataObject.symbol = this.symbol;
        currentDataObject.obmenoXDataID = this.obmenoXDataID;
        currentDataObject.createdAt = this.createdAt;
        currentDataObject.lastChangedAt = this.lastChangedAt;
      }
    }
  }
}
