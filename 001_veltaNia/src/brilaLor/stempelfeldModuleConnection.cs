/*
 * Exposes the title block module to the host through one instance, built by the static
 * initializer, that registers itself as InterfaceModuleStempelfeld._Instance. It passes interface
 * calls on to the stempelfeld singleton, DrawFunctions or ProjectData. Variable values reach the
 * host as a two-column string table built by IF_CreateDatafieldTable and filled by
 * IF_LoadVariableDataToTable. Edits come back through IF_SaveVariableDataFromTable, which only
 * takes over free-text variables.
 */
using System;
using System.Data;
using GeometrieManager;
using solsaBex;
using lorlaZa;


namespace brilaLor
{
    /// <summary>
    /// Sealed singleton that connects the title block module to the host through the
    /// isl_interface_stempelfeld interface, and passes every call on to the stempelfeld
    /// singleton.
    /// </summary>
    public sealed class stempelfeldModuleConnection : caltaBex.ModuleBase, isl_interface_stempelfeld
    {
        /// <summary>
        /// The static initializer runs the private constructor, which registers the object with
        /// InterfaceModuleStempelfeld before any caller can reach it.
        /// </summary>
        private static stempelfeldModuleConnection _instance = new stempelfeldModuleConnection();

        private stempelfeldModuleConnection()
        {

            _instance = this;
            InterfaceModuleStempelfeld._Instance = this;

        }

        public static stempelfeldModuleConnection _Instance
        {
            get
            {
                return _instance;
            }
        }

        public DataTable IF_CreateDatafieldTable()
        {
            DataTable datafield = new DataTable();
            // Both column names come from localized strings, and the load and save methods index
            // rows by the same strings, so they expect a table built here in the same language.
            DataColumn columnAttribut = datafield.Columns.Add(localizationString._Instance.getText(34938, ""), typeof(System.String));
            DataColumn columnValue = datafield.Columns.Add(localizationString._Instance.getText(35727, ""), typeof(System.String));

            return datafield;
        }

        public void IF_LoadVariableDataToTable(DataTable dtb)
        {

            // The stored text of the Projektname, Auftraggeber, Datum and both scale variables is
            // first refreshed from its live source. Then one row of name and shown text is added
            // per variable, in list order, duplicates included.
            foreach (garvotorTextVariable tv in stempelfeld._Instance._TextVariablenList)
            {
                if (tv._Typ == InterfaceModuleStempelfeld.VariablenTypen.Projektname)
                {
                    tv.Text = WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;

                }
                if (tv._Typ == InterfaceModuleStempelfeld.VariablenTypen.Auftraggeber)
                {
                    tv.Text = WelvaNix.Projekt._Instance._Projektinformationen._Auftraggeber;

                }
                if (tv._Typ == InterfaceModuleStempelfeld.VariablenTypen.Datum)
                {
                    tv.Text = System.DateTime.Today.ToShortDateString();

                }
                if (tv._Typ == InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Hoehe)
                {
                    tv.Text = "M 1:" + PrintPreviewData.MassstabValueY.ToString();

                }
                if (tv._Typ == InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Laenge)
                {
                    tv.Text = "M 1:" + PrintPreviewData.MassstabValueX.ToString();

                }

                DataRow dr = dtb.NewRow();
                dr[localizationString._Instance.getText(34938, "")] = tv.Name;
                dr[localizationString._Instance.getText(35727, "")] = tv.Text;

                dtb.Rows.Add(dr);
            }
        }

        public void IF_SaveVariableDataFromTable(DataTable dtb)
        {
            foreach (DataRow dr in dtb.Rows)
            {

                foreach (garvotorTextVariable tv in stempelfeld._Instance._TextVariablenList)
                {

                    // Rows are matched to variables by comparing names with string.CompareTo,
                    // which is culture-sensitive. Only Freier_Text variables take the new value,
                    // and the project data is saved after each such update, with the save result
                    // ignored. Rows that match no variable, and variables of other types, are left
                    // unchanged.
                    if (tv.Name.CompareTo(dr[localizationString._Instance.getText(34938, "")].ToString()) == 0)
                    {
                        if (tv._Typ == InterfaceModuleStempelfeld.VariablenTypen.Freier_Text)
                        {
                            tv.Text = dr[localizationString._Instance.getText(35727, "")].ToString();

                            bool bErfolg = ProjectData.Instance.Save();

                        }
                    }
                }

            }
        }

        public void IF_DrawToDisplayList(solsaBex.garvotor_interface_graphic_displaylist displaylist, bool withPoints)
        {
            // The explicit cast throws InvalidCastException for any display list that is not a
            // localDisplayList.
            DrawFunctions._Instance.drawGeometry((localDisplayList)displaylist, withPoints);
        }


        public void IF_ProjectDataLoad(string filepath)
        {
            // The load result is discarded, so the host gets no sign of failure.
            bool bResult = ProjectData.Instance.Load(filepath);
        }

        public void IF_ProjectDataShowForm()
        {
            bool bResult = ProjectData.Instance.ShowForm();
        }

        public double IF_GetFrameWidth()
        {
            return stempelfeld._Instance._Frame._Width;
        }

        public double IF_GetFrameHeight()
        {
            return stempelfeld._Instance._Frame._Height;
        }

        public void IF_SetVariableByType(InterfaceModuleStempelfeld.VariablenTypen typ, object value)
        {

            // The success flag of setVariableByType is dropped, so the host cannot tell whether a
            // variable of that type existed.
            stempelfeld._Instance.setVariableByType(typ, value);
        }
    }

}
