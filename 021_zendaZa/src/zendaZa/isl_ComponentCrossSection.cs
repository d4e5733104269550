using System;
using System.Collections.Generic;
using System.Drawing;
using GeometrieManager;
using solsaBex;
using caldero;


namespace zendaZa
{
  /// <summary>
  /// Berschreibung einer orthogonal auf die Passpointlinie liegende geometrische Form
  /// Darüber wird ein Bauwerkstöper (Straßenausstattung etc.) generiert
  /// Letzteres erfolgt nicht auf diesen Komponentenschnittflächen im eigentlichen Sinne direkt!!
  /// Diese werden nochmal mit einer passenden Referenzachse stehend projiziert
  /// zw.: orthogonal auf ein Base-Groundobject. 
  /// Diese Projektion aus dem ursprünglichen Querschnitt erfolgt so, 
  /// dass die Polylinendefinition "im Uhrzeigersinn" zeigt!!
  /// für die Mesherstellung 
  /// 
  /// Die innere Liste enthält im einfachsten Fall GeometrieManager.GeoObjektPolylinien, die die Form maßstäblich definieren
  /// sie können auch verbunden ein geschlossenes Element bilden, in diesem Fall sind die Elemente "nicht durchdrungen"
  /// d.h. im 3D-Körper können Sie jeweils die Flächenbildung dieser Querschnitte betrachten.
  /// Jeweils die Summe der Polylinien Versatz mit Normalenzuschlag passend in die Richtung der Componenteneigenschaften übertragen wird 
  /// Eine möglich Passpunktlinie wird überwiegend zur Lagebestimmung herangezogen als ROTATION (SymmetricalRotation ist default)
  /// OffsetLongitudinal wird von der Achse der Bauwerkstrasse zur Bauwerkskurve im Abstand
  /// OffsetTransversal wird in Richtung der Achse der Bauweksstraße zu jedem der Punkte der Componenten-Querschnittslinie (alternativ  Cardan-Masse)addiert.
  /// </summary>
  public class isl_ComponentCrossSection: SerializationInterface
  {
    /// <summary>
    /// Both pass points are optional and may be null; drawing and serialization handle null.
    /// </summary>
    public GeoPoint PassPointOne;       //  Passpunkt hinten
    public GeoPoint PassPointTwo;       //  Passpunkt vorne
    public double OffsetLongitudinal = 0; // Abstand von der Straßenkurve in X-Richtung optional (isAlternate = false)
    public double OffseTransversal = 0;   // Abstand von der Passpointlinie zu den Querschnittpolylinien
    public bool IsAlternate = false;    // Kardanische Pass-Point-Line Rotation false nach dem Normalenprinzip true
    public bool RotationSymmetrical = false; //  Passpunkt-Prinzip mit Symmetrischer Rotation true, sonst Normalenprinzip

    public List<GeoObjectPolyline> InnerLineList = new List<GeoObjectPolyline>();
    public string SectionName = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157260);
    public Guid SectionID = Guid.Empty;
    public string SectionGroup = "";
    public string SectionSubGroup = "";

        public isl_ComponentCrossSection()
    {
    }

    /// <summary>
    /// Strukturklasse für Serialization der Bauteilquerschnitte in ein File zur späteren Wiederverwendung
    /// </summary>
    public void DefineSerializationData(SerializationCallback cb)
    {
      // Version 2 added groups, pass points, offsets and flags; files of version 1 hold only name,
      // ID and lines, so those fields keep their defaults when read.
      const int version = 2;

      cb.HandleVersion(version);
      if (cb.SerializationVersion == 2) 
      {
        // The order of these calls is the file layout; reading and writing must use the same
        // order, so new fields go at the end under a new version.
        cb.AddString(ref SectionName);
        cb.AddString(ref SectionGroup);
        cb.AddString(ref SectionSubGroup);
        // The returned value must be assigned back, because a read delivers the ID only through
        // the return value.
        this.SectionID = cb.AddGUID(this.SectionID); // eine ID wird benötigt
        cb.AddGenericObjectList(InnerLineList);
        // Written so that null survives a save and load.
        this.PassPointOne = cb.AddObjectNullable(this.PassPointOne);
        this.PassPointTwo = cb.AddObjectNullable(this.PassPointTwo);
        cb.AddDouble (ref this.OffsetLongitudinal);
        cb.AddDouble(ref this.OffseTransversal);
        cb.AddBool(ref this.IsAlternate);
        cb.AddBool(ref this.RotationSymmetrical);
      }
      else
      {
        cb.AddString(ref SectionName);
        this.SectionID = cb.AddGUID(this.SectionID);
        cb.AddGenericObjectList(InnerLineList);
      }
      return;
    }

    /// <summary>
    /// Zeichnet den Querschnittsinhalt der Form im Zielbereich von Fensterelement2 aus dem Editor
    /// Übergeben wird das "voraktivierte" Fensterelement in das gezeichnet werden soll.
    /// </summary>
    /// <param name="GI_Sketch"></param>
    public void drawObject(lorlaZa.graphicDataSourceModule GI_Sketch)
    {
      // Clears whatever the window showed before; the window must already be activated by the
      // caller.
      GI_Sketch.GL.Clear();
      GI_Sketch.GL.AddColorDef(Color.Black);
      GI_Sketch.GL.AddBorderFillModes(true, false); // Borderandfillmode als Black

      foreach(GeoObjectPolyline pL in this.InnerLineList)
      {
        // Lines are drawn in black, pass points afterwards in red; the colour definition applies
        // to the elements added after it.
        GI_Sketch.GL.AddPolyline2D(pL, 0.001);
      }

      // zusätzlich Passpunkte zeichnen --  falls vorhanden
      GI_Sketch.GL.AddColorDef(Color.Red);
      drwaPasspoint(GI_Sketch, this.PassPointOne);
      drwaPasspoint(GI_Sketch, this.PassPointTwo);
      
      GI_Sketch.RedrawNew();
      // Zoom comes after the redraw so the extent covers the new content.
      GI_Sketch.ZoomAll();
    }

    private void drwaPasspoint(lorlaZa.graphicDataSourceModule GI_Sketch, GeoPoint passP)
    {
      if ( (passP != null))
      {
        GI_Sketch.GL.AddPoint2D(passP, 0.01, 0.001);
      }
    }

        public override string ToString()
        {
            return A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157235) + SectionName;
        }
    }
  
}
