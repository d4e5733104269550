/*
 * Renders a settlement-area report as a table of the triangles of the wrapped Abrechnungsflaeche.
 * The vertex and triangle overrides hand that object's geometry to the ReportAreaFunction base.
 * Create then reads the base's triangleTable in EntryNo order and writes one eight-column row per
 * entry, followed by the summed 3D area. Subclasses only choose the header text through
 * GetDescription.
 */
using System.Collections.Generic;
using bridaVik;
using briraVik.bridaVik.Abrechnungsflaechen;
using zalroRia;
using System.Data;
using Root.Reports;
using valtenia.VectorGeometry;

namespace briraVik.bridaVik
{
    public class ReportAbrechnungsflaeche : ReportAreaFunction
    {
        protected Abrechnungsflaeche abrechnungsflaeche;

        /// <summary>
        /// Protected, so only subclasses can build the report. It switches off
        /// showBaseHeightForVolumina before storing the area whose geometry every later override
        /// reads.
        /// </summary>
        protected ReportAbrechnungsflaeche(Abrechnungsflaeche _abrechnungsflaeche)
        {
            showBaseHeightForVolumina = false;
            abrechnungsflaeche = _abrechnungsflaeche;
        }
        /// <summary>
        /// The base returns an empty string, so the header stays blank unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual string GetDescription()
        {
            return "";
        }

        protected override List<TriangulationPoint> GetVertices()
        {
            return abrechnungsflaeche.GetVertices();
        }

        protected override Dictionary<int, Triangle> GetTriangles()
        {
            return abrechnungsflaeche.triangles;
        }

        protected override void Create()
        {
            fd = new FontDef(this, "Arial");
            FontProp fp1 = new FontPropMM(fd, 1.9);
            FontProp fp2 = new FontPropMM(fd, 1.7);
            // fp2_bold has the same 1.9 mm size as fp1 but is bold. The table manager uses it as
            // its default font, and the final total row uses it too.
            FontProp fp2_bold = new FontPropMM(fd, 1.9);
            fp2_bold.bBold = true;
            using (TableLayoutManager tlm = new TableLayoutManager(fp2_bold))
            {
                header = this.GetDescription();
                // The container height is the page span between rPosTop and rPosBottom. When a
                // container fills up, the eNewContainer event calls Tlm_NewContainer.
                tlm.rContainerHeightMM = rPosBottom - rPosTop;
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.LightGray);
                tlm.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 1;
                tlm.cellDef.rAlignV = 0.5;

                const double breiteKoord = 15;
                const double breiteAreal = 18;
                const double breiteVolumen = 18;
                // The column indices 0 to 7 in the Add calls below follow this creation order, so
                // reordering columns here needs the same change in the row loop.
                new TableLayoutManager.ColumnMM(tlm, "Punkt-ID", breiteKoord).rAlignH = 0.5;
                new TableLayoutManager.ColumnMM(tlm, "RW", breiteKoord).rAlignH = 0.5;
                new TableLayoutManager.ColumnMM(tlm, "HW", breiteKoord).rAlignH = 0.5;
                new TableLayoutManager.ColumnMM(tlm, "Z", breiteKoord).rAlignH = 0.5;
                new TableLayoutManager.ColumnMM(tlm, "Areal 3D (m²)", breiteAreal);
                new TableLayoutManager.ColumnMM(tlm, "Z min (m)", breiteVolumen);
                new TableLayoutManager.ColumnMM(tlm, "Z max (m)", breiteVolumen);
                new TableLayoutManager.ColumnMM(tlm, "Volumen (m³)", breiteVolumen);

                tlm._rowDef.rPreferredHeightMM = 4.0;
                // Sorting by EntryNo ascending makes the row order independent of the order in
                // which rows were inserted into triangleTable.
                foreach (DataRowView dataRow in new DataView(triangleTable) { Sort = "EntryNo ASC" })
                {
                    tlm.NewRow();
                    tlm.Add(0, new RepString(fp2, dataRow["PointID"].ToString()));
                    tlm.Add(1, new RepString(fp2, dataRow["PointRW"].ToString()));
                    tlm.Add(2, new RepString(fp2, dataRow["PointHW"].ToString()));
                    tlm.Add(3, new RepString(fp2, dataRow["PointZ"].ToString()));
                    // These four cells must hold doubles, because the direct casts throw on any
                    // other content, including DBNull.
                    tlm.Add(4, new RepString(fp2, FormatDouble((double)dataRow["Area3DDisplay"])));
                    tlm.Add(5, new RepString(fp2, FormatDouble((double)dataRow["VolumeZMinDisplay"])));
                    tlm.Add(6, new RepString(fp2, FormatDouble((double)dataRow["VolumeZMaxDisplay"])));
                    tlm.Add(7, new RepString(fp2, FormatDouble((double)dataRow["VolumeDisplay"])));
                }
                // The first two NewRow calls leave blank spacer rows. The third row carries only
                // the 3D area total, placed under the Areal 3D column (index 4).
                tlm.NewRow();
                tlm.NewRow();
                tlm.NewRow();
                tlm.Add(4, new RepString(fp2_bold, FormatDouble(summeArea3D)));
            }
        }

    }

}
