/*
 * Keeps the program-wide list of trench profiles in a lazily created singleton and runs their
 * calculations, treating the active trench held by Fachkonzept as part of that set. For handing
 * over areas, getUebergabeTeilflaechenByGuid finds a trench by id and loads a copy, then makes
 * that copy the active trench in Verwendung mode. It fits the copy to the given ground and bottom
 * heights, recalculates it, and turns its four groups of partial areas into link objects.
 * Interactive helpers read points from the graphics input, and lookup methods find trenches and
 * points by id, choosing where to search from Fachkonzept's save flag and active objects.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELSANOR
{
   #region class widthPair
   /// <summary>
   /// Defaults to 0.75 on each side, a total of 1.5. Both the value constructor and the TotalWidth
   /// setter split a total evenly, e.g. 2.0 becomes 1.0 and 1.0.
   /// </summary>
   public class widthPair
   {
      public double leftWidth = 0.75;
      public double rightWidth = 0.75;

      public widthPair()
      { }

      public widthPair(double val)
      {
         leftWidth = val / 2;
         rightWidth = val / 2;
      }

      public widthPair createCopy()
      {
         return new widthPair() { leftWidth = leftWidth, rightWidth = rightWidth };
      }

      public double TotalWidth { get => leftWidth + rightWidth; set { leftWidth = value / 2; rightWidth = value / 2; } }
   }
   #endregion widthPair

   public sealed class GARVOTOR_GRAEBEN
   {
      private static GARVOTOR_GRAEBEN instance = null;

      private List<GARVOTOR_GRABEN> grabenListe = new List<GARVOTOR_GRABEN>();
      private double abstand = 1.0;
      /// <summary>
      /// Gap added after the excavation width in _getOffsetX.
      /// </summary>
      private double distance = 1.5;
      /// <summary>
      /// Line width that GARVOTOR_PUNKT.drawMe uses for visible points.
      /// </summary>
      private double linewidthPoints = 0.02;
      private double linewidthLines = 0.03;
      #region ctor / getInstance
      private GARVOTOR_GRAEBEN() { }

      /// <summary>
      /// Created on first access; every caller shares this one instance and its trench list.
      /// </summary>
      public static GARVOTOR_GRAEBEN _Instance
      {
         get
         {
            if (instance == null)
            {
               instance = new GARVOTOR_GRAEBEN();
            }
            return instance;
         }
      }

      public List<GARVOTOR_GRABEN> _GrabenListe { get => grabenListe; set => grabenListe = value; }
      public double _getAbstand { get => abstand; }
      public double _getLinewidthPoints { get => linewidthPoints; }
      public double _getLinewidthLines { get => linewidthLines; }
      /// <summary>
      /// For Einbau, returns the excavation's horizontal extent between its outermost left and
      /// right points plus the 1.5 gap, e.g. left at -1 and right at 2 give 3 + 1.5 = 4.5. Any
      /// other type returns 0. Both outermost points must exist.
      /// </summary>
      public double _getOffsetX(GARVOTOR_GRABEN graben, GARVOTOR_GRABEN.Typ thisTyp)
      {
         if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
         {
            GARVOTOR_PUNKT leftOut = graben.getOutermostPoint(GARVOTOR_GRABEN.Typ.Aushub, true);
            GARVOTOR_PUNKT rightOut = graben.getOutermostPoint(GARVOTOR_GRABEN.Typ.Aushub, false);

            return rightOut._PositionX - leftOut._PositionX + distance;
         }
         return 0;
      }
      #endregion ctor / getInstance

      #region Profil Errechner
      /// <summary>
      /// Diese Methode errechnet alle Graeben
      /// </summary>
      public void calcAllGraeben()
      {
         // The active trench may be a copy outside the list; foundAct makes sure it is still
         // calculated, and only once when it is in the list.
         bool foundAct = false;
         foreach (GARVOTOR_GRABEN graben in grabenListe)
         {
            if (Fachkonzept._Instance._ActGraben == graben)
            {
               foundAct = true;
            }
            graben.calculateProcess();
         }

         if (foundAct == false)
         {
            if (Fachkonzept._Instance._ActGraben != null)
            {
               Fachkonzept._Instance._ActGraben.calculateProcess();
            }
         }
      }
      /// <summary>
      /// Methode um die aktuellen Graben zu rechen
      /// </summary>
      public void calcActGraben()
      {
         if (Fachkonzept._Instance._ActGraben != null)
         {
            Fachkonzept._Instance._ActGraben.calculateProcess();
         }
      }

      /// <summary>
      /// Diese Methode erhält die erforderlichen Eckpunkte für den Wasserbau
      ///  und übergibt sie als GARVOTOR_TEILFLAECHELINK Objekte
      /// </summary>
      /// <returns>Teilflächenobjekte</returns>
      public List<GARVOTOR_TEILFLAECHELINK> getUebergabeTeilflaechenByGuid(Guid id, double gelaendeHoeheNN, double sohlHoeheNN, double breite, double tiefe)
      {
         // Areas are calculated and added in the order excavation bottom, excavation top, fill
         // bottom, fill top; the first two are flagged as excavation, the last two are not. If no
         // trench copy is obtained, the list stays empty.
         List<GARVOTOR_TEILFLAECHELINK> liste = new List<GARVOTOR_TEILFLAECHELINK>();
         GARVOTOR_GRABEN tempGraben = setGrabenProperties(id, gelaendeHoeheNN, sohlHoeheNN, breite, tiefe);
         if (tempGraben != null)
         {
            foreach (GARVOTOR_TEILFLAECHE teilflaeche in tempGraben._TeilflaechenAushubUnten)
            {
               teilflaeche.calculateProcess(GARVOTOR_GRABEN.Bautyp.AushubUnten, true);
               liste.Add(createLink(teilflaeche, true));
            }
            foreach (GARVOTOR_TEILFLAECHE teilflaeche in tempGraben._TeilflaechenAushubOben)
            {
               teilflaeche.calculateProcess(GARVOTOR_GRABEN.Bautyp.AushubOben, true);
               liste.Add(createLink(teilflaeche, true));
            }
            foreach (GARVOTOR_TEILFLAECHE teilflaeche in tempGraben._TeilflaechenEinbauUnten)
            {
               teilflaeche.calculateProcess(GARVOTOR_GRABEN.Bautyp.EinbauUnten, true);
               liste.Add(createLink(teilflaeche, false));
            }
            foreach (GARVOTOR_TEILFLAECHE teilflaeche in tempGraben._TeilflaechenEinbauOben)
            {
               teilflaeche.calculateProcess(GARVOTOR_GRABEN.Bautyp.EinbauOben, true);
               liste.Add(createLink(teilflaeche, false));
            }
         }
         return liste;
      }

      /// <summary>
      /// Passes the area's outline objects into the link as they are, along with the name, the
      /// quantity type and the excavation flag.
      /// </summary>
      private GARVOTOR_TEILFLAECHELINK createLink(GARVOTOR_TEILFLAECHE teilflaeche, bool isAushub)
      {
         GARVOTOR_TEILFLAECHELINK link = new GARVOTOR_TEILFLAECHELINK()
         { _Name = teilflaeche._Name, _Mengentyp = teilflaeche._Mengentyp, _Umring = teilflaeche._Umring, _SecondUmring = teilflaeche._SecondUmring, _IsAushub = isAushub };
         return link;
      }

      private GARVOTOR_GRABEN setGrabenProperties(Guid id, double gelaendeHoeheNN, double sohlHoeheNN, double breite, double tiefe)
      {
         // das passende Profil suchen
         GARVOTOR_GRABEN temp = _Instance.getGrabenByGuiD(id.ToString());
         GARVOTOR_GRABEN tempGraben = Fachkonzept._Instance.LoadCopyGraben(temp);

         if (tempGraben != null)
         {
            if (tempGraben._GrabenTyp == GARVOTOR_GRABEN.Grabentyp.frei)
            {
               // nimmt das explizit eingegeben Profil
               // bei nicht-frei-Graben sollte es immer gleich sein
               // (Überprüfung und ggfs. Korrektur erfolgen in der calculateProcess-Methode)
               tiefe = tempGraben._Tiefe;
            }

            // Die insertPoints ausrichten
            double insPlY = gelaendeHoeheNN - tiefe;
            // From here on the copy is the active trench, so later lookups in getGrabenByGuiD and
            // getPointByGuiD go to it.
            Fachkonzept._Instance._ActGraben = tempGraben;
            tempGraben._MyMode = GARVOTOR_GRABEN.Mode.Verwendung;
            // Both insert points get the same GeoPoint at height ground minus depth, e.g. ground
            // 100 and depth 2 give (0, 98).
            GeoPoint insertPoint = new GeoPoint(0, insPlY);
            tempGraben._InsertPointAushub = insertPoint;
            tempGraben._InsertPointEinbau = insertPoint;

            // die Profil-Variablen einsetzen
            if (tempGraben._GrabenTyp != GARVOTOR_GRABEN.Grabentyp.frei)
            {
               // For non-free profiles, depth and width are imposed. The bedding thickness is
               // depth minus the ground-to-bottom height, e.g. depth 2, ground 100 and bottom 98.3
               // give 2 - 1.7 = 0.3.
               tempGraben._Tiefe = tiefe;
               tempGraben.setWidthSymmetric(breite);
               tempGraben._AuflagerDicke = tiefe - (gelaendeHoeheNN - sohlHoeheNN);
            }
            // The heights are stored for every trench type, including free ones whose depth came
            // from the profile itself.
            tempGraben._GelaendeNN = gelaendeHoeheNN;
            tempGraben._SohlHoeheNN = sohlHoeheNN;

            // Das Profil überschreiben
            tempGraben.calculateProcess();
            
            
         }
         return tempGraben;
      }

      
     #endregion Profil Errechner

      /// <summary>
      ///  Methode um Basis-Punkte einzulesen
      /// </summary>
      /// <param name="GI">globales Zeichenobjekt</param>
      /// <param name="count">Anzahl der Punkte, die eingeben werden sollen</param>
      /// <returns>gelesene Punkte (List)</returns>
      public List<GARVOTOR_PUNKT> getBasePoints(graphicDataSourceModule GI, int count)
      {
         // The list may hold fewer than count points: any input other than a selection ends the
         // loop, and a selected object that cannot be cast shows an error and also ends it. A
         // count of zero or less yields an empty list.
         List<GARVOTOR_PUNKT> list = new List<GARVOTOR_PUNKT>();

         string messg = GARVOTOR_GRABEN_TEXT.trans("copyFailedMessg", "Kopieren fehlgeschlagen!");

         graphicInteractiveContext context = GI.CreateInteractiveContext();
         // For a single point the prompt is shown once; for more points, each pass shows it again
         // with a counter.
         if (count == 1)
         {
            GI.DisplayText(GARVOTOR_GRABEN_TEXT.trans("selectePoint", "Bitte Punkt auswaehlen:"));
         }
         context.AddSelectionByType(typeof(GARVOTOR_PUNKT));
         for (int matchCount = 1; matchCount <= count; matchCount++)
         {
            if (count > 1)
            {
               GI.DisplayText(GARVOTOR_GRABEN_TEXT.trans("selectePoint", "Bitte Punkt auswaehlen:")
                  + " (" + matchCount + " von 2)");
            }
            if (context.SelectObject() == InputKind.InputSelect)
            {
               try
               {
                  // den Basis-Punkt durch einen lokalen Punkt ersetzen
                  GARVOTOR_PUNKT tempPoint = (GARVOTOR_PUNKT)context.SelectedObject;
                  list.Add(tempPoint);
               }
               catch
               {
                  DialogResult dr = // Fehlermeldung und Abbruch des ganzen Vorgangs
                  MessageBox.Show(messg,
                     GARVOTOR_GRABEN_TEXT.trans("error", "Fehler"),
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
                  break;
               }
            }
            else
            {
               break;
            }
         }
         // Reached after every way out of the loop, so the context is always closed.
         context.CloseContext();
         return list;
      }

      /// <summary>
      /// Methode zum Einlesenen einer Punktkoordinate
      /// </summary>
      /// <returns>liefert den gelesenen Punkt oder null</returns>
      public GARVOTOR_PUNKT getPickedPoint(graphicDataSourceModule GI)
      {
         // Unlike getBasePoints, this builds a new point at the picked coordinate instead of
         // returning a selected point, and returns null when the input is not a coordinate.
         GARVOTOR_PUNKT basePoint = null;
         string messg = GARVOTOR_GRABEN_TEXT.trans("copyFailedMessg", "Kopieren fehlgeschlagen!");

         graphicInteractiveContext context = GI.CreateInteractiveContext();
         GI.DisplayText(GARVOTOR_GRABEN_TEXT.trans("selectePoint", "Bitte Punkt auswaehlen:"));
         context.AddSelectionByType(typeof(GARVOTOR_PUNKT));
         if (context.InputCoord(false) == InputKind.InputCoord)
         {
            try
            {
               basePoint = new GARVOTOR_PUNKT(context.SelectedCoordX, context.SelectedCoordY);
            }
            catch
            {
               // Fehlermeldung
               DialogResult dr = MessageBox.Show(messg, GARVOTOR_GRABEN_TEXT.trans("error", "Fehler"),
               MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
         }

         context.CloseContext();
         return basePoint;
      }

      public GARVOTOR_GRABEN getGrabenByGuiD(string id)
      {
         // An active trench with this id wins only in Verwendung mode; otherwise the list is
         // searched and the first matching id is returned, or null.
         if (Fachkonzept._Instance._ActGraben != null && Fachkonzept._Instance._ActGraben._Id.Equals(id))
         {
            if (Fachkonzept._Instance._ActGraben._MyMode == GARVOTOR_GRABEN.Mode.Verwendung)
            {
               return Fachkonzept._Instance._ActGraben;
            }
         }

         foreach (GARVOTOR_GRABEN graben in grabenListe)
         {
            if (graben._Id.Equals(id))
            {
               return graben;
            }
         }
         return null;
      }

      /// <summary>
      /// Returns the following trench, or the preceding one when currentGraben is last; returns
      /// null when it is the only one or is not in the list. E.g. in a list of three, index 2 gives
      /// index 1.
      /// </summary>
      public GARVOTOR_GRABEN getNextGraben(GARVOTOR_GRABEN currentGraben)
      {
         for (int i = 0; i < grabenListe.Count; i++)
         {
            if (grabenListe[i] == currentGraben)
            {
               if (i + 1 < grabenListe.Count)
               {
                  return grabenListe[i + 1];
               }
               else if (i - 1 >= 0)
               {
                  return grabenListe[i - 1];
               }
               else
               {
                  return null;
               }
            }
         }
         return null;
      }

      // Methode zum bestimmen des Punktes bei evtl. Clone Vorgang
      public GARVOTOR_PUNKT getPointByGuiD(string id)
      {
         // While saving, all listed trenches are searched and an empty id returns null at once.
         // Otherwise only the active trench and then the active partial area are searched, and a
         // missing active trench throws.
         if (Fachkonzept._Instance._SaveProcess)
         {
            if (id != "")
            {
               foreach (GARVOTOR_GRABEN graben in grabenListe)
               {
                  if (graben != null)
                  {
                     GARVOTOR_PUNKT p = graben.getPointByGuid(id);
                     if (p != null)
                     {
                        return p;
                     }
                  }
               }
            }
         }
         else
         {
            if(Fachkonzept._Instance._ActGraben == null)
            {
               throw new Exception("Kein Graben-Objekt zum Punkt gefunden");
            }
            if (Fachkonzept._Instance._ActGraben != null)
            {
               if (id != "")
               {
                  GARVOTOR_PUNKT p = Fachkonzept._Instance._ActGraben.getPointByGuid(id);
                  if (p != null)
                  {
                     return p;
                  }
               }
            }

            if (Fachkonzept._Instance._ActTeilflaeche != null)
            {
               foreach (GARVOTOR_PUNKT p in Fachkonzept._Instance._ActTeilflaeche._PointList)
               {
                  if (id == p._Id)
                  {
                     return p;
                  }
               }
            }
         }


         return null;
      }
   }
}
