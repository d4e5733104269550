namespace zendaZa.torvaRel
{
    /// <summary>
    /// Node names of the 3D body branch. The translated texts are not part of the project. The
    /// branch is the node the master project creates for its 3D bodies, so its name is that node's
    /// type name; the group name stands for its text.
    /// </summary>
    public static class Steuerbauwerk3DResources
    {
        public static string IDS_NODENAME3DKOERPER => caltaBex.MasterProject.NODE_NAME_3D_KOERPER;
        public static string IDS_NODENAME3DKOERPERGROUP => nameof(IDS_NODENAME3DKOERPERGROUP);
    }
}
