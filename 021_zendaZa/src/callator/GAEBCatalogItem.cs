namespace callator
{
    /// <summary>
    /// Catalogue codes of a quantity line (billing period, cost unit, locality); each code is written
    /// as a catalogue assignment of the quantity.
    /// </summary>
    public class GAEBCatalogItem
    {
        public string AZ_Code = "";
        public string KT_Code = "";
        public string LocalityCode = "";

        public void WriteObjectItems(xmlGroup body, string GAEB_CtlgID_AZ, string GAEB_CtlgID_KT, string GAEB_CtlgID_Locality)
        {
            if (body == null)
                return;
            writeAssign(body, GAEB_CtlgID_AZ, AZ_Code);
            writeAssign(body, GAEB_CtlgID_KT, KT_Code);
            writeAssign(body, GAEB_CtlgID_Locality, LocalityCode);
        }

        private static void writeAssign(xmlGroup body, string ctlgID, string code)
        {
            if (string.IsNullOrEmpty(code))
                return;
            xmlGroup assign = xmlOut._Instance.addGroup(body, "CtlgAssign");
            xmlValue id = new xmlValue("CtlgID") { value = ctlgID, level = assign.level + 1 };
            xmlValue ctlgCode = new xmlValue("CtlgCode") { value = code, level = assign.level + 1 };
            assign.NodeList.Add(id);
            assign.NodeList.Add(ctlgCode);
        }
    }
}
