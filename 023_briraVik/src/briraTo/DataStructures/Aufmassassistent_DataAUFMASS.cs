/*
 * Collects summary lists from one set of point, line and DGM data: the distinct codes, layer names
 * and creation days found across its lines, points and DGMs, plus a fixed list of three element
 * names. The data arrives through the constructor, SetInternalData(pointAndLine) or the
 * InternalPointAndLine setter, but only SetInternalData runs the four write methods that fill the
 * lists. Only the point-and-line data is handed to the serialization callback here, so the lists
 * are rebuilt by SetInternalData and not restored directly. GetPropertyData exposes line, point
 * and DGM counts through the nested PropertyDataAUFMASS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using solsaBex;
using lorlaZa;
using caldero;


namespace briraTo.DataStructures
{
	public class Aufmassassistent_DataAUFMASS : Aufmassassistent_DataObjectBase, SerializationInterface, garvotor_interface_drawable, isl_interface_property
  {
		#region Private Attribute

  	/// <summary>
  	/// Holds distinct values in first-seen order: lines first, then points, then DGMs. Duplicates
  	/// are filtered with Contains, so each add scans the whole list.
  	/// </summary>
  	private List<string> codes;
  	private List<string> elements;
  	private List<string> layers;
  	/// <summary>
  	/// Holds calendar days only, because writeAllDatesFromIncomingData drops the time of day before
  	/// adding.
  	/// </summary>
  	private List<DateTime> dates;
 
    /// <summary>
    /// Source for all the lists. While it is null, SetInternalData returns false and leaves the
    /// lists untouched.
    /// </summary>
    private CommonDataPointAndLineInternal internalPointAndLine;
    #endregion

    #region Constructors


    public Aufmassassistent_DataAUFMASS()
    {
      this.internalPointAndLine = null;
      this.codes = new List<string>();
      this.elements = new List<string>();
      this.layers = new List<string>();
      this.dates = new List<DateTime>();
    }

    /// <summary>
    /// Chains to the parameterless constructor first so the lists exist before SetInternalData
    /// fills them.
    /// </summary>
    public Aufmassassistent_DataAUFMASS(CommonDataPointAndLineInternal pointAndLine) : this()
    {
      this.SetInternalData(pointAndLine);
    }

    internal void SetInternalData(CommonDataPointAndLineInternal pointAndLine)
    {
      this.internalPointAndLine = pointAndLine;
      this.SetInternalData();
    }

    #endregion
    #region BaseClass Setter/Getter für Interne Daten
    /// <summary>
    /// Appends to the existing lists rather than clearing them. Codes, layers and dates gain only
    /// values not yet present, while writeElements adds its three names on every successful call.
    /// </summary>
    public override bool SetInternalData()
    {
      if (this.internalPointAndLine != null)
      {
        writeAllCodesFromIncomingData(this.internalPointAndLine);
        writeElements();
        writeAllLayersFromIncomingData(this.internalPointAndLine);
        writeAllDatesFromIncomingData(this.internalPointAndLine);
        return true;
      }
      else
        return false;
    }
    #endregion
    #region Serialization

    /// <summary>
    /// Diese Funktion ist zwingend erforderlich, soll aber nur in sehr wenigen Spezialfällen manuell ergänzt werden!
    /// Mit ihrer Hilfe werden alle Daten dieses Objektes in den internen Zwischenspeicher geschrieben.
    /// Soll von diesem Objekt abgeleitet werden und die Ableitung weitere Daten enthalten, so ist diese Funktion zwingend zu überschreiben.
    /// Die überschriebene Funktion muss dabei als erste Anweisung die gleichfalls überschriebene Funktion der direkten Vorgängerklasse aufrufen!
    /// </summary>
    /// <param name="cb">das zu nutzende Callback für internen Zwischenspeicher</param>
    public override void DefineSerializationData(SerializationCallback cb)
    {
      // The point-and-line data is passed to the callback only for version 1. The field takes back
      // the callback's result, so the same call also restores it on reading, and null is allowed.
      cb.HandleVersion(1);
      if (cb.SerializationVersion == 1)
      {
        this.internalPointAndLine = cb.AddObjectNullable<CommonDataPointAndLineInternal>(this.internalPointAndLine);
      }
      base.DefineSerializationData(cb);
    }

    #endregion
    #region PrivateMethods
    private void writeAllCodesFromIncomingData(CommonDataPointAndLineInternal internalPointAndLine)
    {
      foreach (PointAndLineLine line in internalPointAndLine.pointAndLineLines)
      {
        // List.Contains treats a null code as an ordinary value, so it is stored at most once like
        // any other.
        string code = line.code;
        if (!this.codes.Contains(code))
        {
          this.codes.Add(code);
        }
      }
      foreach (PointAndLinePoint point in internalPointAndLine.pointAndLinePoints)
      {
        string code = point.code;
        if (!this.codes.Contains(code))
        {
          this.codes.Add(code);
        }
      }
      foreach (PointAndLineDGM dgm in internalPointAndLine.pointAndLineDGMs)
      {
        string code = dgm.code;
        if (!this.codes.Contains(code))
        {
          this.codes.Add(code);
        }
      }
    }

    /// <summary>
    /// Adds fixed entries that do not depend on the incoming data.
    /// </summary>
    private void writeElements()
    {
      this.elements.Add("Definition");
      this.elements.Add("Subelementtepunkte");
      this.elements.Add("Subelementtelinien");
    }

    /// <summary>
    /// Uses the same first-seen, duplicate-free pattern as the code collection, keyed on layername.
    /// </summary>
    private void writeAllLayersFromIncomingData(CommonDataPointAndLineInternal internalPointAndLine)
    {
      foreach (PointAndLineLine line in internalPointAndLine.pointAndLineLines)
      {
        string layername = line.layername;
        if (!this.layers.Contains(layername))
        {
          this.layers.Add(layername);
        }
      }
      foreach (PointAndLinePoint point in internalPointAndLine.pointAndLinePoints)
      {
        string layername = point.layername;
        if (!this.layers.Contains(layername))
        {
          this.layers.Add(layername);
        }
      }
      foreach (PointAndLineDGM dgm in internalPointAndLine.pointAndLineDGMs)
      {
        string layername = dgm.layername;
        if (!this.layers.Contains(layername))
        {
          this.layers.Add(layername);
        }
      }
    }

    private void writeAllDatesFromIncomingData(CommonDataPointAndLineInternal internalPointAndLine)
    {
      foreach (PointAndLineLine line in internalPointAndLine.pointAndLineLines)
      {
        // ToShortDateString followed by DateTime.Parse, both in the current culture, cuts off the
        // time of day. Entries made at 09:00 and 14:30 on the same day map to the same midnight
        // value, so Contains keeps one entry per day.
        DateTime created = DateTime.Parse(line.createdAt.ToShortDateString());
        if (!this.dates.Contains(created))
        {
          this.dates.Add(created);
        }
      }
      foreach (PointAndLinePoint point in internalPointAndLine.pointAndLinePoints)
      {
        DateTime created = DateTime.Parse(point.createdAt.ToShortDateString());
        if (!this.dates.Contains(created))
        {
          this.dates.Add(created);
        }
      }
      foreach (PointAndLineDGM dgm in internalPointAndLine.pointAndLineDGMs)
      {
        DateTime created = DateTime.Parse(dgm.createdAt.ToShortDateString());
        if (!this.dates.Contains(created))
        {
          this.dates.Add(created);
        }
      }
    }
    #endregion
    #region InterfaceMethods
    //Interface lorlaZa.garvotor_interface_drawable
    public override bool drawObject(localDisplayList graphiclist)
    {
      // Reports success without adding anything to the graphic list.
      return true;
    }

    //Interface lorlaZa.garvotor_interface_drawable
    public override solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
			// Each call builds a new property object that snapshots the counts at that moment. The
			// info argument is not used.
			return graphicInteractivePropertyData.Create(new PropertyDataAUFMASS(this));
		}
		#endregion
		#region Property/Getter
    //**************PROPERTY*****************************	
    public CommonDataPointAndLineInternal InternalPointAndLine
    { 
      get { return internalPointAndLine; }
      // Setting this does not rebuild Codes, Layers or Dates; SetInternalData() has to run
      // afterwards for that.
      set { this.internalPointAndLine = value; }
    }
    /// <summary>
    /// Returns the live list rather than a copy, so a caller's changes affect this object. Layers
    /// and Dates behave the same way.
    /// </summary>
    public List<string> Codes
    {
      get { return codes; }
    }
    public List<string> Layers
    {
      get { return layers; }
    }
    public List<DateTime> Dates
    {
      get { return dates; }
    }
		#endregion


    [DefaultProperty("")]
    public class PropertyDataAUFMASS : graphicInteractivePropertyDataBase
		{
    private CommonDataPointAndLineInternal currentDataObject;
    private int anzahlLinien;
    private int anzahlPunkte;
    private int anzahlDGMe;


			public PropertyDataAUFMASS(Aufmassassistent_DataAUFMASS dataObjectBase)
			{
				// Without internal data all counts stay zero.
				this.currentDataObject = dataObjectBase.InternalPointAndLine;
        if (currentDataObject != null)
        {
          anzahlLinien = currentDataObject.pointAndLineLines.Count;
          anzahlPunkte = currentDataObject.pointAndLinePoints.Count;
          anzahlDGMe = currentDataObject.pointAndLineDGMs.Count;
        }
			}

      /// <summary>
      /// Read-only in the grid: there is no setter, and SaveChanges writes nothing back.
      /// </summary>
      [DisplayName("Linien")]
      [Description("Anzahl der Linien")]
      [Category("Anzahl")]
      public int AnzahlLinien
      {
        get { return this.anzahlLinien; }
      }

      [DisplayName("Punkte")]
      [Description("Anzahl der Punkte")]
      [Category("Anzahl")]
      public int AnzahlPunkte
      {
        get { return this.anzahlPunkte; }
      }

      [DisplayName("DGMe")]
      [Description("Anzahl der DGMe")]
      [Category("Anzahl")]
      public int AnzahlDGMe
      {
        get { return this.anzahlDGMe; }
      }

      /// <summary>
      /// Empty because every exposed value is a read-only count.
      /// </summary>
      public override void SaveChanges()
      {
      }
    }
  }
}
