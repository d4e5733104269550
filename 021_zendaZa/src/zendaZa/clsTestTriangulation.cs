/*
 * Runs static checks on triangulated surfaces and volumes. GlobalTest rejects an object with no
 * triangles. TestVolumeObject runs GlobalTest and then a silent MeshMedic repair, and
 * TestVolumeWithUserPrompt first fixes triangle orientation and asks the user before calling it.
 * testTriangulationContainer walks every edge of every triangle in every group and measures its
 * length in 3D for volumes or in 2D for surfaces. Edges shorter than minLenght become warnings in
 * the shared GARVOTOR_errorList singleton. showMessages then reads that list and isVolume, so the
 * container walk must run before it.
 */
using System;
using valtenia.VectorGeometry;
using DotSpatial.Data;
using GeometrieManager;
using ixderen;
using torvaRel;
using solsaBex;
using solvino;
using solvino.zalroRia;
using fennoNor;
using zalroRia;
using talneRa;


namespace zendaZa
{  /// <summary>
   /// Statische Klasse zum topologischen Test von Oberflächen
   /// 
   /// </summary>
  public static class clsTestTriangulation
  {
    #region private Vars 

    /// <summary>
    /// Label of the group currently being walked, set once per group and appended to each edge
    /// warning from that group.
    /// </summary>
    private static string groupName;
    /// <summary>
    /// Running triangle number quoted in warnings, incremented before each TestTriangle call.
    /// </summary>
    private static int counterTriangle = 0;
    /// <summary>
    /// Chooses 3D or 2D distance in testPointPair and whether showMessages adds the volume
    /// paragraphs; it is set at the start of each container test.
    /// </summary>
    private static bool isVolume = false;
    private static double minLenght = 0.00001; // 1 cm geplant, getestet mit 0.1mm (Diskretisierung plus Endkurven-Endflächengenerierung mit einem Wert von 0.01 cm)
    private static double maxDistance = 0.005; // in den X - und Y-Koordinaten wenn Punkte identisch sind, der schließende Punkt von Linie zu Linie.
    #endregion


    #region public properties
    /// <summary>
    /// Maximale identifizerbare Nähe zu als identish getesteten Punkten
    /// </summary>
    public static double MaxDistance
    {
      get { return maxDistance; }
      set { maxDistance = value; }
    }

    /// <summary>
    /// Reads and writes the same field as setMinLength. For non-volume containers,
    /// testTriangulationContainerInternal overwrites it with 0.0009, so a value set here before a
    /// surface test does not survive that call.
    /// </summary>
    public static double MinLenght
    {
      get
      {
        return minLenght;
      }
      set
      {
        minLenght = value;
      }
    }

    /// <summary>
    /// überschreibt für den Test die voreingestellte Mindestlänge
    /// </summary>
    /// <param name="newMin">Mindestlänge eines Dreiecksabschnittes in der 3-Dimensionalen Fragestellung</param>
    public static void setMinLength(double newMin)
    {
      minLenght = newMin;
    }

    #endregion

    /// <summary>
    /// Grobtest
    /// </summary>
    public static bool GlobalTest( VolumeObject3D objToTest)
    {
      // Only the triangle count is checked, so any object with at least one triangle passes.
      if (objToTest._Container.GetTriangleCount() < 1) // im wesentlichen für Wasserflächen geeignet
      {
                System.Windows.Forms.DialogResult  result =
                  garvotorMessageBox.ShowMessage(
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157271)
          + objToTest._Name +
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157294), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(527)); // printed message
        // The rejected object is left marked open with volume 0, so its state matches the false
        // result.
        objToTest.volumeState = VolumeObject3D.closeStatus.open;
        objToTest._Volumen = 0;
        return false;
      }
      else return true;
    }


    /// <summary>
    /// silentMode returns before the null checks, so a null message or title only throws when a
    /// dialog would actually be shown.
    /// </summary>
    private static void ShowMessage(string message, string title, bool silentMode)
    {
      // optional mode
      if (silentMode)
        return;

      // standard show message
      if (message == null)
      {
        throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157343));
      }

      if (title == null)
      {
        throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157358));
      }
      System.Windows.Forms.DialogResult result =  garvotorMessageBox.ShowMessage(message, title); // printed message
    }

    /// <summary>
    /// In silent mode this only reports whether the error list is empty, with true meaning no
    /// messages. Otherwise it requires a title and returns showMessages' result, which follows the
    /// same rule: false when errors exist.
    /// </summary>
    private static bool ShowErrors(int edgeCounter, string title, bool silentMode)
    {
      // optional mode
      if (silentMode)
      {
        if (GARVOTOR_errorList._Instance.hasMessages)
          return false;
        else
          return true;
      }

      // standard show message
      if (title == null)
      {
        throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157358));
      }
      return showMessages(edgeCounter, title, false);
    }

    /// <summary>
    /// Kombinierter Repair-Test - mit Userprompt, falls ein Fehler auftritt.
    /// </summary>
    /// <param name="objToTest"></param>
    /// <returns>False wurde abgebrochen oder eine treppenförmige Oberflächengenerierung erfolgt</returns>
    public static bool TestVolumeWithUserPrompt(VolumeObject3D objToTest)
    {
      // Orientierung der Dreiecke prüfen und reparieren
      TC_TriangulationRepair.TestAndRepairInsideOut(objToTest._Container);
      // An object already marked closed after the orientation pass is accepted without asking the
      // user and without the MeshMedic repair.
      if (objToTest.volumeState == VolumeObject3D.closeStatus.closed)
        return true;

            // Only a No answer aborts; any other dialog result falls through to the full test and
            // repair.
            if (garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(87553) + objToTest._Name + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157369))
                == System.Windows.Forms.DialogResult.No)
        return false;
      else
        return TestVolumeObject(objToTest);
    }

    /// <summary>
    /// Import-Schnittstelle
    /// </summary>
    public static bool TestVolumeObject(VolumeObject3D objToTest)
    {
        // Empty containers stop here before repair. MeshMedic runs with a silent prompter, so it
        // shows no dialog, and true is returned only when both steps succeed.
        if (GlobalTest(objToTest) == false) return false;
        if (MeshMedic.RepairVolumeObject3D(objToTest, new MeshMedic.Options(
            new MeshMedic.SilentUserPrompter(), 0.002, 1E-09, false, true, MeshMedic.MedicModes.All)) == false)
            return false;
      return true;
    }


    public static void testTriangulationContainer(TriangulationContainer TC, bool isVolumeObject)
    {
      // This entry point shows the progress bar and passes edgeCounter 0, so the edge-count line
      // in showMessages never appears from here.
      testTriangulationContainerInternal(TC, isVolumeObject, false);
      showMessages(0, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157480), false);
    }

    private static void testTriangulationContainerInternal(TriangulationContainer TC, bool isVolumeObject, bool silentMode = false)
    {
      // Test der Triangulationen auf Geometrie
      if (silentMode == false)
        baseModuleInterface._Instance.graphicConnection.StartProgressBar(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157509));

      // Clearing first means the list afterwards holds only this container's warnings, which
      // showMessages later reads.
      GARVOTOR_errorList._Instance.clearErrors();
      isVolume = isVolumeObject;
      // Surfaces lower the shared minimum length to 0.0009, and it keeps that value for later
      // calls until it is set again.
      if (isVolume == false)
        minLenght = 0.0009; // Limit für FS wird gesondert berechnet, hier wird das Limit auf 0.9 mm abgesenkt

      int groupNumber = 0;
      foreach (TriangleGroup currGroup in TC.Groups.Groups)
      {
        groupNumber++;
        // Groups are numbered from 1 in enumeration order, and the label combines that number with
        // the group's name.
        groupName = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157584) + groupNumber.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(89900) + currGroup.Name;

        foreach (Triangle t in currGroup.Triangles)
        {
          counterTriangle++;
          TestTriangle(t);
        }
      }
      // The progress bar is stopped only in non-silent mode, matching where it was started.
      if (silentMode == false)
        baseModuleInterface._Instance.graphicConnection.StopProgressBar();
    }

    /// <summary>
    /// Anzeige aller gesammelter Fehlermeldungen
    /// 
    /// </summary>
    private static bool showMessages(int edgeCounter, string titel = "Positiver Test", bool silentMode = false)
    {

      // silent Modus hier noch nicht realisiert d.h. willentlich vorher abgefragt/abgeschaltet

      if (GARVOTOR_errorList._Instance.hasMessages)
      {
                // With any recorded error, the messages are shown in a modal error form with a
                // zoom button and no cancel button, and false is returned. The header shows
                // minLenght to 16 decimals.
                frmErrorMessg f = new frmErrorMessg(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(19817),
          A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157627) + garvotorFormat.format(minLenght, 16), true);
        f.setZoom_ButtonVisible(true);
        f.SetCancelButtonInvisible();
        f.ShowDialog();
        return false;
      }
      else
      {
                // Success path: the message shows minLenght to 6 decimals. Volumes get two extra
                // paragraphs, and the edge count is added only when it is positive.
                string message = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157698) + System.Environment.NewLine
          + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157809) + garvotorFormat.format(minLenght, 6) + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(106797);
        if (isVolume)
        {
                    message += System.Environment.NewLine + System.Environment.NewLine + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157858);
                    message += System.Environment.NewLine + System.Environment.NewLine + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157973);  
          if (edgeCounter > 0)
          {
                        message += System.Environment.NewLine + System.Environment.NewLine + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158074) + edgeCounter.ToString();
          }
        }

                System.Windows.Forms.DialogResult result =
          garvotorMessageBox.ShowMessage(message, titel); // printed message
        return true;
      }

    }


    /// <summary>
    /// TestTriangle
    /// </summary>
    /// <param name="t"></param>
    private static void TestTriangle(Triangle t)
    {
      // The three edges are checked as 1-2, 2-3 and 3-1, and each call passes side 2.
      testPointPair(t.Vertex1, t.Vertex2, 2);
      testPointPair(t.Vertex2, t.Vertex3, 2);
      testPointPair(t.Vertex3, t.Vertex1, 2);
    }


    private static void testPointPair(Point p1, Point p2, int side)
    {
      double length = 0;
      // Example: points (0,0,0) and (0,0,0.5) give 0.5 in 3D and pass for a volume, but their 2D
      // distance is 0, so a surface test warns.
      if (isVolume)
      {

        length = GeoTool.Get().PointDistance3D((InterfacePointBase)p1, (InterfacePointBase)p2);

      }
      else // im Folgenden noch ohne Z-Komponente prüfen
      {
        length = GeoTool.Get().PointDistance((InterfacePointBase)p1, (InterfacePointBase)p2);
      }

      // The comparison is strict, so an edge exactly minLenght long passes. The warning is placed
      // at p1's X/Y and quotes both Z values.
      if (length < minLenght)
      {
        string addstring = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158105) + garvotorFormat.format(p1.Z, 3) + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25659) + garvotorFormat.format(p2.Z, 3);
        GARVOTOR_errorList._Instance.addError2D(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158124)
          + counterTriangle.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158165) + side.ToString()
          + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(26736) + length.ToString() + addstring
          + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158192) + groupName, p1.X, p1.Y, ISL_ErrorTyp.Warnung);
                // This is a reference comparison: it adds an info entry only when both ends are
                // the same point object, not for distinct points with equal coordinates.
                if ((object)p1 == (object)p2)
                    GARVOTOR_errorList._Instance.addInfo(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158215)
            + counterTriangle.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158264));
      }

    }
  }
}
