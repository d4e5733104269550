/*
 * Collects export entries in a process-wide singleton and writes them to one text stream. Points
 * and lines go to the entry most recently started with StartObject. SetFile must give a writer
 * before WriteData runs. WriteData names every unnamed point across all entries, then writes each
 * entry's point lines followed by its line records.
 */
using System.Collections.Generic;
using System.IO;
using System;

namespace prisavio
  {
  public class vb20003Export
    {
    private static vb20003Export instance = null;
    public List<vb20003ExportEntry> EntryList = new List<vb20003ExportEntry>();

    /// <summary>
    /// The entry most recently started. addPoint and addLine throw a NullReferenceException if
    /// StartObject has not been called yet.
    /// </summary>
    private vb20003ExportEntry CurrentEntry=null;
    private StreamWriter CurrentWriter=null; 


    public vb20003Export()
      {
      }

    #region Singleton Zugriff

    public static vb20003Export _Instance
      {
      get
        {
        if (instance == null)
          {
          instance = new vb20003Export();
          }
        return instance;
        }
      }

    #endregion

    #region Export Write Funktionen

    public void StartObject(string kz)
      {
      CurrentEntry = new vb20003ExportEntry();
      CurrentEntry.KENNZIFFER=kz;
      EntryList.Add(CurrentEntry);
      }

    public void addPoint(string name, double x, double y, double z, Object P)
      {
      CurrentEntry.addPoint(name, x, y, z,P);
      }

    public void addLine(List<Object> polylinie)
      {
      CurrentEntry.addLine(polylinie);
      }

    public void SetFile(StreamWriter writer)
      {
      CurrentWriter = writer;
      }

    public void SetFile(string path)
      {
      this.SetFile(new StreamWriter(path));
      }

    public void WriteData(bool writeTriangleEdges, bool writeCutEdges)
      {
      CheckPointData();

      foreach (vb20003ExportEntry entr in this.EntryList)
        {
        entr.writeD45(CurrentWriter);
        entr.writeLinesD48(CurrentWriter);
        }
      // Closing the writer here means a second WriteData needs a new SetFile first.
      CurrentWriter.Close();
      }

    private void CheckPointData()
      {
      // The counter is static on the entry class, so this reset restarts generated names at 1 on
      // each WriteData, and the numbering runs on across entries.
      vb20003ExportEntry.CurrentPointCounter = 1;
      foreach (vb20003ExportEntry entr in EntryList)
        {
        entr.CheckPointData();
        }
      }

    #endregion
    }
  }
