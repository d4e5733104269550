/*
 * Holds one export entry's points and polylines and writes them as fixed-width text lines. Points
 * are keyed by the caller's object, so a polyline refers to points through those same objects and
 * looks up their names only at write time. CheckPointData must run before writing so that unnamed
 * points get a name from the shared static counter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using fennoNor;

namespace prisavio
  {
  public class vb20003ExportEntry
    {
    private class d45Point
      {
      public string name = "";
      public double x;
      public double y;
      public double z;
      public object p;

      public d45Point(string name, double x, double y, double z, object P)
        {
        this.name = name;
        this.x = x;
        this.y = y;
        this.z = z;
        this.p = P;
        }
      }

    /// <summary>
    /// Keyed by the caller's point object. A repeated key keeps the first name and coordinates.
    /// </summary>
    private Dictionary<object, d45Point> pointList = new Dictionary<object, d45Point>();

    private class d48Line
      {
      public List<object> pointlist = new List<object>();
      public string KZ = LocalisationStrings.Instance.Get("da48export.vb20003ExportEntry.KZ");

      public d48Line()
        {
        }

      public void addObject(object p)
        {
        pointlist.Add(p);
        }
      }

    private List<d48Line> linesList = new List<d48Line>();

    public string KENNZIFFER = string.Empty;

    public static int CurrentPointCounter = 1;

    public void addPoint(string name, double x, double y, double z, object P)
      {
      if (!pointList.ContainsKey(P))
        {
        d45Point newPoint = new d45Point(name, x, y, z, P);
        pointList.Add(P, newPoint);
        }
      }

    private string getPointName(object P)
      {
      // Throws KeyNotFoundException when a polyline holds an object that was never passed to
      // addPoint.
      return pointList[P].name;
      }

    public void addLine(List<Object> polylinie)
      {
      d48Line line = new d48Line();
      // KENNZIFFER needs at least two characters here, or Substring throws. Only those first two
      // characters reach the line records.
      line.KZ = KENNZIFFER.Substring(0, 2);
      foreach (Object O in polylinie)
        {
        line.addObject(O);
        }
      linesList.Add(line);
      }

    public void writeD45(StreamWriter stw)
      {
      foreach (d45Point P in pointList.Values)
        {
        string zerstr;
        zerstr = "";
        // Layout: the localized prefix, the name right-aligned in 7 characters, one space, then x,
        // y and z, each right-aligned in 10. PadLeft never truncates, so a longer name shifts the
        // later columns.
        string outStr = LocalisationStrings.Instance.Get("da48export.vb20003ExportEntry.D45") + (P.name).PadLeft(7) + zerstr.PadLeft(1) + getOutputString(P.x, 10, 3) + getOutputString(P.y, 10, 3) + getOutputString(P.z, 10, 3);
        stw.WriteLine(outStr.PadRight(80));
        }
      }

    private string getOutputString(double val, int totalWidth, int precision)
      {
      try
        {
        string format = LocalisationStrings.Instance.Get("da48export.vb20003ExportEntry.format");
        string prec = "";
        // For precision 3 the format is the localized start, then "000", then the localized end.
        // The localized replace text is removed before padding. Any exception turns the value into
        // an empty string.
        return string.Format(format+prec.PadRight(precision, '0')+ LocalisationStrings.Instance.Get("da48export.vb20003ExportEntry.endFormat"), val).Replace(LocalisationStrings.Instance.Get("da48export.vb20003ExportEntry.replace"), "").PadLeft(totalWidth);
        }

      catch
        {
        return "";
        }
      }

    public void writeLinesD48(StreamWriter stw)
      {
      foreach (d48Line line in linesList)
        {
        d48Line l = line;
        // Polylines with fewer than two points write nothing.
        if (l.pointlist.Count == 2)
          {
          writeLine(stw, l);
          }
        else if (l.pointlist.Count > 2)
          {
          writePolyLine(stw, l);
          }
        }
      }

    private void writeLine(StreamWriter stw, d48Line l)
      {
      string zerstr = "";
      string outStr = LocalisationStrings.Instance.Get("da48export.vb20003ExportEntry.D48") + zerstr.PadLeft(5) + l.KZ.PadLeft(2) + zerstr.PadLeft(4) + (getPointName(l.pointlist[0])).PadLeft(7) + zerstr.PadLeft(3) + (getPointName(l.pointlist[1])).PadLeft(7);
      stw.WriteLine(outStr.PadRight(80));
      }

    private void writePolyLine(StreamWriter stw, d48Line l)
      {
      List<string> ol = new List<string>();
      int cdx = 0;
      for (int cdx1 = 0; cdx1 < l.pointlist.Count; cdx1++)
        {
        ol.Add(getPointName(l.pointlist[cdx1]));
        cdx++;
        // Example with 10 points p0 to p9: the seventh name writes a line p0..p6, and the list
        // restarts with p6. After the loop, p6..p9 is written, so consecutive lines share an end
        // point. With exactly 7 points the leftover list holds only p6 and is skipped.
        if (cdx > 6)
          {
          writeDa48Line(stw, ol, l.KZ);
          ol.Clear();
          ol.Add(getPointName(l.pointlist[cdx1]));
          cdx = 1;
          }
        }
      if (ol.Count > 1) writeDa48Line(stw, ol, l.KZ);
      }

    private void writeDa48Line(StreamWriter stw, List<string> points, string KZ)
      {
      string zerstr = "";
      string outStr = LocalisationStrings.Instance.Get("da48export.vb20003ExportEntry.D48") + zerstr.PadLeft(5) + KZ.PadLeft(2) + zerstr.PadLeft(4);
      int c = 0;
      foreach (string p in points)
        {
        outStr += p.PadLeft(7);
        // Only the first six names get a 3-space gap, so a full seven-name line has no gap after
        // its last name.
        if (c < 6) outStr += zerstr.PadLeft(3);
        c++;
        }
      outStr = outStr.PadRight(80);
      stw.WriteLine(outStr);
      }

    public void CheckPointData()
      {
      foreach (d45Point p in pointList.Values)
        {
        // Example: names "", "A", "" with the counter at 1 become the localized prefix plus 1,
        // then A, then the prefix plus 2. The counter is left at 3.
        if (p.name.Length < 1)
          {
          p.name = LocalisationStrings.Instance.Get("da48export.vb20003ExportEntry.P") + CurrentPointCounter.ToString();
          CurrentPointCounter++;
          }
        }
      }
    }
  }
