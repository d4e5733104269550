/*
 * Imports Wavefront OBJ meshes into drawable, serializable symbol parts. ReadFromFile counts the
 * group lines and lets cleanOBJData regroup the lines so that each group's faces follow its group
 * line. It then parses vertices and faces into per-slot triangle lists, shifts the points with
 * calcOffset, takes colours from the material file via setPartColor, and fills data3D with one
 * mySymbolPart per non-empty slot. getVolumeBaseObject then turns those parts into VolumeObject3D
 * objects. Point lists, slots, lowestY, mtlFileName and newMat live in fields, so ReadFromFile
 * must run before getVolumeBaseObject.
 */
using GeometrieManager;
using ObreDex;
using lorlaZa;
using caldero;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace isl_obImport
{
  #region Datenstruktur

  /// <summary>
  /// Holds the parts of one imported symbol, serialized as a version-1 list and drawn in list
  /// order.
  /// </summary>
  public class mySymbol_3D : SerializationInterface, garvotor_interface_drawable
  {
    List<mySymbolPart> listOfParts = new List<mySymbolPart>();
    public mySymbol_3D() { }
    public List<mySymbolPart> ListOfParts { get { return listOfParts; } }

    #region Serialisierung 
    public void DefineSerializationData(SerializationCallback cb)
    {
      cb.HandleVersion(1);

      cb.AddGenericObjectList(listOfParts);


    }
    #endregion

    #region ZeichnungsCallback
    /// <summary>
    /// The parts' results are ignored, so this always returns true.
    /// </summary>
    public bool drawObject(localDisplayList GL)
    {
      foreach (var item in listOfParts)
      {
        bool flag = item.drawObject(GL);
      }
      return true;
    }
    #endregion
  }

  /// <summary>
  /// One coloured triangle set named after its OBJ group; the colour is LightGray unless it is set.
  /// </summary>
  public class mySymbolPart : SerializationInterface, garvotor_interface_drawable
  {
    public string PartName = "";
    TriangulationContainer triangles = new TriangulationContainer();
    Color triangleColor = Color.LightGray;


    public mySymbolPart() { }

    #region ZeichnungsCallback
    public bool drawObject(localDisplayList GL)
    {
      // Border and fill are both on: the border is drawn black and the fill uses the part colour.
      GL.AddBorderFillModes(true, true);
      GL.AddColorDef(Color.Black, triangleColor);
      GL.AddTriangulationContainer3D(triangles);
      return true;
    }

    #endregion
    #region Serialisierung 
    public void DefineSerializationData(SerializationCallback cb)
    {
      cb.HandleVersion(1);

      // The colour is passed by ref, so the callback can write a value back into the field; the
      // object returned by AddObject is not used.
      cb.AddColor(ref triangleColor);
      SerializationInterface flag = cb.AddObject(triangles);
    }
    #endregion

    #region get/set
    public TriangulationContainer Triangles
    {
      get { return triangles; }
    }
    public Color TriangleColor
    {
      get { return triangleColor; }
      set { triangleColor = value; }
    }
    #endregion
  }
  #endregion

  #region ObjImportTool

  public class importOBJ_Tool
  {
    /// <summary>
    /// Start value for the lowest raw Y among all vertices; stays at 9999 when no vertex lies below
    /// it. The field is reset at the start of each file.
    /// </summary>
    double lowestY = 9999;
    /// <summary>
    /// Vertices after calcOffset. Face indices refer to this list and are 1-based.
    /// </summary>
    List<GeoPoint3D> pointList = new List<GeoPoint3D>();
    /// <summary>
    /// Raw vertices in file order, before the offset is applied.
    /// </summary>
    List<GeoPoint3D> tempPointList = new List<GeoPoint3D>();
    /// <summary>
    /// One triangle list per group slot; the last slot takes faces that belong to no group.
    /// </summary>
    List<List<triangle>> triGroupList = new List<List<triangle>>();
    /// <summary>
    /// The slot that faces are added to; it carries over from line to line in ReadFromFile.
    /// </summary>
    int currentListNr;
    public mySymbol_3D data3D = new mySymbol_3D();
    /// <summary>
    /// Material of the last matched Kd colour. Every VolumeObject3D gets this same object.
    /// </summary>
    public GARVOTORMaterial newMat;

    public string FileName = "_";

    /// <summary>
    /// Set from the mtllib line in cleanOBJData. When it is empty, setPartColor looks for FileName
    /// plus "_Material.mtl".
    /// </summary>
    public string mtlFileName = "";

    public importOBJ_Tool()
    {

    }

    /// <summary>
    /// Returns null with a message when no parts were read. Otherwise it builds one volume object
    /// per part with its colour, its name and the shared newMat, and turns on the 2D view
    /// calculation.
    /// </summary>
    public List<VolumeObject3D> getVolumeBaseObject(out string mssg)
    {

      List<VolumeObject3D> newVWM = new List<VolumeObject3D>();
      VolumeObject3D newVBO = null;
      mssg = "";
      if (data3D.ListOfParts.Count == 0)
      {
        mssg = "Es sind keine Daten vorhanden";
        return null;
      }
      else
      {
        foreach (mySymbolPart vbd in data3D.ListOfParts)
        {
          newVBO = new VolumeObject3D();

          newVBO._Color = vbd.TriangleColor;
          newVBO._Name = vbd.PartName;
          newVBO._Material = newMat;

          newVBO.FlagCalculateView2D = true;
          newVBO._Container.ApplyData(vbd.Triangles);

          newVWM.Add(newVBO);
        }
      }
      return newVWM;
    }

    public void ReadFromFile(string DataPath, bool SwitchYZ)
    {
      // Clears the state of an earlier file so the same tool can read again.
      pointList.Clear();
      tempPointList.Clear();
      triGroupList.Clear();
      lowestY = 9999;

      data3D = new mySymbol_3D();

      FileName = Path.GetFileNameWithoutExtension(DataPath);
     

      var lines = new List<string>();

      foreach (var line in File.ReadAllLines(DataPath))
      {
        lines.Add(line);
      }

      int count = 0;

      // Any line starting with g counts as a group. One more slot is added for ungrouped faces, so
      // two g lines give 3 slots.
      for (int i = 0; i < lines.Count; i++)
      {
        if (lines[i].StartsWith("g"))
        {
          count = count + 1;
        }

      }

      //letzte Gruppe
      count = count + 1;

      // Returns the slot count actually used. Repeated group lines merge into one slot, so the
      // count can shrink: "g A", "g B", "g A" give 4 slots in and 3 out (A, B, ungrouped).
      lines = cleanOBJData(lines, count, out count);

      for (int i = 0; i < count; i++)
      {
        var tempTList = new List<triangle>();
        triGroupList.Add(tempTList);
      }

      // Indexed like triGroupList. Slots without a group line stay null.
      string[] Materialname = new string[count];
      char[] delimiterChars = { ' ' };

      // True from a group line until a vertex line or an unrecognised line; while it is false,
      // faces go to the last slot.
      bool hasPointsInGroup = false;
      double pointVarX, pointVarY, pointVarZ;

      for (int i = 0; i < lines.Count; i++)
      {

        if (lines[i].Length >= 1)
        {
          #region Punkte
          // Only the first three coordinates are used; any further values on the line are ignored.
          if (lines[i].StartsWith("v "))
          {
            hasPointsInGroup = false;
            var pList1 = new GeoPoint3D();


            string[] lineElement = lines[i].Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

            // Values are parsed with the invariant culture, so a point is the decimal separator;
            // a failed parse leaves 0.
            bool parse1 = double.TryParse(lineElement[1], NumberStyles.Float, CultureInfo.InvariantCulture, out pointVarX);
            bool parse2 = double.TryParse(lineElement[2], NumberStyles.Float, CultureInfo.InvariantCulture, out pointVarY);
            bool parse3 = double.TryParse(lineElement[3], NumberStyles.Float, CultureInfo.InvariantCulture, out pointVarZ);

            // calcOffset uses this raw minimum Y to lift the model when SwitchYZ is set.
            if (pointVarY < lowestY)
            {
              lowestY = pointVarY;
            }

            pList1.X = pointVarX;
            pList1.Y = pointVarY;
            pList1.Z = pointVarZ;

            tempPointList.Add(pList1);

          }
          #endregion
          #region Materialname
          else if (lines[i].StartsWith("g"))
          {
            hasPointsInGroup = true;
            // A group takes the first slot that has no triangles yet. A group with no faces leaves
            // its slot empty, so the next group takes that slot and overwrites its name.
            for (int k = 0; k < triGroupList.Count; k++)
            {
              if (triGroupList[k].Count == 0)
              {
                currentListNr = k;
                break;
              }
            }

            // The name is the second space-separated token.
            string[] lineElement = lines[i].Split(new char[] { ' ' });
            Materialname[currentListNr] = lineElement[1];
          }
          #endregion
          #region Triangulation
          else if (lines[i].Substring(0, 1) == "f")
          {
            //f   1 2 3      
            //f 3/1/2 8/2/2 7/3/2 

            if (hasPointsInGroup)
            {
              // Faces inside a group go to that group's slot.
              Triangulation(triGroupList, lines[i], currentListNr, out triGroupList);
            }
            else
            {
              // Faces outside any group go to the last slot, which gets an empty name.
              currentListNr = triGroupList.Count - 1;
              Materialname[currentListNr] = "";

              Triangulation(triGroupList, lines[i], currentListNr, out triGroupList);
            }

          }
          #endregion
          #region wink flßche
          else if (lines[i].Substring(0, 1) == "v")
          {
            //v 69.5031 230.122 -55.0326 0 1 0
          }
          #endregion
          #region Materialblock
          else if (lines[i].Substring(0, 1) == "#")
          {
            //# Blender MTL Export
          }
          else
          {
            hasPointsInGroup = false;

          }
          #endregion

        }
      }

      // Points are built before the triangles, because face indices refer to pointList.
      calcOffset(SwitchYZ);

      var pList = pointList.ToArray();

      // One colour per slot, indexed like Materialname.
      var PartList = setPartColor(DataPath, mtlFileName, count, Materialname, out newMat);

      for (int i = 0; i < triGroupList.Count; i++)
      {
        // Empty slots produce no part.
        if (triGroupList[i].Count > 0)
        {
          var part = new mySymbolPart();
          data3D.ListOfParts.Add(part);
          part.TriangleColor = PartList[i];
          // The name is null for slots that never got a group line.
          part.PartName = Materialname[i] ?? "";
          var group = part.Triangles.GetStandardSolidgroup();
          foreach (var item in triGroupList[i])
          {
            // OBJ indices start at 1, so face index 1 takes pList[0]. The result of AddTriangle is
            // not checked.
            bool newTri = part.Triangles.AddTriangle(group, pList[item.p1 - 1], pList[item.p2 - 1], pList[item.p3 - 1]);

          }
        }
      }

    }

    /// <summary>
    /// Gives each slot the Kd colour of the newmtl block whose name matches the slot's group name.
    /// The last matched material is returned through newMat, and slots without a match end up red.
    /// </summary>
    private Color[] setPartColor(string DataPath, string mtlFileName, int count, string[] Materialname, out GARVOTORMaterial newMat)
    {
      Color[] myColor = new Color[count];
      Color myColor1 = Color.Red;
      newMat = null;

      // With no mtllib line, a file "house.obj" is paired with "house_Material.mtl".
      if (mtlFileName == "")
      {
        mtlFileName = FileName + "_Material.mtl";
      }
      // The material file is looked for in the OBJ file's folder, joined with a backslash.
      string materialPath = Directory.GetParent(DataPath) + "\\" + mtlFileName;

      if (File.Exists(materialPath))
      {

        bool foundMaterial = false;

        var lines = File.ReadAllLines(materialPath);

        // The whole material file is scanned for each named slot. Each newmtl line clears the
        // match, so only Kd lines inside the matching block count.
        for (int i = 0; i < Materialname.Length; i++)
        {
          if (Materialname[i] != null)
          {
            foreach (var item in lines)
            {
              if (item.StartsWith("newmtl"))
              {
                foundMaterial = false;
                var mytext = item.Split(new char[] { ' ' });

                if (Materialname[i] == mytext[1])
                {
                  foundMaterial = true;
                }

              }

              else if (item.TrimStart(new char[] { '\t' }).StartsWith("Kd"))
              {
                if (foundMaterial)
                {
                  var colorLine = item.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                  string[] cTXT = new string[3];


                  // "Kd 0.8 0.6 0.4" splits into four tokens, and the last three are the colour.
                  if (colorLine.Length > 3)
                  {
                    for (int _col = 0; _col < 3; _col++)
                    {
                      cTXT[_col] = colorLine[colorLine.Length - (3 - _col)];
                    }
                  }
                  else
                  {
                    // Otherwise the values are expected after a tab, as in "Kd", a tab, then "0.8
                    // 0.6 0.4".
                    var changeST = item.Split(new char[] { '\t' });

                    cTXT = changeST[1].Split(new char[] { ' ' });
                  }

                  int[] newColor = new int[cTXT.Length];

                  for (int k = 0; k < cTXT.Length; k++)
                  {
                    // Components from 0 to 1 are scaled to 0–255 and truncated, so 0.8 gives 204.
                    newColor[k] = Convert.ToInt32(Convert.ToDouble(cTXT[k], CultureInfo.InvariantCulture) * 255);
                  }

                  myColor[i] = Color.FromArgb(newColor[0], newColor[1], newColor[2]);

                  // Overwritten on each match, so it ends as the material of the last colour
                  // found.
                  newMat = StyleManagement._Instance.getOrCreateMaterial(myColor[i]);
                }

              }

            }
          }

        }
      }
      else
      {
        // A missing material file only shows a message; all slots then fall back to red.
        DialogResult result11 = garvotorMessageBox.ShowMessage($@"Die MaterialDatei: " + Environment.NewLine + Environment.NewLine
          + materialPath + Environment.NewLine + Environment.NewLine +
          @"ist im Daten-Ordner nicht gefunden worden.");



      }

      for (int i = 0; i < myColor.Length; i++)
      {
        // Unset entries are default Color values, whose Name is "0", and they become red. A colour
        // read from Kd, even black, has a hex name such as ff000000 and is kept.
        if (myColor[i].Name == "0")
        {
          myColor[i] = myColor1;
        }
      }

      return myColor;
    }

    /// <summary>
    /// Parses one face line into triangles added to the given slot. outList is the same list that
    /// was passed in.
    /// </summary>
    private void Triangulation (List<List<triangle>> tList, string line, int currentListNr, out List<List<triangle>> outList)
    {

      char[] delimiterChars = { ' ' };

      string[] lineElement = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);


      string[] p = new string[lineElement.Length];

      // Only the vertex index before the first slash is kept, so "3/1/2" gives 3. p[0] stays unset
      // here.
      if (line.Contains('/'))
      {
        p = new string[lineElement.Length];
        for (int i = 1; i < lineElement.Length; i++)
        {
          var t = lineElement[i].Split(new char[] { '/' });
          p[i] = t[0];
        }
      }
      else
      {
        p = lineElement;
      }

      int P1, P2, P3;

      // A failed parse yields 0.
      bool parse = int.TryParse(p[1], out P1);
      bool parse1 = int.TryParse(p[2], out P2);
      bool parse2 = int.TryParse(p[3], out P3);

      var tri = new triangle();

      tri.p1 = P1;
      tri.p2 = P2;
      tri.p3 = P3;

      tList[currentListNr].Add(tri);

      // Each extra vertex forms a triangle with P1 and the previous vertex. For "f 1 2 3 4 5"
      // this gives (1,2,3), (1,3,4) and (1,4,5).
      if (p.Length > 4)
      {
        // j counts the vertices after the third one.
        int j = p.Length - 4;
        int i = 2;

        for (int x = 0; x < j; x++)
        {

          // Both branches do the same step: P3 moves into P2, and the next vertex is read into P3.
          if (i == 2)
          {
            P2 = P3;
            bool parse3 = int.TryParse(p[x + 4], out P3);
            i = 3;
          }
          else if (i == 3)
          {
            P2 = P3;
            bool parse3 = int.TryParse(p[x + 4], out P3);
            i = 2;
          }

          var tri1 = new triangle();

          tri1.p1 = P1;
          tri1.p2 = P2;
          tri1.p3 = P3;

          tList[currentListNr].Add(tri1);
        }
      }

      outList = tList;
    }

    /// <summary>
    /// Regroups the lines so that each group line is followed by all of its faces, then come all
    /// vertex lines in order, then the faces outside any group. The mtllib line is read into
    /// mtlFileName. Comments, usemtl, s, vt, vn and other lines are dropped.
    /// </summary>
    private List<string> cleanOBJData(List<string> line, int MTLCount, out int newMTLCount)
    {
      var output = new List<string>();

      var listOfMTL = new List<List<string>>();
      var listOfGourps = new List<string>();

      for (int i = 0; i < MTLCount; i++)
      {
        var tlist = new List<string>();
        listOfMTL.Add(tlist);

      }

      int counter = 0;
      bool hasPointsInGroup = false;
      bool hasNoMat = false;
      for (int i = 0; i < line.Count; i++)
      {
        if (line[i].Length >= 1)
        {
          #region Punkte
          // Vertex lines are collected in order and end the current group, so later faces count as
          // ungrouped until the next group line.
          if (line[i].StartsWith("v "))
          {
            hasPointsInGroup = false;
            listOfGourps.Add(line[i]);
          }
          #endregion
          #region Materialname
          else if (line[i].StartsWith("g"))
          {
            hasPointsInGroup = true;
            // A group line reuses the slot whose first line is identical to it, so repeated groups
            // merge. Otherwise it takes the first empty slot and becomes that slot's first line.
            for (int k = 0; k < listOfMTL.Count; k++)
            {
              if (listOfMTL[k].Count == 0)
              {
                counter = k;
                hasNoMat = true;
                break;
              }
              else if (listOfMTL[k][0] == line[i])
              {
                counter = k;
                hasNoMat = false;
                break;
              }
            }

            if (hasNoMat)
            {
              listOfMTL[counter].Add(line[i]);
            }

          }
          #endregion
          #region mtlName
          else if (line[i].StartsWith("mtllib"))
          {
            var Text = line[i].Split(new char[] { ' ' });
            if (Text.Length > 1)
            {
              // Only the token after the first space is used.
              mtlFileName = Text[1];

              // A leading dot and then a leading backslash are removed, so ".\mat.mtl" becomes
              // "mat.mtl".
              if (mtlFileName.StartsWith(@"."))
              {
                mtlFileName = mtlFileName.Substring(1);
              }
              if (mtlFileName.StartsWith(@"\"))
              {
                mtlFileName = mtlFileName.Substring(1);
              }

            }
          }
          #endregion
          #region Triangle
          else if (line[i].Substring(0, 1) == "f")
          {
            //f   1 2 3      
            //f 3/1/2 8/2/2 7/3/2 

            if (hasPointsInGroup)
            {
              listOfMTL[counter].Add(line[i]);
            }
            else
            {
              counter = listOfMTL.Count - 1;

              listOfMTL[counter].Add(line[i]);
            }
          }
          #endregion
          #region fix
          else if (line[i].Substring(0, 1) == "v")
          {
            //v 69.5031 230.122 -55.0326 0 1 0
          }
          #endregion
          #region Materialblock
          else if (line[i].Substring(0, 1) == "#")
          {
          }
          else if (line[i].StartsWith("usemtl") || line[i].StartsWith("s "))
          {
          }
          else
          {
            // Any other line ends the current group.
            hasPointsInGroup = false;

          }
          #endregion


        }
      }

      newMTLCount = 0;

      // All slots but the last are written in order, up to the first empty one. The last slot
      // holds the ungrouped faces and is written after the vertices.
      foreach (var d in listOfMTL.Take(listOfMTL.Count - 1))
      {
        if (d.Count == 0)
        {
          break;
        }

        newMTLCount++;

        foreach (var item in d)
        {
          output.Add(item);
        }

      }

      foreach (var pList in listOfGourps)
      {
        output.Add(pList);
      }

      foreach (var fList in listOfMTL[listOfMTL.Count - 1])
      {
        output.Add(fList);
      }

      // Adds one slot for the ungrouped faces, which the loop above leaves out.
      newMTLCount = newMTLCount + 1;

      return output;
    }

    /// <summary>
    /// First lowers lowestY to the smallest Y already in pointList, then rebuilds pointList from
    /// the offsets and lowestY, one point per existing entry.
    /// </summary>
    public void calcPosition(double offX, double offY, double offZ, bool SwitchYZ)
    {
      foreach (var item in pointList)
      {
        if (item.Y < lowestY)
        {
          lowestY = item.Y;

        }
      }

      var newpointList = new List<GeoPoint3D>();

      foreach (var item in pointList)
      {
        var pList = new GeoPoint3D();
        pList.X = offX;
        if (SwitchYZ)
        {
          pList.Z = offZ - lowestY;
          pList.Y = offY;
        }
        else
        {
          pList.Y = offY;
          pList.Z = offZ - lowestY;
        }

        newpointList.Add(pList);

      }


      pointList = newpointList;

    }

    /// <summary>
    /// With SwitchYZ, raw Y becomes Z minus lowestY and raw Z becomes Y, so raw Y values 2 and 5
    /// give Z values 0 and 3. Without it, Z is shifted by the lowest raw Z and Y is kept. X is
    /// never changed.
    /// </summary>
    private void calcOffset(bool SwitchYZ)
    {
      // An empty list gives 0 instead of an exception from Min.
      double lowestZ = tempPointList.Select(p => p.Z).DefaultIfEmpty(0).Min();
      foreach (var item in tempPointList)
      {
        var pList = new GeoPoint3D();
        pList.X = item.X;
        if (SwitchYZ)
        {
          pList.Z = item.Y - lowestY;
          pList.Y = item.Z;
        }
        else
        {
          pList.Y = item.Y;
          pList.Z = item.Z - lowestZ;
        }

        pointList.Add(pList);
      }


    }
  }
  #endregion

  #region TriangleList
  /// <summary>
  /// Three 1-based vertex indices of one triangle, as written in the face line.
  /// </summary>
  class triangle
  {
    public int p1, p2, p3;
  }
  #endregion

}
