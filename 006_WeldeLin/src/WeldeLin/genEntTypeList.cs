namespace WeldeLin
{
    /// <summary>
    /// Names of the position number (OZ) columns by drainage type, as GetOZFromRow reads them:
    /// StandardOZ for mixed water, StandardOZ_RW and StandardOZ_SW for rain and foul water, and
    /// StandardOZ_ with the type name for any other type.
    /// </summary>
    public static class genEntTypeList
    {
        public static string getOZNameByType(entwTypeList type)
        {
            switch (type)
            {
                case entwTypeList.Mischwasser:
                    return "StandardOZ";
                case entwTypeList.Regenwasser:
                    return "StandardOZ_RW";
                case entwTypeList.Schmutzwasser:
                    return "StandardOZ_SW";
                default:
                    return "StandardOZ_" + type;
            }
        }
    }
}
