namespace priteRia
{
    using caldero;
    using zalroRia;

    /// <summary>
    /// Eine Platte die einem Pavement zugehört
    /// </summary>
    public class PavementVolume : SerializationInterface
    {
        private IdTuple id;

        private VolumeObject3D object3D;

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="PavementVolume"/> class.
        /// Erstellt eine neue Instanz der <see cref="PavementVolume"/> Klasse.
        /// </summary>
        public PavementVolume()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PavementVolume"/> class.
        /// Erstellt eine neue Instanz der <see cref="PavementVolume"/> Klasse.
        /// </summary>
        /// <param name="newId">der neue eindeutige Bezeichner.</param>
        /// <param name="newObject">das neue 3D Objekt.</param>
        public PavementVolume(IdTuple newId, VolumeObject3D newObject)
        {
            id = newId;
            object3D = newObject;
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Der eindeutigeBezeichner der Platte.
        /// </summary>
        public IdTuple Id => id;

        /// <summary>
        /// Das assoziierte 3D Volumen.
        /// </summary>
        public VolumeObject3D Object3D => object3D;

        #endregion Properties

        /// <inheritdoc/>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Unlike the group, the fields are serialized regardless of the handled version.
            cb.HandleVersion(1);
            // Both fields go through the nullable variants, so a volume created with the empty
            // constructor can be saved and loaded with a missing id or body.
            id = cb.AddObjectNullable(id);
            object3D = cb.AddObjectNullable(object3D);
        }
    }
}
