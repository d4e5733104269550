using GeometrieManager;
using caldero;
using System.Collections.Generic;

namespace torvaRel
{
    /// <summary>
    /// Verwaltung der Views.
    /// </summary>
    public static class CommonDataViewManager
    {
        #region public Classes 
        /// <summary>
        /// Holds the zoom-all mode and area and the list of named views that are stored with the
        /// data.
        /// </summary>
        public class ViewData : SerializationInterface
        {
            //ZoomAll Properties

            /// <summary>
            /// Mode of ZoomAll
            /// </summary>
            public ModeZoomAllDef ModeZoomAll;

            /// <summary>
            /// Secification of Viaw in ZoomAll
            /// </summary>
            public ViewDataDefinitionBase ViewDefinitionZoomAll = new ViewDataDefinitionHorizontal2D();


            // View Properties

            /// <summary>
            /// List of ViewDefinitions
            /// </summary>
            public List<ViewDataDefinitionBase> ViewDefinitionList = new List<ViewDataDefinitionBase>();

            /// <summary>
            /// Serializes data into a byte stream in a version tolerant manner.
            /// </summary>
            /// <param name="cb">Serialization callback class.</param>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                // The order of the Add calls below is the stream layout; reordering or inserting
                // fields needs a version bump and is incompatible with existing data.
                cb.HandleVersion(1);

                // The enum travels as int; renumbering ModeZoomAllDef members changes the meaning
                // of stored values.
                ModeZoomAll = (ModeZoomAllDef)cb.AddEnum((int)ModeZoomAll);
                cb.AddObject(ViewDefinitionZoomAll);
                cb.AddGenericObjectList(ViewDefinitionList);
            }

        }
        /// <summary>
        /// Basis-Klasse für die Speicheurng der Ansichtsdefinition 
        /// </summary>
        public class ViewDataDefinitionBase : SerializationInterface
        {
            private string name = "";

            /// <summary>
            /// Name der Ansicht
            /// </summary>
            public string Name
            {
                get => name;
                set
                {
                    name = value;
                }
            }

            /// <summary>
            /// Serializes data into a byte stream in a version tolerant manner.
            /// </summary>
            /// <param name="cb">Serialization callback class.</param>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                // Each level of the hierarchy writes its own version, so the base and derived
                // parts can evolve separately.
                cb.HandleVersion(1);

                cb.AddString(ref name);
            }

            public override string ToString()
            {
                return name;
            }

        }
        /// <summary>
        /// A 2D view stored as the bottom-left and top-right corners of its rectangle.
        /// </summary>
        public class ViewDataDefinitionHorizontal2D : ViewDataDefinitionBase
        {
            public GeometrieManager.GeoPoint CornerLeftBottom = new GeoPoint();
            public GeometrieManager.GeoPoint CornerRightTop = new GeoPoint();
            /// <summary>
            /// Serializes data into a byte stream in a version tolerant manner.
            /// </summary>
            /// <param name="cb">Serialization callback class.</param>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddObject(CornerLeftBottom);
                cb.AddObject(CornerRightTop);


                // Derived fields are written before the base name; reading depends on keeping this
                // order.
                base.DefineSerializationData(cb);
            }

        }

        /// <summary>
        /// Adds no fields of its own; its version entry reserves room for later ones.
        /// </summary>
        public class ViewDataDefinition3D : ViewDataDefinitionBase
        {
            /// <summary>
            /// Serializes data into a byte stream in a version tolerant manner.
            /// </summary>
            /// <param name="cb">Serialization callback class.</param>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);


                base.DefineSerializationData(cb);
            }

        }

        #endregion

        #region Enums

        /// <summary>
        /// Definition des Modus von ZoomAll
        /// </summary>
        public enum ModeZoomAllDef
        {
            /// <summary>
            /// Die komplette Grafik wird über den gesamten Bereich gezoomt.
            /// </summary>
            zoomCompleteGraphic,
            /// <summary>
            /// Die in ViewDefinitionZoomAll angegeben Fläche wird gezoomt.
            /// </summary>
            zoomUserdefinedView,
        }


        #endregion
    }
}
