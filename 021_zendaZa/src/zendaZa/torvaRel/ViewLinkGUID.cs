/*
 * Links a view to an object through a GUID link built from either a base-class or an interface
 * reference. IsObjectLinkTo delegates to that link.
 */
using caldero;
using telsaLor;

namespace zendaZa.torvaRel
{
    public class ViewLinkGUID : ViewLinkBase
    {
        private BaseClassGUIDLink link;
        /// <summary>
        /// Leaves link null until DefineSerializationData assigns it during loading.
        /// </summary>
        public ViewLinkGUID()
        {
            
        }
        public ViewLinkGUID(BaseClassReferenceGUID original)
        {
            this.link = new BaseClassGUIDLink(original);

        }
        public ViewLinkGUID(InterfaceReferenceGUID original)
        {
            this.link = new BaseClassGUIDLink(original);

        }

        public BaseClassGUIDLink Link { get => link;  }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The returned value is assigned back, so reading replaces link; a null link is
            // allowed in the stream.
            this.link = cb.AddObjectNullable(this.link);
            // The subclass version and data come before the base version.
            base.DefineSerializationData(cb);
        }
        public override bool IsObjectLinkTo(InterfaceReferenceGUID original)
        {
            return this.Link.IsLinkTo(original);
        }

    }
}
