/*
 * Reads a graphic data source layer's GUID through the layer's reference object, and declares an
 * exception type for group errors.
 */
#region Using directives

using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

#endregion

namespace lorlaZa
{
    public static class LayerExtensions
    {
        public static Guid GetID(this IGraphicDataSourceLayer layer)
        {
            // The null-conditional call makes a null layer give the same empty GUID as a layer
            // with no reference object.
            telsaLor.InterfaceReferenceGUID refobj = layer?.GetReferenceObject();

            if(refobj==null)
            {
                return Guid.Empty;
            }
            return refobj.GetID().GetGUID();
        }
    }
    #region Exception
    [Serializable] // A Serializable attribute is required
    public class GARVOTOR_GroupException : Exception
    {
        public GARVOTOR_GroupException() { }
        public GARVOTOR_GroupException(string message) : base(message) { }
        public GARVOTOR_GroupException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Deserialization constructor, used when an instance is rebuilt from serialized data.
        /// </summary>
        protected GARVOTOR_GroupException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
    #endregion
}
