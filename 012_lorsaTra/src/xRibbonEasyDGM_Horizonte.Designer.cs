namespace lorsaTra
{
    partial class xRibbonEasyDGM_Horizonte
    {
        private void iPunktkonstruktionenLotfusspunkt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionLotfusspunkt._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance, true);
            MainForm._Instance.addControlToDockPanel(briraVik.bridaVik.TextConstants.std_Strings.getString(bsd_TextTablesIDs.IDs_Punktkonstruktionen_Lotfußpunkt),
                                                      false, xctrlPunktkonstruktionLotfusspunkt._Instance);
        }

        private void iPunktkonstruktionPolarNeigungHoehe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionPolarNeigungHoehe._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance);
            MainForm._Instance.addControlToDockPanel(briraVik.bridaVik.TextConstants.std_Strings.getString(bsd_TextTablesIDs.IDs_Punktkonstruktionen_PolarNeigungsHöhe),
                                                      false, xctrlPunktkonstruktionPolarNeigungHoehe._Instance);
        }

        private void iPunktkonstruktionSchnittpunkt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionSchnittpunkt._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance, true);
            MainForm._Instance.addControlToDockPanel(briraVik.bridaVik.TextConstants.std_Strings.getString(bsd_TextTablesIDs.IDs_Punktkonstruktionen_Schnittpunkt),
                                                      false, xctrlPunktkonstruktionSchnittpunkt._Instance);
        }

        private void iKonstruktionPunktgruppen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionPunktgruppen._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance);
            MainForm._Instance.addControlToDockPanel(briraVik.bridaVik.TextConstants.std_Strings.getString(bsd_TextTablesIDs.IDs_Punktkonstruktionen_Punktgruppen),
                                                      false, xctrlPunktkonstruktionPunktgruppen._Instance);
        }

        private void iPunktkonstruktionBogenschnitt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionAusBogenschnitt._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance);
            MainForm._Instance.addControlToDockPanel(briraVik.bridaVik.TextConstants.std_Strings.getString(bsd_TextTablesIDs.IDs_Punktkonstruktionen_Bogenschnitt),
                                                      false, xctrlPunktkonstruktionAusBogenschnitt._Instance);
        }

        private void iPunktkonstruktionPunktInEbene_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionPunktInEbene._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance);
            MainForm._Instance.addControlToDockPanel(briraVik.bridaVik.TextConstants.std_Strings.getString(bsd_TextTablesIDs.IDs_Punktkonstruktionen_PunktInEbene),
                                                      false, xctrlPunktkonstruktionPunktInEbene._Instance);
        }

        private void iPunktkonstruktionFlaechenschwerpunkt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionFlaechenschwerpunkt._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance);
            MainForm._Instance.addControlToDockPanel(briraVik.bridaVik.TextConstants.std_Strings.getString(bsd_TextTablesIDs.IDs_Punktkonstruktionen_FlächenschwerpunktFläche),
                                                      false, xctrlPunktkonstruktionFlaechenschwerpunkt._Instance);
        }

        private void barButtonItemExportOkstra_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bridaVik.dgmModuleUI._Instance.ExportOkstra();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
