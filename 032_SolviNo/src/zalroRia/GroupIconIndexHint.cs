namespace zalroRia
{
    /// <summary>
    /// The values are icon indices.
    /// </summary>
    public enum GroupIconIndexHint
    {
        Grey = 0,
        Green = 1
    }
}
