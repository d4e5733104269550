using elleRix.Geometry;

namespace elleRix.IFC
{
    /// <summary>
    /// Raised when an element of the file has been read into a volume.
    /// </summary>
    /// <param name="volume">the volume of the element</param>
    public delegate void ElementProcessed(ElleRixVolumeObject volume);

    /// <summary>
    /// Raised when a property of a property set has been linked to an element.
    /// </summary>
    /// <param name="volume">the volume of the element</param>
    /// <param name="property">the linked property</param>
    public delegate void PropertySetLinked(ElleRixVolumeObject volume, IElleRixProperty property);

    /// <summary>
    /// Raised when the triangulation of an element has been rendered.
    /// </summary>
    /// <param name="volume">the volume of the element</param>
    public delegate void VolumeRendering(ElleRixVolumeObject volume);
}
