namespace priteRia
{
    /// <summary>
    /// Kind of a border gap of a pavement side, read from its macro; unkown where no gap applies.
    /// </summary>
    public enum GapTypeModes { unkown, none, baseLine, gradientLine, onlyVertical, planumKink, changeWidth, planiIII }

    /// <summary>
    /// Position of a vertex on the pavement border line relative to the gaps.
    /// </summary>
    public enum VertexTypes { intern, start, end, before, behind, kinkpoint, vertical }
}
