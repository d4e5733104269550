using valtenia.VectorGeometry;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using callator;
using solsaBex;
using lorlaZa;
using static lorlaZa.graphicInteractiveGripTool;
using caldero;
using fennoNor;
using static galnono.CoordinateSystemTool;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace evneVio
{
   /// <summary>
   /// Klasse: HB_GeoPlatte<br></br>
   /// stellt 3D-Daten einer einzelnen Platte dar<br></br>
   /// stellt unter anderem die Grundlage für 2D Darstellung der Hochbaudaten in der Arbeitsebene dar<br></br>
   /// bildet zusammen mit der Klasse <see><cref>HB_Platte</cref></see> die Grundlage der Klasse <see><cref>HB_Boden</cref></see>, <see><cref>HB_Bodenaufbau</cref></see>, <see><cref>HB_Decke</cref></see>
   /// </summary>
   public class HB_GeoPlatte : HB_GeoBase, garvotor_interface_drawable, SerializationInterface, HB_interface_editGrip, garvotor_interface_grip, HB_interface_editSize, HB_interface_editHullcurve, HB_interface_editLayer
   {
      //Enumeration für Plattentpy
      //definiert die verschiedenen Plattenobjekte, die von HB_GeoPlatte erben
      public enum Plattentyp
      {
         Boden,
         Bodenaufbau,
         Decke
      }

      //Variablendeklaration
      protected Plattentyp typ;
      protected CommonDataNamedLine hullcurveMain = new CommonDataNamedLine();
      protected List<HB_Aussparung> aussparungList = new List<HB_Aussparung>();
      protected List<HB_GeoOffsetPlatte> offsetPlattenList = new List<HB_GeoOffsetPlatte>();
      protected List<HB_AussparungsHullcurve> innerHullcurveList = new List<HB_AussparungsHullcurve>();


      /// <summary>
      /// Konstruktor für die Klasse <see cref="HB_GeoPlatte"/>.
      /// </summary>
      public HB_GeoPlatte()
      {
      }


      /// <summary>
      /// Gets or sets halter für Hauptkontur.
      /// </summary>
      public CommonDataNamedLine _HullcurveMain
      {
         get
         {
            return hullcurveMain;
         }
         set
         {
            hullcurveMain = value;
         }
      }


      /// <summary>
      /// Gets or sets the PlattenTyp.
      /// </summary>
      public Plattentyp _Typ
      {
         get
         {
            return typ;
         }
         set
         {
            typ = value;
         }
      }


      /// <summary>
      /// Gets or sets halter für die Liste der Geschossversatz-Flächen.
      /// </summary>
      public List<HB_GeoOffsetPlatte> _OffsetPlattenList
      {
         get
         {
            return offsetPlattenList;
         }
         set
         {
            offsetPlattenList = value;
         }
      }


      /// <summary>
      /// Gets or sets halter für innerliegende Hullcurve.
      /// </summary>
      public List<HB_AussparungsHullcurve> _InnerHullcurveList
      {
         get
         {
            return innerHullcurveList;
         }
         set
         {
            innerHullcurveList = value;
         }
      }


      /// <summary>
      /// Gibt den Layer-Typ zurück.
      /// <para></para><para></para>
      /// !!!!! Muss von abgeleiteter Klasse überschrieben werden !!!!!
      /// </summary>
      /// <returns></returns>
      public virtual garvotor_interface_oberbauten3D_Definition.HB_ObjectType GetLayerHBType()
      {
         // Default layer type is Decke; derived slab types return their own type here.
         return garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Decke;
      }


      /// <summary>
      /// Gibt eine Liste aller weiteren Bauteile der Platten-Hierarchie zurück.
      /// <para></para><para></para>
      /// Bsp.
      /// <list type="bullet">
      /// <item><description>Wand --> Wand, Öffnung</description></item>
      /// <item><description>Boden --> Boden, Fundament</description></item>
      /// </list>
      /// </summary>
      /// <returns>Liste der Bauteile.</returns>
      public virtual List<HB_Bauteil> GetFurtherPlattenList()
      {
         return new List<HB_Bauteil>();
      }


      /// <summary>
      /// Gibt eine Liste der verknüpften Geschossversätze zurück.
      /// </summary>
      /// <returns></returns>
      public virtual List<HB_Geschossversatz> GetLinkedGeschossversatzList()
      {
         //Liete der Geschossversätze die zur Geo gehören
         List<HB_Geschossversatz> gvList = new List<HB_Geschossversatz>();

         //Geschoss das die Platte enthält holen
         HB_Geschoss geschoss = ((HB_Bauteil)GetObjectBase()).GetParentGeschoss();

         //wenn geschoss != null, also ein Geschoss vorhanden ist
         if (geschoss != null)
         {
            //Geschoss gv's hinzufügen
            //Geschoss über der Platte holen
            HB_Geschoss obereGeschoss = geschoss.GetParentGebaeude().GetNextUpperFloor(geschoss);

            //wenn Geschoss vorhanden ist
            if (obereGeschoss != null)
            {
               //GV aud dem oberem Geschoss im aktuellem Geschoss einfügen
               gvList.AddRange(obereGeschoss.GetLinkedGeschossversatzList(_MyID));
            }

            //Eigene, untere GV's hinzufügen
            gvList.AddRange(geschoss.GetLinkedGeschossversatzList(_MyID));
         }

         // Offsets from the storey above come first, then the slab's own storey. An empty list
         // results when the slab has no parent storey.
         return gvList;
      }


      /// <summary>
      /// Gibt eine Liste der verknüpften Stützen zurück.
      /// </summary>
      /// <returns></returns>
      public virtual List<HB_Bauteil> GetLinkedStuetzenList()
      {
         return new List<HB_Bauteil>();
      }


      /// <summary>
      /// Gibt eine Liste der verknüpften Aussparungen zurück.
      /// </summary>
      /// <returns></returns>
      public virtual List<HB_Aussparung> GetLinkedAussparungList()
      {
         return new List<HB_Aussparung>();
      }


      /// <summary>
      /// Stellt Werte-Tabelle in der <see cref="selneVo.PropertyList"/> (Sachdatenliste) zusammen.
      /// </summary>
      /// <returns>True wenn erfolgreich.</returns>
      public override bool PerformPropertyDefinition()
      {
         //Zu übermittelnde Parameter
         //=> HB_Geschoss gehört nicht in propertyList hinein. In Bauteil holen.
         //=> Fläche wird bei ModifyObject in LayerModel-Gruppenberechnung holen.
         selneVo.PropertyList neueWerteList;
         // Area is computed twice; the volume passed on is area times thickness, e.g. 20 m² at
         // 0.25 m gives 5 m³, and ignores cutouts and layers.
         neueWerteList = torviVik.Properties.CreatePropertyListByValues(_Length,
                                                                                _Width,
                                                                                _Thickness,
                                                                                CalculateArea(),
                                                                                CalculateArea() * _Thickness);

         //Propertydefinition mit Standard-Methode durchführen
         if (torviVik.Properties.PerformPropertyDefinition(ref propertyManager, GetLayerHBType(), neueWerteList,
                                                                   torviVik.Properties._modulStr))
         {
            //definitiv erfolgreich
            return true;
         }

         return false;
      }


      /// <summary>
      /// Gibt eine Liste als <see cref="selneVo.PropertyList"/> (Sachdatenliste) zurück.
      /// </summary>
      /// <returns></returns>
      public override selneVo.PropertyList GetPropertyList()
      {
         // Throws if the module or the object entry for the layer type is not registered in the
         // property manager.
         return propertyManager.ListOfModules[torviVik.Properties._modulStr].ListOfObjects[Erweiterungsmethoden.GetDescription(GetLayerHBType())].PropertyDefinitionList;
      }


      /// <summary>
      /// Setzt eine Liste als <see cref="selneVo.PropertyList"/> (Sachdatenliste).
      /// </summary>
      /// <param name="propertylist"></param>
      public override void SetPropertyList(selneVo.PropertyList propertylist)
      {
         propertyManager.ListOfModules[torviVik.Properties._modulStr].ListOfObjects[Erweiterungsmethoden.GetDescription(GetLayerHBType())].PropertyDefinitionList = propertylist;
      }


      /// <summary>
      /// Berechnet die Fläche der Platte2D.
      /// </summary>
      /// <returns></returns>
      public override double CalculateArea()
      {
         //Fläche in m² zurückgeben
         double area = 0;

         if (hullcurveMain != null)
         {
            // The hull curve is turned into a polyline with arc segments and projected to 2D
            // before the area is taken, so arcs count by their approximation.
            area = hullcurveMain.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline().CalculateArea();

            //wenn area < 0
            if (area < 0)
            {
               //area in positiven Wert übertragen
               area *= -1;
            }
         }

         return area;
      }


      /// <summary>
      /// Führt alle für die Berechnung notwendigen Schritte durch.
      /// </summary>
      /// <returns></returns>
      public override bool CalculateMe()
      {
         return base.CalculateMe();
      }


      /// <summary>
      /// Berechnet das Volumen, das Volumenobject, die Volumenliste und die Skizze generisch.
      /// </summary>
      /// <param name="ausschnittObjectList"></param>
      /// <returns></returns>
      protected override bool calculateVolume(List<HB_ObjectBase> ausschnittObjectList)
      {
         //Volumenliste leeren
         _VolumeList.Clear();

         //Liste der Schichten holen
         List<garvotor_interface_oberbauten3D_schicht> schichtenList = getCalculatedLayers();

         //bool ermögligt es ohne return außerhalb des foreach alle Polylines in den Ausschnitten die in outsidePolylinesList drin sind zu entfernen
         bool allesOK = true;

         //Alle Haltelinien aus der HullcurveListe holen
         foreach (CommonDataNamedLine hullLine in GetCurrentHullcurveList())
         {
            //Polyline der Haltelinie holen
            GeometrieManager.GeoObjectPolyline polyline = GeoToolHB.ConvertNamedLineToPolyline(hullLine);

            //VolumeLayerTool erstellen
            VolumeLayerTool volumeLayerTool = new VolumeLayerTool();

            //Schichten dem VolumenLayerTool hinzufügen
            foreach (garvotor_interface_oberbauten3D_schicht schicht in schichtenList)
            {
               //Schicht hinzufügen
               VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer layer = volumeLayerTool.AddLayer(schicht);
            }

            //Polyline im VolumenLayerTool erzeugen
            volumeLayerTool.StartNewLine();

            //Rasterung für die Bogen/Kreise
            double raster = 0.0;

            //Durch die Polyline gehen
            foreach (GeoPoint pt in polyline.PL)
            {
               //Höhe ist immer 0
               double z = 0.0;

               //Punkt im Volumenlayertool hinzufügen
               volumeLayerTool.AddLinePoint(pt.X, pt.Y, z, raster);
            }

            //Ausschnittsobjekte durchgehen
            for (int i = 0; i < ausschnittObjectList.Count; i++)
            {
               //ObjectBase holen
               HB_ObjectBase objectBase = ausschnittObjectList[i];

               //bool Ob der Ausschnitt verarbeitet werden soll
               bool processCutout = false;

               //unbearbeitete AussparungsID's gehen
               foreach (Guid id in unusedAussparungsID)
               {
                  //wenn die zu prüfende Geometrie eine der Bearbeitungsaussparungen ist
                  if (objectBase._MyID == id)
                  {
                     //processCutout = true setzen und Abbruch
                     processCutout = true;
                     // One match is enough; the cutout only needs to be among the IDs in
                     // unusedAussparungsID to be processed.
                     break;
                  }
               }

               //wenn der Ausschnitt zu Bearbeiten ist
               if (processCutout)
               {
                  //aktuelle, transformierte CommonDataNamedLine holen
                  CommonDataNamedLine namedLine = objectBase.GetTransformedAussparungsLine(this);

                  //wenn der Punkt[0] des Ausschnittes innerhalb der Polyline liegt
                  if (GeoToolHB.isPointInsidePolyline(GeoToolHB.ConvertNamedLineToPolyline(hullLine), new GeometrieManager.GeoPoint(namedLine.VertexList[0])))
                  {
                     //Im Volumenlayertool neue Ausschnittpolyline erzeugen
                     volumeLayerTool.StartNewHoleLine();

                     //Ausschnittpolyline  durchgehen
                     //-1, da NamedLine als erste und letzte Koordinate identische Punktkoordinaten besitzt und damit die Linie geschlossen ist.
                     for (int j = 0; j < namedLine.VertexList.Count - 1; j++)
                     {
                        //Im Volumenlayertool die Punkte erstellen
                        volumeLayerTool.AddHoleLinePoint(namedLine.VertexList[j].X,
                                                         namedLine.VertexList[j].Y,
                                                         namedLine.VertexList[j].Z);
                     }
                  }
               }
            }

            //Volumen erstellen
            if (volumeLayerTool.CreateVolume(true))
            {
               //Schleifenparamter
               int index = 0;

               //Volumen aus dem volumeLayerTool holen
               foreach (VolumeLayerTool.ResultVolumeData resultVolume in volumeLayerTool.ResultVolumeList)
               {
                  //VolumenObjekt3D holen
                  zalroRia.VolumeObject3D volume = resultVolume.Volume;

                  //Volumen => OUT
                  //wenn kein 3D-KoordSys vorhanden ist
                  if (_CoordSys3D == null)
                  {
                     //Transformation von IN in 2D-Koordinatensystem
                     volume._Container.TransformOUT(_CoordSys);
                  }
                  //sonst (3D-KoordSys vorhanden)
                  else
                  {
                     //Transformation von IN in 3D-Koordinatensystem
                     volume._Container.TransformOUT(_CoordSys3D);
                  }

                  //BRZ-Daten
                  clsCalculationLink brzData = (clsCalculationLink)volume.BRZData;

                  //bauteil-Variable holen
                  HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();

                  //BRZ-OrtsID übertragen
                  brzData.BrzOrtID = bauteil._Ort;

                  //HB-Volumenobjekt
                  HB_VolumeObject volumeObject = new HB_VolumeObject(volume);

                  //Volumenobjekt => neuer Object-Name
                  volume._Name = bauteil.GetParentGeschoss() + " - " + this + " - " + schichtenList[index].IF_GetName();

                  //BauteilLink setzen
                  volumeObject._BauteilLink = new HB_GuidBauteil(bauteil._MyID);

                  //Koordinatensystem
                  volumeObject._CoordSys = _CoordSys;
                  volumeObject._CoordSys3D = _CoordSys3D;

                  //Rendering des Ausschnitts ein/ausschalten
                  volumeObject._View2D._ShowTriangulation = bauteil._ShowTriangulation;

                  //Namenspräfix, der am Volumen(Object3D)-Namen zur Bestimmung von Plan-Layer angehängt wird
                  volumeObject._View2D._TriangulationPrefix = bauteil._TriangulationPrefix;

                  //Decke immer auf "FillColor = false" setzen! Sonst wird sie geplottet.
                  if (this is HB_GeoDecke)
                  {
                     // Ceilings must never be filled in 2D, otherwise they are plotted.
                     volumeObject._View2D._FillColor = false;
                  }

                  //hinzufügen in die Liste an Volumen
                  _VolumeList.Add(volumeObject);

                  //Index erhöhen
                  index++;
               }
            }
            //sonst (Volumen konnte nicht erstellt werden)
            else
            {
               //!allesOK setzen
               allesOK = false;
               // A failed hull line is skipped so the remaining hull lines still produce volumes;
               // the method then returns false, but floor offsets are computed regardless.
               continue;
            }
         }

         //Berechnung der Geschossversätze
         calculateFloorOffset();

         if (allesOK == true)
         {
            // The property result is ignored; the method returns true whenever all volumes were
            // created.
            bool result = PerformPropertyDefinition();

            return true;
         }
         else
         {
            return false;
         }
      }


      /// <summary>
      /// Zeichnet Bausteil.
      /// </summary>
      /// <param name="GL">Referenz auf die Displayliste.</param>
      /// <param name="isTemp">Temp-Zeichenmodus: True wenn das Objet in temporärer Form gezeichnst werden soll (Farbe, LineStyle, Fill).</param>
      /// <returns></returns>
      public override bool drawMe(localDisplayList GL, bool isTemp)
      {
         //Adaptiv.mode ausschalten
         GL.AddAdaptiveModes(false, false);

         //Linienbreite
         GL.AddLineWidth(HB_Options._LineWidth);

         //Linienattribute
         if (isTemp == true)
         {
            //BorderOn, FillOff
            GL.AddBorderFillModes(true, false);

            //Farbdefinition
            GL.AddColorDef(Color.Magenta, Color.Gray);
         }

         else
         {
            //BorderOn, FillOn
            GL.AddBorderFillModes(true, true);

            //Farbdefinition
            GL.AddColorDef(Color.Black, Color.Gray);
         }

         //Volumen durchgehen
         for (int i = _VolumeList.Count - 1; i >= 0; i--)
         {
            //Zeichne Volumen
            _VolumeList[i].drawObject(GL);
         }

         //Geschossversätze durchgehen
         foreach (HB_GeoOffsetPlatte geoOffsetPlatte in offsetPlattenList)
         {
            //HB_Geschossversatz
            HB_Geschossversatz geschossversatz = (HB_Geschossversatz)geoOffsetPlatte.GetObjectBase();

            //wenn Geschossversatz vorhanden ist
            if (geschossversatz != null)
            {
               //Geschoss holen
               HB_Geschoss geschoss = geschossversatz.GetParentGeschoss();

               //wenn Geschoss vorhanden ist
               if (geschoss != null)
               {
                  //wenn die Geschossversätze sichtbar sind
                  if (geschoss._GeschossversaetzeAreVisible && geschossversatz._IsVisible)
                  {
                     //Geschossversätze sind aktiv
                     geschossversatz._IsActive = true;

                     //Zeichnen der Schicht
                     bool temp = geoOffsetPlatte.drawMe(GL, isTemp);
                  }
               }
            }
         }

         return true;
      }


      /// <summary>
      /// Erstellt eine Kopie von <see cref="HB_GeoPlatte"/>.
      /// </summary>
      /// <returns></returns>
      public override HB_GeoBase CreateCopy()
      {
         return CreateCopy(false);
      }


      /// <summary>
      /// Erstellt eine Kopie von <see cref="HB_GeoPlatte"/>.
      /// </summary>
      /// <param name="addData"></param>
      /// <returns></returns>
      public override HB_GeoBase CreateCopy(bool addData)
      {
         //kopiertes Bauteil
         HB_GeoPlatte copiedGeoPlatte = (HB_GeoPlatte)CreateBaseCopy(new HB_GeoPlatte());

         //Copy Life => Leben aus der Wiege holen
         copiedGeoPlatte.CopyValues(this, addData);

         return copiedGeoPlatte;
      }


      /// <summary>
      /// Gibt eine Liste an HB_ObjectBase zurück die für die Ausschnittsberechnung verwendet werden.
      /// </summary>
      /// <returns></returns>
      public override List<HB_ObjectBase> GetAusschnittObjectList()
      {
         List<HB_ObjectBase> ausschnittObjectList = new List<HB_ObjectBase>();

         //var Objekte der Basisklasse in neue Liste einfügen
         ausschnittObjectList = base.GetAusschnittObjectList();

         //Aussparungskonturen hinzufügen
         ausschnittObjectList.AddRange(innerHullcurveList);

         //Weitere Platten hinzufügen
         ausschnittObjectList.AddRange(GetFurtherPlattenList());
         //Geschossversätze hinzufügen
         ausschnittObjectList.AddRange(GetLinkedGeschossversatzList());
         //Stützen hinzufügen
         ausschnittObjectList.AddRange(GetLinkedStuetzenList());
         //Aussparungen hinzufügen
         ausschnittObjectList.AddRange(GetLinkedAussparungList());

         return ausschnittObjectList;
      }


      /// <summary>
      /// Gibt eine Hullcurve (<see cref="CommonDataNamedLine"/>) in Abhängigkeit des Koordinatensystems zurück.
      /// </summary>
      /// <returns></returns>
      public override CommonDataNamedLine getActualHullcurve()
      {
         return TransformToActualHullcurve(hullcurveMain);
      }


      /// <summary>
      /// Gibt eine Hullcurve (<see cref="CommonDataNamedLine"/>) zurück.
      /// </summary>
      /// <returns></returns>
      public override CommonDataNamedLine GetHullcurve()
      {
         return hullcurveMain;
      }


      /// <summary>
      /// Setzt die <paramref name="actualHullcurve"/> (<see cref="CommonDataNamedLine"/>) transformiert mit der Richtung des Vektors.
      /// </summary>
      /// <param name="actualHullcurve"></param>
      public override void setActualHullcurve(CommonDataNamedLine actualHullcurve)
      {
         hullcurveMain = TransformFromActualHullcurve(actualHullcurve);
      }


      /// <summary>
      /// Holt die HB_Bauteil-Klasse, die die Platte enthält.
      /// </summary>
      /// <returns></returns>
      public override HB_ObjectBase GetObjectBase()
      {
         //objectBase vorhanden
         bool bauteilFound = false;

         //wenn objectBase vorhanden ist
         if (objectBase != null)
         {
            //wenn die GeoID's identisch sind
            if (objectBase.GetGeoID() == _MyID)
            {
               bauteilFound = true;
            }
         }

         //bauteilbase suchen wenn nicht vorhanden
         if (bauteilFound == false)
         {
            //HB_Bauteil holen
            objectBase = Fachkonzept._Instance.getBauteilByGeoGuid(_MyID);
         }

         return objectBase;
      }


      /// <summary>
      /// Gibt eine Liste der HB_Aussparung zurück.
      /// </summary>
      /// <returns></returns>
      public override List<HB_Aussparung> GetAussparungList()
      {
         return aussparungList;
      }


      /// <summary>
      /// Gibt eine Eigenschaftsbeschreibung zurück.
      /// </summary>
      /// <returns></returns>
      public override string GetNameConvention()
      {
         return GetCPIType() + "01";
      }


      /// <summary>
      /// Gibt die Eigenschaft der Geometrie zurück.
      /// </summary>
      /// <returns></returns>
      public override string GetCPIType()
      {
         return "A";
      }


      /// <summary>
      /// Gibt die Höhe der Plattengeometrie zurück.
      /// </summary>
      /// <returns></returns>
      public override double GetHeight()
      {
         double startXValue = 0;
         double startYValue = 0;

         // When the delta dimensions can be taken from the hull curve in its own direction, those
         // are used; otherwise the stored length and width are returned.
         bool useInvertCoordinates = GeoToolHB.CalculateDeltaDimensions(GeoToolHB.TransformLineIN(hullcurveMain, CreateCoordSysInHullcurveDirection()), out startXValue, out startYValue);

         if (useInvertCoordinates == true)
         {
            return startXValue;
         }
         else
         {
            return _Length;
         }
      }


      /// <summary>
      /// Gibt die Breite der Plattengeometrie zurück.
      /// </summary>
      /// <returns></returns>
      public override double GetWidth()
      {
         double startXValue = 0;
         double startYValue = 0;

         bool useInvertCoordinates = GeoToolHB.CalculateDeltaDimensions(GeoToolHB.TransformLineIN(hullcurveMain, CreateCoordSysInHullcurveDirection()), out startXValue, out startYValue);

         if (useInvertCoordinates == true)
         {
            return startYValue;
         }
         else
         {
            return _Width;
         }
      }


      /// <summary>
      /// Gibt die Position des Textblocks zurück.
      /// </summary>
      /// <returns></returns>
      public override GeometrieManager.GeoPoint GetTextBlockPosition()
      {
         //Hullcurveliste [0] wird immer da sein
         GeoPoint textblockPosition = new GeoPoint();

         // Assumes hullcurveListWithAussparungen has at least one entry; returns null when no
         // centre of gravity can be computed.
         if (hullcurveListWithAussparungen[0].CreatePolyline2D().CalculateGravityPoint(ref textblockPosition))
         {
            _CoordSys.TransformOut(textblockPosition);

            return textblockPosition;
         }

         return null;
      }


      /// <summary>
      /// Zeichnet Konturelement.
      /// </summary>
      /// <param name="GL">Referenz auf die Displayliste</param>
      /// <returns></returns>
      public override bool drawObject(localDisplayList GL)
      {
         displayObjectGroup groupObject = GL.StartGroup(this);

         //Zeichnet temporär
         bool result = drawMe(GL, true);

         GL.StopGroup();

         return result;
      }


      /// <summary>
      /// Definiert die zu serialisierenden Daten.
      /// </summary>
      /// <param name="cb"></param>
      public override void DefineSerializationData(SerializationCallback cb)
      {
         //Version 2:
         // * Umstellung HB_GeoPlatte: Aussparung=>HB_GeoPlatte, jetzt von HB_Bauteil

         cb.HandleVersion(2);
         if (cb.SerializationVersion == 2)
         {
            //Version 2:
            hullcurveMain = cb.AddObjectNullable(hullcurveMain);
            cb.AddGenericObjectList(aussparungList);

            typ = (Plattentyp)cb.AddEnum((int)typ);

            cb.AddGenericObjectList(innerHullcurveList);
         }
         else if (cb.SerializationVersion == 1)
         {
            // Version 1 data has no inner hull curves, so that list stays as constructed.
            hullcurveMain = cb.AddObjectNullable(hullcurveMain);
            cb.AddGenericObjectList(aussparungList);

            typ = (Plattentyp)cb.AddEnum((int)typ);
         }

         // Base data is handled after this class's fields, for both versions.
         base.DefineSerializationData(cb);
      }


      /// <summary>
      /// Löscht HB_Platte.
      /// </summary>
      /// <param name="doSecurityQuery"></param>
      public override void PerformDeleteObject(bool doSecurityQuery = true)
      {
         //Platte selbst löschen

         //erstmal base Löschung
         base.PerformDeleteObject(doSecurityQuery);
      }


      /// <summary>
      /// Manipuliert die Grips vom Plattentyp.
      /// </summary>
      /// <param name="grip"></param>
      public void GripFunction(GripDataObject grip)
      {
         //holt die Hullcurve der Platte in Abhängigkeit des Koordinatensystems
         CommonDataNamedLine line = getActualHullcurve();

         //Pointkoordinaten der Hullcurve aus der Plattenliste holen
         GeoPoint hullcurvePoint = new GeoPoint(line.VertexList[1].X, line.VertexList[1].Y);

         //Aktueller EditModus der Platte
         EditMode editMode = EditMode.GripEdit;

         //Prüfen ob Es ein HB-Edittool ist
         if (grip.gripTool is HB_EditTool)
         {
            // Non-HB tools keep the default GripEdit mode.
            editMode = ((HB_EditTool)grip.gripTool)._EditMode;
         }

         //wenn das Tool im Rotationszustand ist
         if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData)
         {
            //Platte
            HB_Bauteil platte = (HB_Bauteil)GetObjectBase();

            //Gripppoint einfügen
            grip.AddGripPoint(new GeoPoint(platte._StartPoint.X, platte._StartPoint.Y), 0);

            //wenn der EditMode im Punktbearbeitungszustand ist
            if (editMode == EditMode.GripEdit)
            {
               //Winkel für die Rotationslinie ermitteln je nach Grippoint
               double angle = GeoTool.Get().PointDirection(platte._StartPoint, hullcurvePoint);

               //Distanz der Rotationslinie ermitteln je nach Grippoint
               double length = GeoTool.Get().PointDistance(platte._StartPoint, hullcurvePoint);

               //Grip für die Rotationslinie hinzufügen
               grip.AddGripPointRotationAngle(new GeoPoint(platte._StartPoint.X, platte._StartPoint.Y), angle, length, 1);
            }
         }
         //sonst wenn das Tool Skalliert wird
         else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip)
         {
            //Grippunkte durchgehen
            foreach (GripPoint gripPt in grip.ChangedGrippoints)
            {
               //Holt das Bauteil
               HB_Bauteil platte = (HB_Bauteil)GetObjectBase();

               //Holt das Geschoss
               HB_Geschoss geschoss = platte.GetParentGeschoss();

               //Am Grip 0 und 1 hängt der Winkel des Geschosses
               double referenceAngle = GeoTool.Get().PointDirection(platte._StartPoint, platte._EndPoint);

               //Liegt das als Geschoss zugewiesene Koordinatensystem (Transformationsmatrix) Kanten-parallel zur Hauptlinie
               GeoPoint startPoint = new GeoPoint();

               //Vertexwerte lokal
               GeoTool.SideDef startPointSide = GeoTool.SideDef.SideUndefined;
               double startPointDistance = 0;
               CommonDataNamedLine namedLine = null;

               //Initialisierung mit true falls keine Skalierung geben kann
               bool provideParallelHullcurve = true;

               //ist der Grip1
               if (gripPt.index == 0)
               {
                  //EditMode => Größe bearbeitung
                  if (editMode == EditMode.SizeEdit)
                  {
                     //ermittelt den Punkt auf der Pick-Achse
                     startPoint = GeoToolHB.getPointOnAxis(line, gripPt.X, gripPt.Y, out startPointSide);

                     //Berechnung der Distanz zwischen dem Grippunkt und dem Punkt auf der Hullcurve
                     startPointDistance = GeoTool.Get().PointDistance(gripPt, startPoint);

                     //Polyline der Hullcurve aus der Liste holen
                     GeometrieManager.GeoObjectPolyline3D plinePlatte3D = GeoToolHB.ConvertNamedLineToPolyline3D(line);

                     //Abstandswert mit -1 multiplizieren
                     if (startPointSide == GeoTool.SideDef.SideLeft)
                     {
                        // Points on the left side of the axis move the parallel in the negative
                        // direction.
                        startPointDistance *= -1;
                     }

                     //Punkt auf der Hullcurve verschieben (verschiebe => Höhe in Länge, Breite)
                     namedLine = GeoToolHB.ConvertPolylineToNamedLine(plinePlatte3D.CreateParallel(startPointDistance));

                     //haltelinien vergleichen
                     provideParallelHullcurve = GeoToolHB.CompareLineStructure(line, namedLine);

                     //wenn Hullcurveliste gefunden werden kann
                     if (provideParallelHullcurve)
                     {
                        //aktuelle Länge der BauteilGeoKlasseGeoPunkt holen
                        startPointDistance = GeoTool.Get().PointDistance(platte._StartPoint, platte._EndPoint);

                        //Berechnet den neuen Endpunkt des Wandsegmentes
                        bool result = GeoTool.Get().CalculatePointVector(new GeoPoint(namedLine.VertexList[0]), startPointDistance, referenceAngle, ref startPoint);

                        //neuen Startpunkt
                        platte._StartPoint = new GeoPoint3D(namedLine.VertexList[0]);

                        //neuen Endpunkt
                        platte._EndPoint = new GeoPoint3D(startPoint.X, startPoint.Y, platte._EndPoint.Z);
                     }
                  }
                  //sonst (PointEdit-Zustand)
                  else
                  {//Länge vom Startpunkt bis zum Endpunkt
                     // Moving grip 0 in point mode shifts the whole slab: length and reference
                     // angle are kept and the end point follows the start.
                     double distance = GeoTool.Get().PointDistance(platte._StartPoint, platte._EndPoint);

                     //Richtung und Punkt berechnen
                     bool result = GeoTool.Get().CalculatePointVector(gripPt, distance, referenceAngle, ref startPoint);

                     //Setzt den neue Startpunkt
                     platte._StartPoint = new GeoPoint3D(gripPt.X, gripPt.Y, platte._StartPoint.Z);

                     //Setzt den neue Endpunkt
                     platte._EndPoint = new GeoPoint3D(startPoint.X, startPoint.Y, platte._EndPoint.Z);
                  }
               }
               //sonst ist der Grip2
               else if (gripPt.index == 1)
               {
                  //aktuelle Länge der Außenfläche
                  double distance = GeoTool.Get().PointDistance(platte._StartPoint, platte._EndPoint);

                  //Richtung anhand des Grippunktes ermitteln
                  double curDirection = GeoTool.Get().PointDirection(platte._StartPoint, gripPt);

                  //aktuellen Angle im Zusammenhang mit der Startrichtung ermitteln
                  double curAngle = GeoTool.Get().PointDirection(platte._StartPoint, hullcurvePoint) - referenceAngle;

                  //neuen EndPunkt berechnen
                  bool result = GeoTool.Get().CalculatePointVector(platte._StartPoint, distance, curDirection - curAngle, ref startPoint);

                  //Setzt den neue Endpunkt
                  platte._EndPoint = new GeoPoint3D(startPoint.X, startPoint.Y, platte._EndPoint.Z);
               }

               //wenn Provide Parallel Hullcurve erfolgreich ist
               //verhindert das Rotierten der Haltlinien (Haltlinien mit Drehung an den Außenflächen)
               if (provideParallelHullcurve == true)
               {
                  //Durch das Bearbeiten der Pläne wurden fehlerhafte Geschosse bzw. Wände eingefügt
                  //wenn X-Wert identisch
                  if (platte._StartPoint.X == platte._EndPoint.X)
                  {
                     //wenn Y-Wert identisch
                     if (platte._StartPoint.Y == platte._EndPoint.Y)
                     {
                        //Endpunkt ist fehlerhaft, hier minimal verändern
                        platte._EndPoint.X += 0.001;
                     }
                  }

                  //Prüft, ob die koordinaten dem Gebäude zugeordnet sind
                  if (geschoss != null)
                  {
                     //Die vertarnsformation in den PassPoint-Koordinatensystem kann erst hier ausgeführt werden, weil aus dem "Grip === 1" der Passpoint noch im Grip-Modus verschoben worden kann
                     platte._StartPoint3D = GeoToolHB.transformPointToPasspoint(platte._StartPoint,
                                                                                geschoss._PassPoint,
                                                                                geschoss._DirectionPoint);

                     // Done last because the passpoint can still move during grip 1 editing.
                     platte._EndPoint3D = GeoToolHB.transformPointToPasspoint(platte._EndPoint,
                                                                              geschoss._PassPoint,
                                                                              geschoss._DirectionPoint);
                  }

                  //neuen BauteilGeoKlasse übertragen Wert.
                  bool ready = platte.CalculateMe(true);

                  //wenn nameLine != null
                  //namedLine ist null wenn keine Methode ausgeführt wurde die zu einer Änderung der Plattenkonntur führt
                  if (namedLine != null)
                  {
                     //Setzt die neuen Werte hinzufügen
                     setActualHullcurve(namedLine);

                     //Koordinatensysteme der Platte wiederherstellen
                     bool cal1 = platte.CalculateMe(true);
                  }
               }
            }
         }
         //sonst wenn das Tool im letzten Grip-Element ist
         else if (grip.gripTool.currentFunction == CurrentFunctionDef.CloseGripFunctionCurrentObject)
         {
            //Aussparungsliste im Shell löschen
            Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList.Clear();
         }
      }


      /// <summary>
      /// Wird nicht verwendet.
      /// </summary>
      public void PerformLastCalculation()
      {
      }


      /// <summary>
      /// Führt einige Schritte durch zur Bearbeitung der Haltelinie.<br></br>
      /// Bearbeitungsmodus mit disabled Grip-Modus.
      /// </summary>
      public void PerformEditHullcurve()
      {
         //holt die Haltelinine der Platte in Abhängigkeit des Koordinatensystems
         CommonDataNamedLine hulllineOUT = getActualHullcurve();

         //kein Erfolg heißt, dass die Plattengeometrie nicht bearbeitet bzw. kopiert werden kann
         if (hulllineOUT == null)
         {
            // No hull curve means nothing to edit.
            return;
         }

         //wenn die Haltelinie geschlossen ist
         if (hulllineOUT.IsClosed())
         {
            //letzen Grippunkt der Liste entfernen
            hulllineOUT.VertexList.RemoveAt(hulllineOUT.VertexList.Count - 1);

            //Linie schließen
            hulllineOUT.Close();
         }

         //Zeichnet die RegionTemp
         Fachkonzept._Instance.DrawRegionTemp();

         //EditLineCallback aktivieren um in der Objektklasse eine Berechnung zu ermöglichen
         baseModuleLineEdit.SetEditLineCallback(EditLineCallback);

         //Einstellungen für die Linienbearbeitung
         EditLineSettings settings = new EditLineSettings(hulllineOUT)
         {
            //SLine-Edit - Schnitttpunkte
            AllowAppendFunction = false, //(false - nur bestehende Schnittpunkte bearbeiten)
                                         //Auswahl von Arc-Funktionen (bei "LineEdit-Mode = custom" auswählbar
            ShowArcFunctions = true,
            //Arbeitsebene, im Verlegesystemebene *(placement)* bzw. in aktueller 2D Ebene *(projekt)*
            UseTempMode = true
         };

         //EditLineCustom starten
         baseModuleLineEdit._Instance.EditLineCustom(settings, false);
      }


      /// <summary>
      /// Bearbeitet die Hüllkonturen der Ebene (siehe auch Hauptklasse).
      /// </summary>
      public virtual void PerformEditLayerModel()
      {
      }


      /// <summary>
      /// Callback-Funktion für die Bearbeitung der Geschosshaltelinie.
      /// </summary>
      /// <param name="line"></param>
      public void EditLineCallback(CommonDataNamedLine line)
      {
         //feuert die Haltelinie rein, und aktualisiert die Platte

         //die Line wird transformiert und auf die Platte eingesetzt
         setActualHullcurve(line);

         //wenn die Berechnung des Bauteils erfolgreich ist
         if (((HB_Bauteil)GetObjectBase()).CalculateMe(true))
         {
            // Redraws only when the recalculation succeeds; the new hull curve is kept either way.
            InterfaceProjectManagement.Instance.IF_CallRedrawByObject(this);
         }
      }


      //Funktionen privat/protected/private protected/internal

      private void calculateFloorOffset()
      {
         //Haltelinie damit der Versatz berechnet werden kann
         CommonDataNamedLine clippingHullcurve = null;

         //speichert die linien linien yOffset und xOffset
         HB_FloorEdgeLine resultLine = null;

         //wurde was berechnet
         bool resultFlag = false;

         CommonDataNamedLine aussparungLine = null;
         double range = 0;

         //aktuelle Platte
         HB_Bauteil platte = (HB_Bauteil)GetObjectBase();

         //vorhandener Platten-Offset löschen
         offsetPlattenList.Clear();

         //Geschossversätze der Platte holen
         foreach (HB_Geschossversatz versatz in GetLinkedGeschossversatzList())
         {
            // A fresh empty contour per offset, so a null aussparungLine does not reuse the
            // previous offset's clipping result as a contour.
            clippingHullcurve = new CommonDataNamedLine();
            resultLine = null;

            //Holt aktuelle Aussparungslinie
            aussparungLine = versatz.GetTransformedAussparungsLine(this);

            if (aussparungLine != null)
            {
               //Erstellt Linie als Schnittmenge mit der Flaeche und dem Aussparungsbereich
               resultLine = new HB_FloorEdgeLine();

               // Clips the main hull curve against the offset's cutout line; resultLine and
               // resultFlag come back as out values, so resultLine from a previous offset is
               // overwritten here and stays set only when aussparungLine is non-null.
               clippingHullcurve = GeoToolHB.GetClippingHullcurveInside(hullcurveMain, aussparungLine, out resultLine, out resultFlag);
            }

            //generell wird die Haltelinie für die Geschossversatz-Fläche so generiert
            if (resultLine != null)
            {
               //Erstellt die neue Haltelinie mit der Schnittfläche der SE-bau
               if (this is HB_GeoBodenaufbau == false)
               {
                  //wenn die neue Höhe(SE-bau Höhe - Haltelinien-Höhe) > 0
                  if (versatz.GetNettoHeightOffset() >= 0)
                  {
                     //berechnet die Mauerstärke - danach wird die Rächenbildung an der EinschnittsKante des Geschossversatzes fortgeführt
                     range = versatz.GetMauerwerkThickness();

                     // For floors and ceilings with a non-negative net height offset, the clipping
                     // contour is replaced by the edge line widened by the masonry thickness, so
                     // the offset area continues past the cut edge by that thickness.
                     clippingHullcurve = resultLine.GetOverlappingLine(range, true);
                  }

                  // The edge line is handed back to the storey offset for every non-Bodenaufbau
                  // slab, even when the net height offset is negative and the clipping contour was
                  // not widened.
                  versatz.SetTransformedEdgeLine(resultLine, this);
               }

               //wenn clippingHullcurve vorhanden ist und resultLines innerhalb
               if (clippingHullcurve != null && resultLine.Inside == true)
               {
                  //Neue Platte für die OffSet Platte erstellen

                  HB_GeoOffsetPlatte newHullcurvePlatte = new HB_GeoOffsetPlatte();

                  //Haltelinie in 0 Ebene transformieren
                  foreach (CommonDataLineVertex v in clippingHullcurve.VertexList)
                  {
                     // Flattens the clipping contour to z = 0 because the storey height is applied
                     // through the offset slab's coordinate systems below, not through the
                     // vertices; leaving a z here would count the height twice.
                     v.Z = 0;
                  }

                  //Übergibt die Haltelinien dem POlyline Objekt
                  newHullcurvePlatte._HullcurveMain = clippingHullcurve;
                  newHullcurvePlatte._ParentPlatteLink = new HB_GuidGeoObject(_MyID);
                  newHullcurvePlatte._ParentGeschossversatzLink = new HB_GuidGeschossversatz(versatz._MyID);
                  // Default layer model comes from the storey offset; a Bodenaufbau overrides it
                  // with its own layer model just below.
                  newHullcurvePlatte._LayerModelLink = new HB_GuidLayerDef(versatz._LayerModelLink._InternalGuid);

                  //stellt RL1 in der Kontur-Generierung quadratisch heraus und kreiert keine "überstehenden" Zapfen
                  //Spezialfall für den Bodenaufbau
                  if (this is HB_GeoBodenaufbau)
                  {
                     //wenn Schicht des Bodenaufbaus vorhanden ist
                     if (this._LayerModelLink != null)
                     {
                        //den Link des BauAufbaus übernehmen (u.a. SE-bau)
                        newHullcurvePlatte._LayerModelLink = new HB_GuidLayerDef(_LayerModelLink._InternalGuid);
                     }
                  }

                  //Höhe für den Geschossversatz festlegen
                  double height = versatz._Hoehenversatz;

                  //wenn der Geschossversatz oben ist
                  if (versatz._Versatzrichtung == HB_HeightOffset.OffsetDirection.up)
                  {
                     //Höhe vom Geschossversatzbereich mit Versatz von z=0 aus bis zur Höhe der Platte
                     height += versatz.GetThickness() - versatz.GetGroundThickness();
                  }

                  //3D-Koordinaten des Startpunktes übergeben
                  GeoPoint3D geoPoint_StartOffset3D = new GeoPoint3D(platte._StartPoint.X,
                                                                     platte._StartPoint.Y,
                                                                     platte._StartPoint.Z + height);

                  //3D-Koordinaten des Endpunktes übergeben
                  GeoPoint3D geoPoint_EndOffset3D = new GeoPoint3D(platte._EndPoint.X,
                                                                   platte._EndPoint.Y,
                                                                   platte._EndPoint.Z + height);

                  //3D-Koordinaten des transformierten (StartPoint) Startpunktes übergeben
                  GeoPoint3D geoPoint_StartOffset =
                      new GeoPoint3D(platte._StartPoint3D.X,
                                     platte._StartPoint3D.Y,
                                     platte._StartPoint3D.Z + height);

                  //3D-Koordinaten des transformierten (EndPoint) Endpunktes übergeben
                  GeoPoint3D geoPoint_EndOffset =
                      new GeoPoint3D(platte._EndPoint3D.X,
                                     platte._EndPoint3D.Y,
                                     platte._EndPoint3D.Z + height);

                  //Übergibt die Koordinaten an das 2D Geo-Objekt
                  newHullcurvePlatte.CreateCoordSystem(geoPoint_StartOffset3D, geoPoint_EndOffset3D);
                  // Two coordinate systems are built: one from the plain start/end points and one
                  // from the passpoint-transformed 3D points, each raised by the same height.
                  newHullcurvePlatte.CreateCoordSystem3D(geoPoint_StartOffset, geoPoint_EndOffset);

                  //Fügt die Kooriente in die privat-Liste hinzu
                  offsetPlattenList.Add(newHullcurvePlatte);

                  //Versucht die Berechnung durchzuführen
                  bool calculationResult = newHullcurvePlatte.CalculateMe();
               }
            }
         }
      }


      /// <summary>
      /// Kopiert die Daten einer Platte überschreibend
      /// </summary>
      /// <param name="originalGeoPlatte">Platte-Referenz</param>
      public void CopyValues(HB_GeoPlatte originalGeoPlatte)
      {
         CopyValues(originalGeoPlatte, false);
      }


      /// <summary>
      /// Kopiert die Daten einer Platte überschreibend
      /// </summary>
      /// <param name="originalGeoPlatte">Platte-Referenz</param>
      /// <param name="addData"></param>
      public void CopyValues(HB_GeoPlatte originalGeoPlatte, bool addData)
      {
         typ = originalGeoPlatte.typ;
         // The hull curve is copied, but offsets and inner hull curves are not taken over; they
         // are rebuilt by calculation.
         hullcurveMain = originalGeoPlatte.hullcurveMain.CreateCopy();

         aussparungList = CopyAussparungen(addData, originalGeoPlatte.aussparungList);
      }


      /// <summary>
      /// Wandelt eine Platte-Elternklasse in eine Boden-Kindklasse um
      /// </summary>
      /// <returns></returns>
      public HB_GeoBoden CreateBoden()
      {
         //konvertierte Kopie des Bäden
         HB_GeoBoden copiedPlatte = (HB_GeoBoden)CreateBaseCopy(new HB_GeoBoden());

         //Leben in den Boden kopieren
         ((HB_GeoPlatte)copiedPlatte).CopyValues(this);

         // Conversion keeps the original ID, so the new slab replaces the old one rather than
         // being a separate copy.
         copiedPlatte._MyID = _MyID;

         //Den Platten-Typ auf Boden setzen
         copiedPlatte.typ = Plattentyp.Boden;

         return copiedPlatte;
      }


      /// <summary>
      /// Wandelt eine Platte-Elternklasse in eine Bodenaufbau-Kindklasse um
      /// </summary>
      /// <returns></returns>
      public HB_GeoBodenaufbau CreateBodenaufbau()
      {
         //konvertierte Kopie des Bodenaufbaues
         HB_GeoBodenaufbau copiedPlatte = (HB_GeoBodenaufbau)CreateBaseCopy(new HB_GeoBodenaufbau());

         //Leben in den Bodenaufbau kopieren
         ((HB_GeoPlatte)copiedPlatte).CopyValues(this);

         copiedPlatte._MyID = _MyID;

         //Den Platten-Typ auf Bodenaufbau setzen
         copiedPlatte.typ = Plattentyp.Bodenaufbau;

         return copiedPlatte;
      }


      /// <summary>
      /// Wandelt eine Platte-Elternklasse in eine Decke-Kindklasse um
      /// </summary>
      /// <returns></returns>
      public HB_GeoDecke CreateDecke()
      {
         //konvertierte Kopie der Decke
         HB_GeoDecke copiedPlatte = (HB_GeoDecke)CreateBaseCopy(new HB_GeoDecke());

         //Leben in die Decke kopieren
         ((HB_GeoPlatte)copiedPlatte).CopyValues(this);

         copiedPlatte._MyID = _MyID;

         //Den Platten-Typ auf Decke setzen
         copiedPlatte.typ = Plattentyp.Decke;

         return copiedPlatte;
      }


   }
}
