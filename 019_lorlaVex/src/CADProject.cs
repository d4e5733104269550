using caldero;
using solsaBex;
using lorlaZa;
using torvaRel;
using caltaBex;

namespace lorlaVex
{
    /// <summary>
    /// The project of the CAD module.
    /// </summary>
    public class CADProject : CommonDataInternalProject, 
    garvotor_interface_node_displayname, //for node
    garvotor_interface_node_displaydescription, //for node
    garvotor_interface_node_sortEnabled, //for node
    garvotor_interface_node_iconname //for node
    {
        #region data-section
        /// <summary>
        /// Stays null until CreateConnection or deserialization sets it; drawObject passes it on as
        /// is, so it may hand the display list a null.
        /// </summary>
        private cadDataConnection _dataConnection = null;
        #endregion data-section

        #region constructors-and-destructors
        /// <summary>
        /// constructor of class
        /// </summary>
        public CADProject()
        {
        }
        #endregion constructors-and-destructors

        #region public-properties
        /// <summary>
        /// access to the object of data
        /// </summary>
        public cadDataConnection DataConnection
        {
            get { return _dataConnection;}
            set { _dataConnection = value;}
        }
        #endregion public-properties

        #region functions-for-node
        /// <summary>
        /// Delivers the displayname to display in the node structure.
        /// </summary>
        /// <returns></returns>
        public string GetNodeDisplayName()
        {
            return "CAD-Projekt der Bahnverwaltung";
        }

        /// <summary>
        /// Delivers the displaydescription to display in the node structure.
        /// </summary>
        /// <returns></returns>
        public string IF_GetNodeDisplayDescription()
        {
            return "CAD-Projekt";
        }

        /// <summary>
        /// Delivers the displaystring to display in the node structure.
        /// </summary>
        /// <returns></returns>
        public string IF_GetNodeSortString()
        {
            return "CAD-Projekt";
        }

        /// <summary>
        /// Delivers the iconname to display in the node structure.
        /// </summary>
        /// <returns></returns>
        public string GetNodeIconName()
        {
            return "z05hadicoicon016.bmp";
        }
        #endregion functions-for-node

        #region functions-for-serialization

        /// <summary>
        /// Data serialization with Versioning
        /// </summary>
        /// <param name="cb"></param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version and field order define the stored layout; adding a field needs a higher
            // version and the same order on read and write.
            cb.HandleVersion(1);
            // Written as nullable so a project saved before CreateConnection round-trips with no
            // connection.
            this._dataConnection = (cadDataConnection)cb.AddObjectNullable(this._dataConnection);
            // The base data follows this class's own fields in the stream, so the order must stay
            // the same for existing files.
            base.DefineSerializationData(cb);
        }
        #endregion functions-for-serialization

        #region functions-for-drawing
        /// <summary>
        /// Zeichnet das Objekt auf den Bildschirm
        /// </summary>
        /// <param name="GL">localDisplayList</param>
        /// <returns>Kennzeichen Erfolg</returns>
        public override bool drawObject(localDisplayList GL)
        {
            // The connection is drawn as one buffered object; this method reports success even
            // when nothing was added.
            GL.AddBufferedObject(_dataConnection);

            return true;
        }
        #endregion functions-for-drawing
 
        #region functions
         /// <summary>
        /// Erzeugt den datenraum_container
        /// </summary>
        public void CreateConnection()
        {
            // Idempotent: a second call keeps the existing connection and its data instead of
            // replacing it.
            if (_dataConnection != null)
            {
                return;
            }

            _dataConnection= new cadDataConnection();
        }
        #endregion functions
    }
}
