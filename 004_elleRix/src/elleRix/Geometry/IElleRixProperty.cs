namespace elleRix.Geometry
{
    /// <summary>
    /// A property of an IFC element, read from its property sets.
    /// </summary>
    public interface IElleRixProperty
    {
        /// <summary>
        /// Name of the property.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// The value, boxed.
        /// </summary>
        object Object { get; }
        /// <summary>
        /// Step id of the element the property belongs to.
        /// </summary>
        ulong StepId { get; }
    }
}
