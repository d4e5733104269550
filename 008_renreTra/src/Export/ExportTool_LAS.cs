using System;
using System.Linq;
using System.Windows.Forms;

using GeometrieManager;

using garvotor_lasTools;

using renreTra.DataStructures;

namespace renreTra.Export
{
  /// <summary>
  /// Class to export the point clouds to .las format.
  /// </summary>
  public class ExportTool_LAS
  {
    /// <summary>
    /// Functions starts a save file dialog for the has to be of type .las. After this it exports the point clouds of the current project to the
    /// file.
    /// </summary>
    /// <param name="parentForm">Parent windows form of the process.</param>
    public static void ExportWithFileDialog(Form parentForm)
    {
      // Shows a save dialog and reports success or failure in a message box.
      using (var sfd = new SaveFileDialog())
      {
        sfd.Title = global::StringTable.Get(11869);
        sfd.Filter = global::StringTable.Get(11902);
        // The target file may be new; an existing file is handled by the dialog's own overwrite
        // check.
        sfd.CheckFileExists = false;

        if (sfd.ShowDialog(parentForm) == DialogResult.OK)
        {
          if (ExportWithFilePath(sfd.FileName))
          {
            var res = garvotorMessageBox.ShowMessage( global::StringTable.Get(12021),
                global::StringTable.Get(12082), null);
          }
          else
          {
            garvotorMessageBox.ShowMessage( global::StringTable.Get(12103),
                global::StringTable.Get(12265), null);
          }
        }
      }
    }

    /// <summary>
    /// Functions exports the projects point clouds to a las file.
    /// </summary>
    /// <param name="filePath">Path to the export file.</param>
    /// <returns>True, if the process was successful.</returns>
    public static bool ExportWithFilePath(String filePath)
    {
      // The header extents are the union of all active clouds only.
      GeoExtents3D projectExtents = new GeoExtents3D();

      foreach (ISinglePointCloud pc in PointCloudApplication.Instance.Project.PointClouds)
      {
        if (pc.RuntimeIsActive)
          pc.InternalCloudHeader.PointCloudExtents.SetGeoExtents3D(projectExtents);
      }

      double gox;
      double goy;
      double goz;

      // A missing global offset is not checked here; gox, goy and goz are added to extents and
      // points as they are returned.
      bool offsetFlag = PointCloudApplication.Instance.Project.TryGetGlobalPointcloudOffset(out gox, out goy, out goz);

      // Offset and scale are taken from the first cloud even if it is inactive. The export fails
      // when the project has no clouds.
      var firstcloud = PointCloudApplication.Instance.Project.PointClouds.FirstOrDefault();
      if (firstcloud == null)
        return false;

      LasToolExport lte = new LasToolExport();
      using (lte)
      {
        // Extents are shifted by the global offset so they match the shifted point coordinates.
        bool success = lte.OpenFile(filePath,
            projectExtents.MinX + gox, projectExtents.MinY + goy, projectExtents.MinZ + goz,
            projectExtents.MaxX + gox, projectExtents.MaxY + goy, projectExtents.MaxZ + goz,
            firstcloud.InternalCloudHeader.LasOffsetX,
            firstcloud.InternalCloudHeader.LasOffsetY,
            firstcloud.InternalCloudHeader.LasOffsetZ,
            firstcloud.InternalCloudHeader.LasScaleX,
            firstcloud.InternalCloudHeader.LasScaleY,
            firstcloud.InternalCloudHeader.LasScaleZ);
        if (success)
        {

          foreach (ISinglePointCloud pc in PointCloudApplication.Instance.Project.PointClouds)
          {
            if (pc.RuntimeIsActive)
            {
              // Only active, non-empty display boxes of active clouds are written.
              foreach (ICloudBox box in pc.InternalCloudHeader.GetDisplayCloudBoxList())
              {
                if (box.IsActive)
                {
                  if (box.BoxPointCount > 0)
                  {
                    renreTra.MemoryFile.IteratorCloudPointBase cpit = box.CreateCloudPointIterator();

                    while (!cpit.IsEndOfIteration())
                    {
                      // 8-bit colour is widened to 16-bit, e.g. 0 gives 255 and 255 gives 65535;
                      // a failed write ends the export with false.
                      bool sreturn = lte.WritePoint(cpit.X + gox, cpit.Y + goy, cpit.Z + goz,

                          (UInt16)((cpit.OriginalColorR + 1) * 256 - 1),
                          (UInt16)((cpit.OriginalColorG + 1) * 256 - 1),
                          (UInt16)((cpit.OriginalColorB + 1) * 256 - 1),

                          cpit.Intensity);

                      if (!sreturn)
                        return false;

                      cpit.StepNext(1);
                    }
                  }
                }
              }
            }
          }

          // The file is closed explicitly on success; on a failed open, false is returned after
          // the using block disposes the exporter.
          lte.CloseFile();
          return true;
        }
      }
      return false;
    }
  }
}
