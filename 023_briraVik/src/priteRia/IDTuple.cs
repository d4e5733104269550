using caldero;
using System;

namespace priteRia
{
    /// <summary>
    /// ID Container for the value pair: DefinitionID und SubObjectID Element
    /// </summary>
    public class IdTuple : SerializationInterface, IEquatable<IdTuple>
    {
        private Guid _defID = Guid.Empty;
        private Guid _subObjID = Guid.Empty;

        /// <summary>
        /// create empty container
        /// </summary>
        public IdTuple()
        {
        }

        /// <summary>
        /// create Container with two ID values
        /// </summary>
        /// <param name="definitionID"></param>
        /// <param name="subObjectID"></param>
        public IdTuple(Guid definitionID, Guid subObjectID)
        {
            _defID = definitionID;
            _subObjID = subObjectID;
        }

        /// <summary>
        /// definition id
        /// </summary>
        public Guid DefId { get { return _defID; } }

        /// <summary>
        /// id of a one instance 
        /// </summary>
        public Guid SubObjId { get { return _subObjID; } }

        /// <summary>
        /// for temporary variables you might use a ToString to print without masks
        /// </summary>
        /// <returns>the #guids</returns>
        public override string ToString()
        {
            return string.Format("#{0} #{1}", _defID, _subObjID);
        }

        /// <summary>
        /// the serialization method
        /// </summary>
        /// <param name="cb">input: the callback</param>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // The version number must be raised whenever the field list or order changes. Reading
            // and writing share this method, so fields are assigned from the callback's result.
            cb.HandleVersion(1);//< update on changes
            _defID = cb.AddGUID(_defID);
            _subObjID = cb.AddGUID(_subObjID);
        }

        /// <summary>
        /// hash calculate based on guids
        /// </summary>
        /// <returns>the hashcode</returns>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal tuples hash equally. The fields change
            // during deserialization, so a tuple must not be altered while it is stored in a
            // hashed collection.
            return (_defID, _subObjID).GetHashCode();
        }

        /// <summary>
        /// test if another object is the same as this 
        /// </summary>
        /// <param name="obj">the other object</param>
        /// <returns>true = it is the same, false = it ain't</returns>
        public override bool Equals(object obj)
        {
            if (obj is IdTuple iDTuple)
                return Equals(iDTuple);
            else
                return false;
        }

        /// <summary>
        /// main method for handling the guids
        /// </summary>
        /// <param name="other">input: the other idTuple</param>
        /// <returns>truewhen it is equals, else false for not equals or null</returns>
        public bool Equals(IdTuple other)
        {
            // Comparing to null here is a reference check, since no == operator is defined.
            if (other == null)
                return false;
            return _defID.Equals(other._defID) && _subObjID.Equals(other._subObjID);
        }
    }
}
