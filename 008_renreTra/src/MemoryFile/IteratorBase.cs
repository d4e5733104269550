using renreTra.DataStructures;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace renreTra.MemoryFile
{
    /// <summary>
    /// Do not derive from this class but rather from on of the Iterator... class below
    /// </summary>
    public abstract class IteratorBase
    {
        protected IteratorBase()
        { }

        public virtual void Start()
        { }

        /// <summary>
        /// This method has to be overridden by classes that implement iterator on the IteratorPointBase
        /// It cannot be overridden by classes on the CloudBox level
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        public virtual int StepNext(int step = 1)
        {
            return 0;
        }

        /// <summary>
        /// This method has to be overridden by classes that implement iterator on the IteratorPointBase
        /// It cannot be overridden by classes on the CloudBox level
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        public virtual int StepNextAndReadOneByte(int step)
        {
            return 0;
        }

        /// <summary>
        /// This method has to be overridden by classes that implement iterator on the IteratorPointBase
        /// It cannot be overridden by classes on the CloudBox level
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual int StartWithIndex(int index)
        {
            return 0;
        }

        public virtual bool IsEndOfIteration()
        {
            return false;
        }

        public virtual void ReadData() { }

        public virtual void ReadOneByte() { }
    }

    /// <summary>
    /// Most ICloudBox members here throw NotImplementedException; derived box iterators must
    /// override what they use. The non-virtual ones, such as ClearCloudPointList, drawObject,
    /// FilePosition and SetExtentsToCollisionTest, always throw through a reference to this type.
    /// </summary>
    public class IteratorCloudBoxBase : IteratorBase, ICloudBox
    {
        public IteratorCloudBoxBase()
        { }

        /// <summary>
        /// Any get or set throws unless a derived class overrides it.
        /// </summary>
        public virtual bool IsActive { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public virtual bool WasVisible { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        /// <summary>
        /// Returns 0.0 instead of throwing, so a derived class that does not override it reports a
        /// Z range of zero.
        /// </summary>
        public virtual double ExtentsMinZ()
        {
            return 0.0;
        }

        public virtual double ExtentsMaxZ()
        {
            return 0.0;
        }

        public virtual IteratorCloudPointBase CreateCloudPointIterator()
        {
            throw new NotImplementedException();
        }




        public virtual void PushPoint(ICloudPoint cp)
        {
            throw new NotImplementedException();
        }


        public virtual void SetParentHeader(ICloudHeader header)
        {
            throw new NotImplementedException();
        }

        public void ClearCloudPointList()
        {
            throw new NotImplementedException();
        }

        public void drawObject(garvotor_drawingCanvas canvas)
        {
            throw new NotImplementedException();
        }

        #region Abstract methods and properties of Icloudbox
        /// <summary>
        /// This property is not virtual, so a derived class can only hide it; through the base type
        /// it always throws.
        /// </summary>
        public long FilePosition { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public virtual long BoxPointCount { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public virtual IExtents BoxExtents => throw new NotImplementedException();
        public virtual IExtents BoxPointExtents => throw new NotImplementedException();
        public virtual solsaBex.InterfacePointBase CenterPoint => throw new NotImplementedException();
        public virtual bool IsSelected { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        /// <summary>
        /// Returns this cloud box if the iterated box is actually a cloud file box .. used for ifc writinig
        /// Return null if it is not
        /// </summary>
        public virtual FileCloudBox CloudBox
        {
            get { return null; }
        }

        /// <summary>
        /// This method is used to retrieve the list of neighbour boxes a a speedup mechanism.
        /// Might not be implemented for all implementations of ICloudBox
        /// </summary>
        /// <returns>List of adjacent boxes</returns>
        public virtual List<FileCloudBox> GetNeighbourBoxList()
        {
            return null;
        }

        /// <summary>
        /// This method is used to set the neighbouring boxes .. it exists also fpr speedup rendering
        /// </summary>
        public virtual void SetNeighborBoxConnections()
        {

        }


        #endregion
        #region method from ICollision
        public void SetExtentsToCollisionTest(TriangulationToolCutCommonData.CollisionTestExtents3D collision)
        {
            throw new NotImplementedException();
        }
        #endregion


    }
}
