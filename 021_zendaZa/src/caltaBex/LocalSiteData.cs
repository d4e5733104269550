using caldero;

namespace caltaBex
{
    /// <summary>
    /// Local Site Data für BIM-IFC Export
    /// </summary>
    public class LocalSiteData : SerializationInterface, solvino.solsaBex.ILocalSiteData
    {
        /// <summary>
        /// Projekt-Nullpunkt X-Koordinate (in Meter für BIM)
        /// </summary>
        public double BIMCoordinateSystemX { get; set; }

        /// <summary>
        /// Projekt-Nullpunkt Y-Koordinate (in Meter für BIM)
        /// </summary>
        public double BIMCoordinateSystemY { get; set; }

        /// <summary>
        /// Projekt-Nullpunkt Z-Koordinate (in Meter für BIM)
        /// </summary>
        public double BIMCoordinateSystemZ { get; set; }

        /// <summary>
        /// Projekt-Skalierung (1.0 = normale Skalierung, keine Verzerrung)
        /// </summary>
        public double BIMCoordinateSystemScale { get; set; }

        /// <summary>
        /// Projekt-Rotationswinkel in Grad
        /// Kein Winkel sprich Karten-Nord ist Plan-Nord
        /// Abweichung sprcht man von Gittern-Süd zu Karten-Süd
        /// </summary>
        public double BIMCoordinateSystemRotationAngle { get; set; }

        /// <summary>
        /// Serialisierungsdefinition für LocalSiteData
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1: Grundlegende Felder (X, Y, RotationAngle)
            // Version 2: Erweitert um Z und Scale
            cb.HandleVersion(2);

            // Every case must keep this exact field order, because the callback reads and writes
            // the values in sequence. Reordering would shift values between fields in saved data.
            switch (cb.SerializationVersion)
            {
                // Data written as version 1 has no Z or Scale, so both keep whatever value they
                // held before loading, zero on a new instance, not the neutral scale of 1.0.
                case 1:
                    // Alte Version: Nur X, Y, RotationAngle
                    BIMCoordinateSystemX = cb.AddDouble(BIMCoordinateSystemX);
                    BIMCoordinateSystemY = cb.AddDouble(BIMCoordinateSystemY);
                    BIMCoordinateSystemRotationAngle = cb.AddDouble(BIMCoordinateSystemRotationAngle);
                    break;

                // In version 2, Z and Scale come before X, Y and the angle. This differs from
                // version 1, so the two layouts cannot share one sequence.
                case 2:
                    // Aktuelle Version: Z, Scale, X, Y, RotationAngle
                    BIMCoordinateSystemZ = cb.AddDouble(BIMCoordinateSystemZ);
                    BIMCoordinateSystemScale = cb.AddDouble(BIMCoordinateSystemScale);
                    BIMCoordinateSystemX = cb.AddDouble(BIMCoordinateSystemX);
                    BIMCoordinateSystemY = cb.AddDouble(BIMCoordinateSystemY);
                    BIMCoordinateSystemRotationAngle = cb.AddDouble(BIMCoordinateSystemRotationAngle);
                    break;
            }
        }
    }
}
