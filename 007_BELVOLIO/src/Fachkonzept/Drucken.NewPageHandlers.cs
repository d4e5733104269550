/*
 * Builds the page header whenever a report layout manager asks for a new container.
 * Tlm_NewContainer handles the table layout manager's event: it opens a page, writes a fixed
 * header with company, page number, date, project and axis, and adds extra position or horizon
 * lines depending on displayString. It then writes a caption chosen from displayString, switches
 * most reports to landscape and places the supplied container on the page. NewContainer handles
 * the flow layout manager's event and only opens a page, without a header.
 */
namespace BELVOLIO.Fachkonzept
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using BELVOLIO.Visualisierung;
    using Root.Reports;

    public partial class Drucken : Report
    {
        /// <summary>
        /// Runs once per new container from the table layout manager, so each overflowing table
        /// starts on a freshly headed page.
        /// </summary>
        public void Tlm_NewContainer(object oSender, TlmBase.NewContainerEventArgs ea)
        {
            // The page is created before anything is drawn because every following AddLT_MM call
            // targets page_Cur.
            new Page(this);
            // The flag is cleared because the page created above is about to receive a header and
            // a container.
            this.hasEmptyRestPage = false;

            // Coordinates are millimetres from the top left. The company name sits at y=7, the
            // rule under the header block at y=18, and the report caption at y=13, between them.
            page_Cur.AddLT_MM(10.0, 7.0, new RepString(this.fpCompany, this.companyName));
            page_Cur.AddLT_MM(10.0, 18.0, new RepLineMM(this.pp_normal, 277.0, 0.0));
            page_Cur.AddLT_MM(250.0, 7.0, new RepString(this.fpColumnSurface, "SEITE " + this.page_Cur.iPageNo.ToString()));
            page_Cur.AddLT_MM(250.0, 13.0, new RepString(this.fpColumnSurface, "DATUM " + dateString));
            page_Cur.AddLT_MM(10.0, 21.0, new RepString(this.fpColumnSurfaceBold, "PROJEKT"));
            page_Cur.AddLT_MM(70.0, 21.0, new RepString(this.fpColumnSurface, projName));
            page_Cur.AddLT_MM(10.0, 27.0, new RepString(this.fpColumnSurfaceBold, "TRASSE"));
            page_Cur.AddLT_MM(70.0, 27.0, new RepString(this.fpColumnSurface, actSelAxisName));

            // The position lines are written only when pBreak is set. Without it, these two report
            // types get just the common header and caption.
            if (displayString == "PositionVgl" || displayString == "Tabelle")
            {
                if (pBreak)
                {
                    page_Cur.AddLT_MM(10.0, 33.0, new RepString(fpColumnSurfaceBold, "Position:"));
                    // Only the text before the first underscore is shown. For example, "A12_3"
                    // with description "Weiche" prints "A12 , Weiche".
                    if (positionName.Contains("_"))
                    {
                        page_Cur.AddLT_MM(70.0, 33.0, new RepString(fpColumnSurface, (positionName.Substring(0, positionName.IndexOf("_")) + " , ") + positionBezeichnung));
                    }
                    else
                    {
                        page_Cur.AddLT_MM(70.0, 33.0, new RepString(fpColumnSurface, (positionName + " , ") + positionBezeichnung));
                    }
                    page_Cur.AddLT_MM(10.0, 39.0, new RepString(fpColumnSurfaceBold, "Horizontbezeichnung:"));
                    // Single quotes are doubled so names that contain them stay valid in the
                    // DataTable filter expression. If positionNumber is null, the ?. yields null
                    // and the interpolation inserts nothing, so the filter compares against ''.
                    DataTable horizonDataTable = mainForm.createFilteredSortedDataTable("vError", $"Axis_Id = {mainForm.ActSelectedAxisID} AND PositionName = '{positionName.Replace("'", "''")}' AND PositionNr = '{positionNumber?.Replace("'", "''")}'", "", "", null);
                    // Only the first matching row supplies the horizon name. With no match, the
                    // label is printed with an empty value.
                    if (horizonDataTable.Rows.Count > 0)
                    {
                        page_Cur.AddLT_MM(70.0, 39.0, new RepString(fpColumnSurface, horizonDataTable.Rows[0]["HorizontName"].ToString()));
                    }
                    page_Cur.AddLT_MM(10.0, 45.0, new RepString(fpColumnSurfaceBold, "Positionsnummer:"));
                    page_Cur.AddLT_MM(70.0, 45.0, new RepString(fpColumnSurface, positionNumber));
                }
            }
            // Unlike the branch above, this one does not depend on pBreak. It swaps the rows,
            // putting the position number at y=39 and the horizon at y=45, and it takes the
            // horizon from horizonName rather than from a query.
            if (displayString == "PositionIsolVgl")
            {
                page_Cur.AddLT_MM(10.0, 33.0, new RepString(fpColumnSurfaceBold, "Position:"));
                page_Cur.AddLT_MM(70.0, 33.0, new RepString(fpColumnSurface, (positionName + " , ") + positionBezeichnung));
                page_Cur.AddLT_MM(10.0, 39.0, new RepString(fpColumnSurfaceBold, "Positionsnummer:"));
                page_Cur.AddLT_MM(70.0, 39.0, new RepString(fpColumnSurface, positionNumber));
                page_Cur.AddLT_MM(10.0, 45.0, new RepString(fpColumnSurfaceBold, "Horizontbezeichnung:"));
                page_Cur.AddLT_MM(70.0, 45.0, new RepString(fpColumnSurface, horizonName));
            }
            if (displayString == "Trennnath")
            {
                page_Cur.AddLT_MM(10.0, 33.0, new RepString(fpColumnSurfaceBold, "Quellhorizont:"));
                page_Cur.AddLT_MM(70.0, 33.0, new RepString(fpColumnSurface, sourceHorizon));
                page_Cur.AddLT_MM(10.0, 39.0, new RepString(fpColumnSurfaceBold, "Zielhorizont:"));
                page_Cur.AddLT_MM(70.0, 39.0, new RepString(fpColumnSurface, destinationHorizon));
            }
            if (displayString == "Aufrufe der Position")
            {
                page_Cur.AddLT_MM(10.0, 33.0, new RepString(fpColumnSurfaceBold, "Quellhorizont:"));
                page_Cur.AddLT_MM(70.0, 33.0, new RepString(fpColumnSurface, (positionName + " , ") + positionBezeichnung));
            }

            // Exactly one caption is written for each known displayString. Any other value leaves
            // the caption line blank.
            if (displayString == "SummaryTable")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "S U M M A R Y"));
            }
            else if (displayString == "BlockKennzahlenDruck")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Blockkennzahl"));
            }
            else if (displayString == "FilterSaetze")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Filtersätze"));
            }
            else if (displayString == "Haltepunkte")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Haltepunkte"));
            }
            else if (displayString == "Tabelle")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Tabelle"));
            }
            else if (displayString == "PositionVgl")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Horizontvergleich"));
            }
            else if (displayString == "Richtungsvergleich")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Richtungsvergleich"));
            }
            else if (displayString == "VglStationsabstaende")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Vergleich Positionshorizonte"));
            }
            else if (displayString == "AbweichungTopo")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Änderung der topographischen Referenz"));
            }
            else if (displayString == "KruemmungsSP")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Krümmungssprung"));
            }
            else if (displayString == "PositionIsolVgl")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Istlagevergleich"));
            }
            else if (displayString == "SonderpunkteSummary")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Sonderpunkttabelle"));
            }
            else if (displayString == "Filterliste")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Filterliste"));
            }
            else if (displayString == "Aufrufe der Position")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Aufrufe der Position"));
            }
            else if (displayString == "PositionUebernahmeStatus")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Übernahmestatus"));
            }
            else if (displayString == "Trennnath")
            {
                page_Cur.AddLT_MM(10.0, 13.0, new RepString(fpCaption, "Gleisverschiebung"));
            }

            // Only the "Filterliste" report keeps the page's default orientation.
            if (displayString != "Filterliste")
            {
                page_Cur.SetLandscape();
            }
            // The container is anchored by its bottom edge at rPosBottomLand, so its top is that
            // value minus its height. For example, 200 − 150 puts the top at y=50 mm, just below
            // the header rows, which end at y=45.
            page_Cur.AddLT_MM(10.0, this.rPosBottomLand - ea.container.rHeightMM, ea.container);
        }

        /// <summary>
        /// Handles the flow layout manager's request by adding a blank page only. No header is
        /// drawn and the container is not placed here.
        /// </summary>
        private void NewContainer(object oSender, FlowLayoutManager.NewContainerEventArgs ea)
        {
            new Page(this);
        }
    }
}
