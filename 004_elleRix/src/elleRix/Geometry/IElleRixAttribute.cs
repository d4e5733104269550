namespace elleRix.Geometry
{
    /// <summary>
    /// An attribute of an IFC entity, which can be promoted to a property of an element.
    /// </summary>
    public interface IElleRixAttribute
    {
        /// <summary>
        /// Name of the attribute.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// The value, boxed.
        /// </summary>
        object Object { get; }
        /// <summary>
        /// Creates a property with the value of this attribute.
        /// </summary>
        /// <param name="name">name of the property</param>
        /// <param name="stepId">step id of the element</param>
        /// <returns>the new property</returns>
        IElleRixProperty Promote(string name, ulong stepId);
    }
}
