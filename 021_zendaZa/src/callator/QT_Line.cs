using System;

namespace callator
{
    /// <summary>
    /// A quantity line of an OZ step: the object it comes from, its REB number, the formula text and
    /// the catalogue assignments written with it.
    /// </summary>
    public class QT_Line
    {
        public Guid objID;
        public string REB_NumberStr = "";
        public string formulaStr = "";
        public GAEBCatalogItem CatalogItemObject;
    }
}
