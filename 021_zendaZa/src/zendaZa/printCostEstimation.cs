/*
 * Prints the cost estimation as a PDF report. Each PrintRowCostContainer gets a bold title, and
 * each of its activities gets a heading line followed by its formula rows, with the result
 * right-aligned and a unit that depends on the list type. Create loads the page template, which
 * sets the first and last row positions, and rytabelle tracks the current vertical position across
 * all helpers. Only formula rows go through testPageBreak, which starts a new page once the
 * position has passed the last row and notes the previous page number at the top of the new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Root.Reports;

using RalleVia;
using solvino;
using callator;

namespace zendaZa;


//---------------------------------------------------------------------------

public class printCostEstimation : Report
{
    private List<PrintRowCostContainer> printContainers;
    private Page page;
    private double firstRowY;
    private double lastRowY;



    private FontDef fd;
    private FontProp fp;
    private FontProp fpM;
    private FontProp fp_Title;
    private FontProp fp_Title2;
    private PenProp pen;
    private CostEstimationListTypes listType;
    private double rXTab1 = 30.0;
    private double rXTab2 = 100.0;
    private double rXTab5 = 175.0;
    private double rXTabunit = 180.0;
    private double rytabelle = 50.0;
    /// <summary>
    /// Unit printed beside each formula result. The constructor replaces it for VOLUMES and
    /// INVESTIGATIONFIELD, and other list types keep this text.
    /// </summary>
    private string sumUnit = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(166263);
    public printCostEstimation(List<PrintRowCostContainer> PrintContainerList, CostEstimationListTypes costEstimationListType)
    {
        fd = new FontDef(this, FontDef.StandardFont.Helvetica);
        fp = new FontPropMM(fd, 1.9);
        fpM = new FontPropMM(fd, 1.5);
        fp_Title = new FontPropMM(fd, 2.5);
        fp_Title.bBold = true;
        fp_Title2 = new FontPropMM(fd, 2);
        fp_Title2.bBold = true;
        printContainers = PrintContainerList;
        listType = costEstimationListType;

        switch (listType)
        {
            case CostEstimationListTypes.VOLUMES:
                sumUnit = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(80281);
                break;
            case CostEstimationListTypes.INVESTIGATIONFIELD:
                sumUnit = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177809);
                break;
        }
    }

    protected override void Create()

    {
        pen = new PenProp(this, 1.0);


        garvotor_templateType tt = garvotor_templateType.countVolumeObject3D;

        // laden des aktuellen Templates
        string sOut = "";
        // On a template error the message is shown and no page is created.
        if (pdfTools._Instance.readTemplateFromFile(this, fd, tt, out firstRowY, out lastRowY, out sOut) == garvotor_TemplateReadStatus.error)
        {
            System.Windows.Forms.DialogResult r = garvotorMessageBox.ShowMessage(sOut, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1549), null);
            return;
        }
        // da Rumpf auf DIN A4 genormt ist, wird der Top-Offset aus der DefDatei noch um 
        // 1,5 Zeilen vergrößert
        firstRowY += fp_Title.rLineFeedMM * 1.5;

        // firstRowY has to be adjusted before this call, because newPage copies it into rytabelle.
        newPage();


        foreach (PrintRowCostContainer pp in printContainers)
        {
            //neue Zuordnungsgruppe

            printTitle(pp.Description, fp_Title, true);

            // Each activity takes a heading line, its formula rows, and one empty line after them.
            foreach (PrintActivityContainer ac in pp.PrintList)
            {
                // The heading joins the activity description with its QTO type and is written
                // without a page-break check.
                page.AddMM(rXTab1, rytabelle, new RepString(fp, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177688) + ac.Description + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177717) + ac.QTO_Type));
                rytabelle = rytabelle + fp.rLineFeedMM;

                foreach (PrintRowCost rr in ac.PrintList)
                {
                    printFormulaRow(rr);
                }


                rytabelle = rytabelle + fp.rLineFeedMM;
            }
        }
    }

    private void printTitle(string comment, FontProp titleFont, bool doLinefeedBefore)
    {
        // With doLinefeedBefore, the title is pushed down by 1.2 title line heights to separate
        // groups. The step after the title uses the body font height.
        if (doLinefeedBefore) rytabelle = rytabelle + titleFont.rLineFeedMM * 1.2;
        page.AddMM(rXTab1, rytabelle, new RepString(titleFont, comment));
        rytabelle = rytabelle + fp.rLineFeedMM;
    }

    private void printSumRow(string descr, double zValue, string unit)
    {
        // The line feed before the page test leaves an empty line above the sum, and the test may
        // then move the sum to a new page.
        rytabelle = rytabelle + fp.rLineFeedMM;
        testPageBreak(1, 0, false);
        page.AddMM(rXTab1, rytabelle, new RepString(fp, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(92380) + descr));
        page.AddRightMM(rXTab5, rytabelle, new RepReal64(fp, zValue, exportD11._Instance.printFormat));
        page.AddMM(rXTabunit, rytabelle, new RepString(fp, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(93253) + unit + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(64078)));
        rytabelle = rytabelle + fp.rLineFeedMM;
    }
    private void printFormulaRow(PrintRowCost row)
    {
        // The check runs before writing, so a row moves to a new page only when the position is
        // already past lastRowY. A row may therefore start exactly at lastRowY.
        testPageBreak(1, 0, false);
        page.AddMM(rXTab1, rytabelle, new RepString(fp, row.Description));
        page.AddMM(rXTab2, rytabelle, new RepString(fp, row.Formula));
        page.AddRightMM(rXTab5, rytabelle, new RepReal64(fp, row.result, exportD11._Instance.printFormat));
        page.AddMM(rXTabunit, rytabelle, new RepString(fp, sumUnit));
        rytabelle = rytabelle + fp.rLineFeedMM;
    }

    private void newPage()
    {

        page = new Page(this);
        // The header uses today's date rather than a parameter, and the row position returns to
        // firstRowY.
        pdfTools._Instance._A4Page.printTemplate(page, page.iPageNo, DateTime.Now.ToShortDateString(), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177748), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(16543));
        rytabelle = firstRowY;
    }

    private void testPageBreak(int normalRows, int headerRows, bool isFirstBreak)
    {
        // Umbruchtest
        double requiredSpace = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
        // der Über- und Umbruch bei der ersten Zeile muss etwas anders bestimmt werden ...

        if (isFirstBreak)
        {
            // First-break rule: for content under 240 mm when the position is already below 100
            // mm, break only if the content won't fit. For example, rytabelle 250, requiredSpace
            // 30 and lastRowY 270 give 280 > 270, so a new page starts. Otherwise, break when less
            // than 20 mm remain.
            if ((requiredSpace < 240) && (rytabelle > 100))
            {
                if (rytabelle + requiredSpace > lastRowY)
                {
                    newPage();
                }
            }
            else if ((lastRowY - rytabelle) < 20)
            {
                newPage();
            }
        }
        else
        {
            // Later breaks ignore requiredSpace and only compare the current position with
            // lastRowY.
            if (rytabelle > lastRowY)
            {
                // The page number is read before newPage replaces page, so the continuation line
                // names the page just left.
                int PageN = page.iPageNo;
                newPage();
                page.AddMM(rXTab1, rytabelle, new RepString(fp, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(109420) + PageN.ToString()));
                rytabelle = rytabelle + fp.rLineFeedMM;
            }
        }
    }
    //-----------------------------------------------------------------------------------
}
