/*
 * Walks a flat list of boxes laid out as a 3-D grid whose size comes from the header's BoxCountX,
 * BoxCountY and BoxCountZ, with box (x, y, z) at index z * BoxCountX * BoxCountY + y * BoxCountX +
 * x. CurrentIndex drives the walk, and CurrentBox is reloaded from the list only while the index
 * is in range; most box properties just forward to CurrentBox. CreateCloudPointIterator hands the
 * current box to a point iterator, and the neighbour methods decode CurrentIndex back into column,
 * row and layer to find adjacent boxes.
 */
using System.Collections.Generic;
using renreTra.DataStructures;

namespace renreTra.MemoryFile
{
    public class IteratorCloudBoxList : IteratorCloudBoxBase
    {
        private FileHeader m_CloudHeader;
        private List<ICloudBox> m_CloudBoxList;
        /// <summary>
        /// Box behind every forwarded property; it is not cleared when the index passes the end, so
        /// it then still holds the last box loaded.
        /// </summary>
        private FileCloudBox m_CloudBox;

        /// <summary>
        /// Each list entry is cast to FileCloudBox, so any other ICloudBox type throws here or in
        /// StepNext. With an empty list CurrentBox stays null, but IsEndOfIteration is already
        /// true.
        /// </summary>
        public IteratorCloudBoxList(List<ICloudBox> list, FileHeader header)
        {
            CloudHeader = header;
            CloudBoxList = list;
            CurrentIndex = 0;
            if (CloudBoxList.Count > 0)
            {
                CurrentBox = (FileCloudBox)CloudBoxList[CurrentIndex];
            }
        }

        public FileHeader CloudHeader
        {
            get => m_CloudHeader;
            set => m_CloudHeader = value;
        }

        public List<ICloudBox> CloudBoxList
        {
            get => m_CloudBoxList;
            set => m_CloudBoxList = value;
        }

        public FileCloudBox CurrentBox
        {
            get => m_CloudBox;
            set => m_CloudBox = value;
        }

        private int m_CurrentIndex;

        public int CurrentIndex
        {
            get => m_CurrentIndex;
            set => m_CurrentIndex = value;
        }

        public override bool IsActive
        {
            get => CurrentBox.IsActive;
            set => CurrentBox.IsActive = value;
        }

        public override bool WasVisible
        {
            get => CurrentBox.WasVisible;
            set => CurrentBox.WasVisible = value;
        }

        public override long BoxPointCount
        {
            get => CurrentBox.BoxPointCount;
            set => CurrentBox.BoxPointCount = value;
        }

        public override IExtents BoxExtents => CurrentBox.BoxExtents;
        public override IExtents BoxPointExtents => CurrentBox.BoxPointExtents;

        public override solsaBex.InterfacePointBase CenterPoint => CurrentBox.CenterPoint;
        public override bool IsSelected { get => CurrentBox.IsSelected; set => CurrentBox.IsSelected = value; }

        public override FileCloudBox CloudBox => CurrentBox;

        /// <summary>
        /// Only the index is reset; CurrentBox keeps the box last loaded, so the forwarded
        /// properties still describe that box until StepNext loads another.
        /// </summary>
        public override void Start()
        {
            CurrentIndex = 0;
        }

        /// <summary>
        /// Step may skip boxes, e.g. step 3 from index 2 loads box 5; the new index is returned
        /// even when it is past the end.
        /// </summary>
        public override int StepNext(int step = 1)
        {
            CurrentIndex += step;
            if (CurrentIndex < CloudBoxList.Count)
            {
                CurrentBox = (FileCloudBox)CloudBoxList[CurrentIndex];
            }
            return CurrentIndex;
        }

        /// <summary>
        /// Unlike StepNext, this sets the index without loading CurrentBox, so the forwarded
        /// properties still refer to the previous box.
        /// </summary>
        public override int StartWithIndex(int index)
        {
            CurrentIndex = index;
            return CurrentIndex;
        }

        public override bool IsEndOfIteration()
        {
            return CurrentIndex >= CloudBoxList.Count;
        }

        public override IteratorCloudPointBase CreateCloudPointIterator()
        {
            return new IteratorCloudBoxPointMemoryFile(CurrentBox, CloudHeader);
        }

        /// <summary>
        /// The header must be a FileHeader or the cast throws; the grid counts used by the
        /// neighbour methods come from it.
        /// </summary>
        public override void SetParentHeader(ICloudHeader header)
        {
            CloudHeader = (FileHeader)header;
        }

        public override double ExtentsMinZ()
        {
            return CurrentBox.BoxPointExtents.MinZ;
        }

        public override double ExtentsMaxZ()
        {
            return CurrentBox.BoxPointExtents.MaxZ;
        }

        /// <summary>
        /// Returns the eight boxes around the current one in its own layer, or an empty list if the
        /// box touches any face of the grid; boxes above and below are never included.
        /// </summary>
        public override List<FileCloudBox> GetNeighbourBoxList()
        {
            List<FileCloudBox> list = new List<FileCloudBox>();
            // For example, with a 4 by 3 grid per layer and CurrentIndex 17: layer = 17 / 12 = 1,
            // row = (17 - 12) / 4 = 1, column = 17 - 12 - 1 * 4 = 1.
            int layer = CurrentIndex / (CloudHeader.BoxCountX * CloudHeader.BoxCountY);
            int row = (CurrentIndex - (layer * CloudHeader.BoxCountX * CloudHeader.BoxCountY)) / CloudHeader.BoxCountX;
            int column = CurrentIndex - (layer * CloudHeader.BoxCountX * CloudHeader.BoxCountY) - (row * CloudHeader.BoxCountX);
            // Each coordinate must lie strictly between 0 and its count minus 1, so a count below
            // 3 in any direction yields no neighbours at all; e.g. BoxCountX 2 allows only columns
            // 0 and 1, and both fail.
            if (column > 0 && column < CloudHeader.BoxCountX - 1 && row > 0 && row < CloudHeader.BoxCountY - 1 && layer > 0 && layer < CloudHeader.BoxCountZ - 1)
            {
                // These indices add the layer offset layer * BoxCountX * BoxCountY, so they
                // point into the same layer as the current box.
                int layerOffset = layer * CloudHeader.BoxCountX * CloudHeader.BoxCountY;
                list.Add((FileCloudBox)CloudBoxList[layerOffset + (CloudHeader.BoxCountX * row) + column - 1]); // left
                list.Add((FileCloudBox)CloudBoxList[layerOffset + (CloudHeader.BoxCountX * (row + 1)) + column - 1]); // left back
                list.Add((FileCloudBox)CloudBoxList[layerOffset + (CloudHeader.BoxCountX * (row - 1)) + column - 1]); // left front
                list.Add((FileCloudBox)CloudBoxList[layerOffset + (CloudHeader.BoxCountX * (row + 1)) + column]); // back
                list.Add((FileCloudBox)CloudBoxList[layerOffset + (CloudHeader.BoxCountX * (row - 1)) + column]); // front
                list.Add((FileCloudBox)CloudBoxList[layerOffset + (CloudHeader.BoxCountX * row) + column + 1]); // right
                list.Add((FileCloudBox)CloudBoxList[layerOffset + (CloudHeader.BoxCountX * (row + 1)) + column + 1]); // right back
                list.Add((FileCloudBox)CloudBoxList[layerOffset + (CloudHeader.BoxCountX * (row - 1)) + column + 1]); // right front
            }
            return list;
        }

        /// <summary>
        /// Links the six face neighbours through the current box's connection objects; out-of-grid
        /// positions are skipped, so a corner box gets at most three links.
        /// </summary>
        public override void SetNeighborBoxConnections()
        {
            var workSpace = new WorkSpace { Iterator = this };
            int cxcy = CloudHeader.BoxCountX * CloudHeader.BoxCountY;
            workSpace.Z = CurrentIndex / cxcy;
            // currentY holds the row in the BoxCountY direction, and workSpace.Z holds the layer.
            var currentY = (CurrentIndex - (workSpace.Z * cxcy)) / CloudHeader.BoxCountX;
            var currentX = CurrentIndex - (workSpace.Z * cxcy) - (currentY * CloudHeader.BoxCountX);
            SetBoxNeighboursConnection(CurrentBox.NeighbourLeft, currentX - 1, currentY, workSpace.Z, ref workSpace);
            SetBoxNeighboursConnection(CurrentBox.NeighbourRight, currentX + 1, currentY, workSpace.Z, ref workSpace);
            SetBoxNeighboursConnection(CurrentBox.NeighbourFront, currentX, currentY - 1, workSpace.Z, ref workSpace);
            SetBoxNeighboursConnection(CurrentBox.NeighbourBack, currentX, currentY + 1, workSpace.Z, ref workSpace);
            SetBoxNeighboursConnection(CurrentBox.NeighbourTop, currentX, currentY, workSpace.Z + 1, ref workSpace);
            SetBoxNeighboursConnection(CurrentBox.NeighbourBottom, currentX, currentY, workSpace.Z - 1, ref workSpace);
        }

        /// <summary>
        /// The bounds check is needed because the index formula can land on a wrong but valid box:
        /// with BoxCountX 4, x -1 at row 1, layer 0 gives index 3, the last box of row 0.
        /// </summary>
        private void SetBoxNeighboursConnection(FileCloudBox.NeighbourConnection connection, int currentX,
            int currentY, int currentZ,
            ref WorkSpace workSpace)
        {
            if (currentX < 0 || currentY < 0 || currentZ < 0 || currentX >= CloudHeader.BoxCountX ||
                currentY >= CloudHeader.BoxCountY ||
                currentZ >= CloudHeader.BoxCountZ)
            {
                return;
            }

            // E.g. x 2, y 1, z 1 in a 4 by 3 layer gives 12 + 4 + 2 = 18.
            int indexNeighbour = (currentZ * CloudHeader.BoxCountX * CloudHeader.BoxCountY) + (currentY * CloudHeader.BoxCountX) + currentX;
            connection.SetActiveConnection(CloudBoxList[indexNeighbour]);
        }

        private struct WorkSpace
        {
            public IteratorCloudBoxList Iterator;
            public int Z;
        }
    }
}
