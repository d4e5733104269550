/*
 * Holds one point cloud whose points live in a memory-mapped file, split into a grid of boxes kept
 * by a FileHeader. OpenByFileName either converts a .PCD_CLOUD file or opens an existing one, then
 * maps it, preloads the box data and links neighbouring boxes. ReCreatePointCloud shows the build
 * order: InitPointCloudByExtents or its offset-free variant creates the boxes, the PushPoint
 * methods fill them, and CalculateBoxValues assigns file offsets before the file is written. The
 * recolouring, filter-reset and transform passes walk the boxes with point iterators, write each
 * point back and end with Flush. Offsets, box grid, point count and file mapping are all shared
 * through m_internalCloudHeader.
 */
using DevExpress.XtraBars.Ribbon;
using solvino;
using renreTra.MemoryFile;
using renreTra.UserInterface;
using caldero;
using fennoNor.garvotor_IPC;
using galnono;
using Octree;
using System;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace renreTra.DataStructures
{
	public class SinglePointCloud : ISinglePointCloud, SerializationInterface
	{
		/// <summary>Extension of the memory-mapped point file a cloud runs on.</summary>
		public const string _runtimepointfileextension = ".islc";

		/// <summary>Extension of the serialised cloud header beside it.</summary>
		public const string _serializationpointfileextension = ".COMPLETE_HEADER";

		/// <summary>
		/// Exposes the one FileHeader that every method here works on; there is no setter, and no
		/// shown method replaces the object.
		/// </summary>
		public ICloudHeader InternalCloudHeader
		{
			get
			{
				return m_internalCloudHeader;
			}
		}

		public string RuntimeCompletePointcloudFilepath
		{
			get
			{
				return m_runtimeCompletePointcloudFilepath;
			}
			set
			{
				m_runtimeCompletePointcloudFilepath = value;
			}
		}

		/// <summary>
		/// OpenByFileName sets this to the .boundbox header path after a conversion;
		/// SetRuntimeCompletHeaderFilepath writes the same field.
		/// </summary>
		public string RuntimeCompletHeaderFilepath
		{
			get
			{
				return m_runtimeCompletHeaderFilepath;
			}
			set
			{
				m_runtimeCompletHeaderFilepath = value;
			}
		}

		public string RuntimeName
		{
			get
			{
				return m_runtimeName;
			}
			set
			{
				m_runtimeName = value;
			}
		}

		public bool RuntimeIsActive
		{
			get
			{
				return m_runtimeIsActive;
			}
			set
			{
				m_runtimeIsActive = value;
			}
		}

		public bool HighlightIsActive
		{
			get
			{
				return m_highlightIsActive;
			}
			set
			{
				m_highlightIsActive = value;
			}
		}

		public int PointCloudID
		{
			get
			{
				return m_pointCloudID;
			}
			set
			{
				m_pointCloudID = value;
			}
		}

		public SinglePointCloud()
		{
		}

		/// <summary>
		/// Returns RuntimeName, which OpenByFileName sets to the file name without extension, e.g.
		/// "scan01" for "scan01.islc".
		/// </summary>
		public override string ToString()
		{
			return m_runtimeName;
		}

		public void SetRuntimeCompletHeaderFilepath(string path)
		{
			m_runtimeCompletHeaderFilepath = path;
		}

		/// <summary>
		/// The link must not be null because its PointCloudID is copied at once; ReCreatePointCloud
		/// later reads the link's FileName.
		/// </summary>
		public void SetFileLink(SinglePointCloudLinkFile link)
		{
			m_fileLink = link;
			PointCloudID = m_fileLink.PointCloudID;
		}

		public SinglePointCloudLinkFile GetFileLink()
		{
			return m_fileLink;
		}

		/// <summary>
		/// Iterates over the whole cloud through the memory file, whereas
		/// ICloudBox.CreateCloudPointIterator covers a single box.
		/// </summary>
		public IteratorCloudPointBase CreateCloudPointIterator()
		{
			return new IteratorCloudPointMemoryFile(this);
		}

		public bool GetHasConversion()
		{
			return m_hasConversion;
		}

		/// <summary>
		/// m_hasConversion and RuntimeName are reset first, so a reopened cloud reports a
		/// conversion only if this call performed one.
		/// </summary>
		public void OpenByFileName(string filename, bool openHeader)
		{
			bool readyToMap = true;
			m_hasConversion = false;
			m_runtimeName = Path.GetFileNameWithoutExtension(filename);
			// The extension check is case-insensitive and uses Contains, so any extension
			// containing .PCD_CLOUD takes the conversion path.
			if (Path.GetExtension(filename).ToUpper().Contains(".PCD_CLOUD"))
			{
				new SerializationTool().ReadFromFile(this, PointCloudApplication.Instance.GetFullProjectFileName(filename), true, false);
				string convertedFileName = Path.Combine(Path.GetDirectoryName(PointCloudApplication.Instance.GetFullProjectFileName(filename)), Path.GetFileNameWithoutExtension(filename) + ".islc");
				// The deserialized points are written into a new .islc file beside the source;
				// only when this succeeds is the in-memory point list dropped, the source deleted
				// and filename switched, so the mapping below opens the new file.
				if (new MemoryFileHelperWrite().CreatePointcloudFile(convertedFileName, this))
				{
					m_internalCloudHeader.ClearCloudPointList();
					File.Delete(filename);
					filename = convertedFileName;
					string path = Path.Combine(Path.GetDirectoryName(convertedFileName), Path.GetFileNameWithoutExtension(convertedFileName) + ".boundbox");
					// The header, now without its point list, is saved as a .boundbox file, and
					// that path becomes the runtime header path.
					new SerializationTool().WriteToFile(m_internalCloudHeader, path);
					m_runtimeCompletHeaderFilepath = path;
					m_hasConversion = true;
					
				}
				else
				{
					// On a failed import nothing is mapped or preloaded, but SetNeighborBoxes
					// still runs over whatever boxes the header holds.
					readyToMap = false;
					garvotorMessageBox.ShowMessage("Punktwolke konnte nicht importiert werden");
				}
			}
			else
			{
				// For files that need no conversion, the header opens the file itself; openHeader
				// is passed through unchanged.
				m_internalCloudHeader.OpenByFileName(PointCloudApplication.Instance.GetFullProjectFileName(filename), openHeader, this);
			}
			if (readyToMap)
			{
				m_runtimeCompletePointcloudFilepath = PointCloudApplication.Instance.GetFullProjectFileName(filename);
				// PreloadBoxData runs only if the memory file opened, since its iterators read
				// from that mapping.
				if (m_internalCloudHeader.FileMapping.OpenMemoryFile(m_runtimeCompletePointcloudFilepath))
				{
					PreloadBoxData();
				}
				else {
					garvotorMessageBox.ShowMessage("Datei konnte nicht geöffnet werden: " + filename);
				}
			}
			SetNeighborBoxes();
		}

		/// <summary>
		/// Setzt beim InternalCloudHeader, bei jeder Cloudbox alle Nachbarn
		/// </summary>
		private void SetNeighborBoxes() {
			var iteratorCloudbox = this.InternalCloudHeader.CreateCloudBoxIterator();
			while (!iteratorCloudbox.IsEndOfIteration())
			{
				iteratorCloudbox.SetNeighborBoxConnections();
				iteratorCloudbox.StepNext(1);
			}
		}

		/// <summary>
		/// Runs in parallel over the boxes; each non-empty box gets its own iterator that steps
		/// through every point by calling StepNextAndReadOneByte with the fixed value. Empty boxes
		/// are skipped.
		/// </summary>
		private void PreloadBoxData()
		{
			int val = 185;
			Parallel.ForEach<ICloudBox>(InternalCloudHeader.GetInternalBoxList(), delegate (ICloudBox x, ParallelLoopState pls)
			{
				if (x.BoxPointCount > 0L)
				{
					IteratorCloudPointBase iteratorCloudPointBase = x.CreateCloudPointIterator();
					while (!iteratorCloudPointBase.IsEndOfIteration())
					{
						iteratorCloudPointBase.StepNextAndReadOneByte(val);
					}
				}
			});
		}

		/// <summary>
		/// Rebuilds the box layout from the points already in the mapped file and then rewrites
		/// that same file. The first pass only measures the extents; the second pass pushes every
		/// point into the new boxes.
		/// </summary>
		public void ReCreatePointCloud()
		{
			m_internalCloudHeader.ClearCloudPointList();
			IteratorCloudPointBase iteratorCloudPointBase = CreateCloudPointIterator();
			Extents3D extents3D = new Extents3D();
			while (!iteratorCloudPointBase.IsEndOfIteration())
			{
				extents3D.ExtendByCoord(iteratorCloudPointBase.X, iteratorCloudPointBase.Y, (double)iteratorCloudPointBase.Z);
				iteratorCloudPointBase.StepNext(1);
			}
			// The iterator coordinates are already internal, so the offset-free init is used and
			// the base offsets stay as they are.
			InitPointCloudByExtentsWithoutOffsets(extents3D, GetPointCount());
			// Start rewinds after the extents pass, and ReadData loads the first point before the
			// loop reads X, Y and Z.
			iteratorCloudPointBase.Start();
			iteratorCloudPointBase.ReadData();
			while (!iteratorCloudPointBase.IsEndOfIteration())
			{
				PushPointInternalCoordWithoutOffsets(iteratorCloudPointBase.X, iteratorCloudPointBase.Y, iteratorCloudPointBase.Z, iteratorCloudPointBase.OriginalColorR, iteratorCloudPointBase.OriginalColorG, iteratorCloudPointBase.OriginalColorB, iteratorCloudPointBase.Intensity);
				iteratorCloudPointBase.StepNext(1);
			}
			// Offsets have to be assigned before writing, because CreatePointcloudFile lays the
			// boxes out by them.
			CalculateBoxValues();
			string pointCloudFilehandle = PointCloudApplication.Instance.GetFullProjectFileName(m_fileLink.FileName);
			string path = Path.Combine(Path.GetDirectoryName(pointCloudFilehandle), Path.GetFileNameWithoutExtension(pointCloudFilehandle) + ".boundbox");
			// The mapping is closed before CreatePointcloudFile writes to the same path.
			m_internalCloudHeader.FileMapping.CloseMemoryFile();
			bool fileWritten = new MemoryFileHelperWrite().CreatePointcloudFile(pointCloudFilehandle, this);
			m_internalCloudHeader.ClearCloudPointList();
			// The .boundbox header is written only if the point file was written, and only after
			// the point list has been cleared.
			bool headerWritten = fileWritten && new SerializationTool().WriteToFile(m_internalCloudHeader, path);
			if (!fileWritten)
			{
				garvotorMessageBox.ShowMessage("Punktwolke konnte nicht geschrieben werden: " + pointCloudFilehandle);
			}
			// The file is reopened even after a failed write, so the cloud is mapped again
			// whichever branch ran.
			if (!m_internalCloudHeader.FileMapping.OpenMemoryFile(PointCloudApplication.Instance.GetFullProjectFileName(pointCloudFilehandle)))
			{
				garvotorMessageBox.ShowMessage("Datei konnte nicht geöffnet werden: " + pointCloudFilehandle);
			}
		}

		public void CreateSearchTree()
		{
		}

		/// <summary>
		/// Initialisiert die Pointclouddaten anhand eine Extents
		/// Wenn 'setGlobalOffset' auf true gesetzt wird, dann wird der Extentenswert als globaler Offset gesetzt.
		/// Alle weiteren Punktwolken im Projekt müssen dann diesen Offset verwenden.
		/// </summary>
		public void InitPointCloudByExtents(IExtents ext,bool setGlobalOffset)
		{
			// With setGlobalOffset, the first cloud in a project fixes the offset from its minima,
			// and later clouds reuse that project offset; if TryGetGlobalPointcloudOffset fails,
			// the header keeps its previous offsets. Without the flag, the cloud's own minima are
			// its offset.
			if (setGlobalOffset)
			{
				if (PointCloudApplication.Instance.Project._hasGlobalPointcloudOffset)
				{
					double baseOffsetX = 0;
					double baseOffsetY = 0;
					double baseOffsetZ = 0;
					if (PointCloudApplication.Instance.Project.TryGetGlobalPointcloudOffset(out baseOffsetX, out baseOffsetY, out baseOffsetZ))
					{
						m_internalCloudHeader.BaseOffsetX = baseOffsetX;
						m_internalCloudHeader.BaseOffsetY = baseOffsetY;
						m_internalCloudHeader.BaseOffsetZ = baseOffsetZ;
					}
				}
				else
				{
					//GlobalOffset setzen
					m_internalCloudHeader.BaseOffsetX = ext.MinX;
					m_internalCloudHeader.BaseOffsetY = ext.MinY;
					m_internalCloudHeader.BaseOffsetZ = ext.MinZ;

					PointCloudApplication.Instance.Project.SetGlobalPointcloudOffset(m_internalCloudHeader.BaseOffsetX, m_internalCloudHeader.BaseOffsetY, m_internalCloudHeader.BaseOffsetZ);
				}
			}
			else {
				//Die Extentsvalues sind gleichzeitig der Offset
				m_internalCloudHeader.BaseOffsetX = ext.MinX;
				m_internalCloudHeader.BaseOffsetY = ext.MinY;
				m_internalCloudHeader.BaseOffsetZ = ext.MinZ;
			}
			// The point count is reset because the PushPoint methods count up from zero.
			m_internalCloudHeader.PointCountComplete = 0L;
			m_internalCloudHeader.PointCloudExtents.Clear();
			//Extents anhand der internen Koordinaten ermitteln
			m_internalCloudHeader.PointCloudExtents.ExtendByCoord(ext.MinX - m_internalCloudHeader.BaseOffsetX, ext.MinY - m_internalCloudHeader.BaseOffsetY, ext.MinZ - m_internalCloudHeader.BaseOffsetZ);
			m_internalCloudHeader.PointCloudExtents.ExtendByCoord(ext.MaxX - m_internalCloudHeader.BaseOffsetX, ext.MaxY - m_internalCloudHeader.BaseOffsetY, ext.MaxZ - m_internalCloudHeader.BaseOffsetZ);

			double valueX = ext.GetSizeX();
			double valueY = ext.GetSizeY();

			// The longer horizontal side gets 100 boxes and the other is scaled by the aspect
			// ratio, truncated; e.g. 200 by 50 gives 100 by 25 boxes. A very narrow cloud still
			// gets at least 1 box on each axis, and equal sizes give 100 by 100.
			if (valueX > valueY)
			{
				m_internalCloudHeader.BoxCountX = 100;
				m_internalCloudHeader.BoxCountY = Math.Max(1, (int)((double)m_internalCloudHeader.BoxCountX / (valueX / valueY)));
			}
			else
			{
				m_internalCloudHeader.BoxCountY = 100;
				m_internalCloudHeader.BoxCountX = Math.Max(1, (int)((double)m_internalCloudHeader.BoxCountY / (valueY / valueX)));
			}
			m_internalCloudHeader.BoxCountZ = 1;
			m_internalCloudHeader.GetInternalCloudBoxList().Clear();
			// Box count is BoxCountX times BoxCountY, e.g. 100 by 25 gives 2500 FileCloudBox
			// objects, appended with x outermost and y inner, with Z always a single layer.
			for (int x = 0; x < m_internalCloudHeader.BoxCountX; x++)
			{
				for (int y = 0; y < m_internalCloudHeader.BoxCountY; y++)
				{
					for (int z = 0; z < m_internalCloudHeader.BoxCountZ; z++)
					{
						ICloudBox iCloudBox = new FileCloudBox();
						m_internalCloudHeader.AddBox(iCloudBox);
					}
				}
			}
		}

		/// <summary>
		/// Initialisiert die Pointclouddaten anhand eine Extents
		/// </summary>
		public void InitPointCloudByExtentsWithoutOffsets(IExtents ext, long pointcounter)
		{
			// Same grid as InitPointCloudByExtents, but the extents are taken as they are and the
			// base offsets are not touched, for coordinates that are already internal.
			m_internalCloudHeader.PointCountComplete = 0L;
			m_internalCloudHeader.PointCloudExtents.Clear();
			//Extents anhand der internen Koordinaten ermitteln
			m_internalCloudHeader.PointCloudExtents.ExtendByCoord(ext.MinX, ext.MinY, ext.MinZ);
			m_internalCloudHeader.PointCloudExtents.ExtendByCoord(ext.MaxX, ext.MaxY, ext.MaxZ);

			double valueX = ext.GetSizeX();
			double valueY = ext.GetSizeY();

			if (valueX > valueY)
			{
				m_internalCloudHeader.BoxCountX = 100;
				m_internalCloudHeader.BoxCountY = Math.Max(1, (int)((double)m_internalCloudHeader.BoxCountX / (valueX / valueY)));
			}
			else
			{
				m_internalCloudHeader.BoxCountY = 100;
				m_internalCloudHeader.BoxCountX = Math.Max(1, (int)((double)m_internalCloudHeader.BoxCountY / (valueY / valueX)));
			}
			m_internalCloudHeader.BoxCountZ = 1;
			m_internalCloudHeader.GetInternalCloudBoxList().Clear();
			for (int x = 0; x < m_internalCloudHeader.BoxCountX; x++)
			{
				for (int y = 0; y < m_internalCloudHeader.BoxCountY; y++)
				{
					for (int z = 0; z < m_internalCloudHeader.BoxCountZ; z++)
					{
						ICloudBox iCloudBox = new FileCloudBox();
						m_internalCloudHeader.AddBox(iCloudBox);
					}
				}
			}
		}

		/// <summary>
		/// Requires the boxes from an Init call; the coordinates pass through the header's
		/// TransformX, TransformY and TransformZ and are then stored as float.
		/// </summary>
		public void PushPointOriginalCoord(double xc, double yc, double zc, byte colR, byte colG, byte colB, ushort intensity)
		{
			xc = m_internalCloudHeader.TransformX(xc);
			yc = m_internalCloudHeader.TransformY(yc);
			zc = m_internalCloudHeader.TransformZ(zc);
			CloudPoint cloudPoint = new CloudPoint();
			cloudPoint.X = (float)xc;
			cloudPoint.Y = (float)yc;
			cloudPoint.Z = (float)zc;
			// Current and original colours start equal, which is what ResetColorToOriginal later
			// restores.
			cloudPoint.ColorR = colR;
			cloudPoint.ColorG = colG;
			cloudPoint.ColorB = colB;
			cloudPoint.OriginalColorR = colR;
			cloudPoint.OriginalColorG = colG;
			cloudPoint.OriginalColorB = colB;
			cloudPoint.Intensity = intensity;
			this.InternalCloudHeader.CheckIntensityMinMax(intensity);
			ICloudBox box = m_internalCloudHeader.GetBox(xc, yc, zc);
			// A point outside every box is reported and dropped without being counted, so
			// PointCountComplete counts only stored points.
			if (box == null)
			{
				garvotorMessageBox.ShowMessage("Fehler in der Initialisierung der Box beim Einlesen der Einzelwerte.");
				return;
			}
			box.PushPoint(cloudPoint);
			m_internalCloudHeader.PointCountComplete++;
		}

		/// <summary>
		/// Same as PushPointOriginalCoord but with no transform, for values that are already
		/// internal coordinates.
		/// </summary>
		public void PushPointInternalCoordWithoutOffsets(double xc, double yc, double zc, byte colR, byte colG, byte colB, ushort intensity)
		{
			CloudPoint cloudPoint = new CloudPoint();
			cloudPoint.X = (float)xc;
			cloudPoint.Y = (float)yc;
			cloudPoint.Z = (float)zc;
			cloudPoint.ColorR = colR;
			cloudPoint.ColorG = colG;
			cloudPoint.ColorB = colB;
			cloudPoint.OriginalColorR = colR;
			cloudPoint.OriginalColorG = colG;
			cloudPoint.OriginalColorB = colB;
			cloudPoint.Intensity = intensity;
			this.InternalCloudHeader.CheckIntensityMinMax(intensity);
			ICloudBox box = m_internalCloudHeader.GetBox(xc, yc, zc);
			if (box == null)
			{
				garvotorMessageBox.ShowMessage("Fehler in der Initialisierung der Box beim Einlesen der Einzelwerte.");
				return;
			}
			box.PushPoint(cloudPoint);
			m_internalCloudHeader.PointCountComplete++;
		}

		public void CalculateBoxValues()
		{
			// Each box's offset is the sum of the point counts before it, e.g. counts 10, 0 and 5
			// give offsets 0, 10 and 10, ending at 15.
			long pointOffset = 0L;
			foreach (FileCloudBox fileCloudBox in m_internalCloudHeader.GetInternalCloudBoxList())
			{
				fileCloudBox.CalculateBoxValues(pointOffset);
				pointOffset += fileCloudBox.BoxPointCount;
			}
		}

		public long GetPointCount()
		{
			return m_internalCloudHeader.PointCountComplete;
		}

		/// <summary>
		/// alle Farbwert auf die Originalfarbwerte zurücksetzen
		/// </summary>
		public void ResetColorToOriginal()
		{
			// Each box gets its own iterator in its own parallel iteration, and Flush runs only
			// after all boxes are done.
			Parallel.ForEach<ICloudBox>(m_internalCloudHeader.GetInternalCloudBoxList(), delegate (ICloudBox cloudbox, ParallelLoopState   x)
			{
				var pcIterator = cloudbox.CreateCloudPointIterator();
				while (!pcIterator.IsEndOfIteration())
				{
					pcIterator.ColorR = pcIterator.OriginalColorR;
					pcIterator.ColorG = pcIterator.OriginalColorG;
					pcIterator.ColorB = pcIterator.OriginalColorB;
					pcIterator.WriteDataColors();
					pcIterator.StepNext(1);
				}
			});
			Flush();
		}

		/// <summary>
		/// minz and maxz are only narrowed, so the caller seeds them, e.g. with +∞ and −∞; boxes
		/// with Z 2 to 5 and 3 to 9 then give 2 and 9. Inactive or empty boxes are ignored, and
		/// with none left the seeds come back unchanged.
		/// </summary>
		public void GetMinMaxZ(ref double minz, ref double maxz)
		{
			IteratorCloudBoxBase iteratorCloudBoxBase = this.m_internalCloudHeader.CreateCloudBoxIterator();
			while (!iteratorCloudBoxBase.IsEndOfIteration())
			{
				if (iteratorCloudBoxBase.IsActive && iteratorCloudBoxBase.BoxPointCount > 0L)
				{
					minz = Math.Min(minz, iteratorCloudBoxBase.ExtentsMinZ());
					maxz = Math.Max(maxz, iteratorCloudBoxBase.ExtentsMaxZ());
				}
				iteratorCloudBoxBase.StepNext(1);
			}
		}

		/// <summary>
		/// alle Wert für den FilterIndex auf Null setzen
		/// </summary>
		public void ResetFilterIndices()
		{
			// Every point's FilterIndex is set to 0 and written back per point, with boxes handled
			// in parallel.
			Parallel.ForEach<ICloudBox>(m_internalCloudHeader.GetInternalCloudBoxList(), delegate (ICloudBox cloudbox, ParallelLoopState   x)
			{
				IteratorCloudPointBase iteratorCloudPointBase = cloudbox.CreateCloudPointIterator();
				while (!iteratorCloudPointBase.IsEndOfIteration())
				{
					iteratorCloudPointBase.FilterIndex = 0;
					iteratorCloudPointBase.WriteFilterIndex();
					iteratorCloudPointBase.StepNext(1);
				}
			});
			Flush();
		}

		/// <summary>
		/// alle Punkte nach Höhe einfärben
		/// </summary>
		public void SetColorToHeightMode(ColorTableDefinition colortool)
		{
			// The colour comes from the iterator's stored Z value; only the current colour is
			// changed, and the original colour stays available for ResetColorToOriginal.
			var aa = Parallel.ForEach<ICloudBox>(m_internalCloudHeader.GetInternalCloudBoxList(),delegate (ICloudBox cloudbox, ParallelLoopState   x)
			{
				IteratorCloudPointBase iteratorCloudPointBase = cloudbox.CreateCloudPointIterator();
				while (!iteratorCloudPointBase.IsEndOfIteration())
				{
					Color colorByValue = colortool.GetColorByValue((double)iteratorCloudPointBase.Z);
					iteratorCloudPointBase.ColorR = colorByValue.R;
					iteratorCloudPointBase.ColorG = colorByValue.G;
					iteratorCloudPointBase.ColorB = colorByValue.B;
					iteratorCloudPointBase.WriteDataColors();
					iteratorCloudPointBase.StepNext(1);
				}
			});
			Flush();
		}

		/// <summary>
		/// alle Punkte nach Reflektionsstärke einfärben
		/// </summary>
		public void SetColorToIntensityMode(ColorTableDefinition colortool)
		{
			Parallel.ForEach<ICloudBox>(m_internalCloudHeader.GetInternalCloudBoxList(), delegate (ICloudBox cloudbox, ParallelLoopState   x)
			{
				IteratorCloudPointBase iteratorCloudPointBase = cloudbox.CreateCloudPointIterator();
				while (!iteratorCloudPointBase.IsEndOfIteration())
				{
					// Intensity is cast to double for the lookup in the colour table.
					Color colorByValue = colortool.GetColorByValue((double)iteratorCloudPointBase.Intensity);
					iteratorCloudPointBase.ColorR = colorByValue.R;
					iteratorCloudPointBase.ColorG = colorByValue.G;
					iteratorCloudPointBase.ColorB = colorByValue.B;
					iteratorCloudPointBase.WriteDataColors();
					iteratorCloudPointBase.StepNext(1);
				}
			});
			Flush();
		}

		/// <summary>
		/// Version 1 is the only one handled; the cloud serializes just its header object, which
		/// SerializationTool reads in OpenByFileName and writes for .boundbox files.
		/// </summary>
		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				var vv = cb.AddObject(m_internalCloudHeader);
			}
		}

		public void ClosePointCloudFile()
		{
			m_internalCloudHeader.ClosePointCloudFile();
		}
		/// <summary>
		/// Boxes and their points are processed one after another rather than in parallel; every
		/// point's coordinates are written back before a single Flush at the end.
		/// </summary>
		public void Transform(transformationDefinitionMoveRotateScale2D transform)
		{
			IteratorCloudBoxBase iteratorCloudBoxBase = InternalCloudHeader.CreateCloudBoxIterator();
			while (!iteratorCloudBoxBase.IsEndOfIteration())
			{
				IteratorCloudPointBase iteratorCloudPointBase = iteratorCloudBoxBase.CreateCloudPointIterator();
				while (!iteratorCloudPointBase.IsEndOfIteration())
				{
					iteratorCloudPointBase.Transform(transform);
					iteratorCloudPointBase.WriteDataCoordinates();
					iteratorCloudPointBase.StepNext(1);
				}
				iteratorCloudBoxBase.StepNext(1);
			}
			Flush();
		}

		/// <summary>
		/// Flushes the mapped file, so the in-place writes of the passes above reach the file.
		/// </summary>
		public void Flush()
		{
			m_internalCloudHeader.FileMapping.Flush();
		}

		private string m_runtimeName = string.Empty;

		private string m_runtimeCompletHeaderFilepath = string.Empty;

		private string m_runtimeCompletePointcloudFilepath = string.Empty;

		/// <summary>
		/// New clouds start as active.
		/// </summary>
		private bool m_runtimeIsActive = true;

		private bool m_highlightIsActive;

		private SinglePointCloudLinkFile m_fileLink;

		private int m_pointCloudID;

		/// <summary>
		/// True only after OpenByFileName has converted a .PCD_CLOUD file into .islc.
		/// </summary>
		private bool m_hasConversion;

		private BoundsOctree<FileCloudBox> m_boxOctree;

		/// <summary>
		/// Created along with the cloud and holds the offsets, box list, point count and file
		/// mapping that every method here works on.
		/// </summary>
		private FileHeader m_internalCloudHeader = new FileHeader();
	}
}
