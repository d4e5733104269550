/*
 * Prints a table of components and their values from a DataTable as a PDF report on a page
 * template. isl_OrderParam carries the print date and user text shown in each page header. Create
 * loads the template, which supplies the first and last usable row positions, then writes a title
 * and one row per DataRow. It starts a new page whenever the current row position has passed the
 * last row. newPage is the only place that resets the row position, so every page starts at the
 * same offset below the template header.
 */
using System;
using System.Windows.Forms;
using Root.Reports;
using RalleVia;
using System.Data;
using solvino;
using fennoNor;
using callator;

namespace zendaZa;

public class isl_OrderParam
{
    public double area;
    public double borderlength;
    public DateTime printDate = System.DateTime.Now;
    public String UserDescription = "";
}

public class isl_OrderList : Report
{
    Page page;
    isl_OrderParam localParam;
    /// <summary>
    /// Row limits in millimetres from the template. readTemplateFromFile sets them in Create before
    /// any page exists.
    /// </summary>
    private double firstRowY;
    private double lastRowY;

    // die Fonts
    private FontDef fd;
    private FontProp fp;
    private FontProp fpM;
    private FontProp fp_Title;
    private PenProp pen;
    private double rXTab1 = 30.0;
    private double rXTab3 = 100.0;
    private double rXTab4 = 130.0;
    private double rXTab5 = 175.0;
    private double rXTabunit = 180.0;
    /// <summary>
    /// Current vertical write position. The starting 50 is replaced by firstRowY as soon as newPage
    /// runs.
    /// </summary>
    private double rytabelle = 50.0;

    private DataTable dtResult;

    public isl_OrderList(DataTable dtResultExt, isl_OrderParam localParamExt)
    {
        fd = new FontDef(this, FontDef.StandardFont.Helvetica);
        fp = new FontPropMM(fd, 1.9);

        fp_Title = new FontPropMM(fd, 2.5);       // 2,5mm hohe Schrift mit den Attributen
        fp_Title.bBold = true;              // fett (CapHeight)
        dtResult = dtResultExt;
        localParam = localParamExt;
    }

    protected override void Create()

    {
        pen = new PenProp(this, 1.0);


        garvotor_templateType tt = garvotor_templateType.countVolumeObject3D;

        // laden des aktuellen Templates
        string sOut = "";
        // On a template error the report shows the message and ends without creating any page.
        if (pdfTools._Instance.readTemplateFromFile(this, fd, tt, out firstRowY, out lastRowY, out sOut) == garvotor_TemplateReadStatus.error)
        {
            System.Windows.Forms.DialogResult r = garvotorMessageBox.ShowMessage(sOut, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1549), null);
            return;
        }
        // da Rumpf auf DIN A4 genormt ist, wird der Top-Offset aus der DefDatei noch um 
        // 1,5 Zeilen vergrößert
        firstRowY = firstRowY + fp_Title.rLineFeedMM * 1.5;

        // The offset must be added before this first newPage, because newPage copies firstRowY
        // into rytabelle.
        newPage();

        // The title is written at the first row of page one, and two body line feeds leave space
        // below it.
        page.AddMM(rXTab1, rytabelle, new RepString(fp_Title, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177822)));
        rytabelle = rytabelle + fp.rLineFeedMM;
        rytabelle = rytabelle + fp.rLineFeedMM;

        double val3 = 0, val2 = 0, val1 = 0, val0 = 0;
        String sunit = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177871);
        string sBauteil = "";
        foreach (DataRow dr in dtResult.Rows)
        {

            // Bauteilname anpassen (mit "..." abschließen)
            sBauteil = dr[0].ToString();
            // Names longer than 55 characters are cut to 55 and a suffix is appended. Shorter
            // names print unchanged.
            if (sBauteil.Length > 55)
            {
                sBauteil = sBauteil.Substring(0, 55) + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21009);
            }

            if (rytabelle > lastRowY)
            {
                newPage();
            }
            page.AddMM(rXTab1, rytabelle, new RepString(fp, sBauteil));

            // Parsing uses the current culture. A value that does not parse prints as 0, because
            // TryParse sets its out value to 0 on failure.
            Boolean parseOK3 = Double.TryParse(dr[1].ToString(), out val3);
            Boolean parseOK2 = Double.TryParse(dr[2].ToString(), out val2);
            Boolean parseOK1 = Double.TryParse(dr[3].ToString(), out val1);

            page.AddMM(rXTab3, rytabelle, new RepString(fp, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(89350) + fennoNor.garvotorFormat.format(val3, 3) + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(106797)));
            page.AddMM(rXTab4, rytabelle, new RepString(fp, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(89256) + fennoNor.garvotorFormat.format(val2, 3) + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(108380)));
            // Column 5 decides the last column. If it is empty, column 3 prints as is with one
            // unit; if it is a number, column 3 is multiplied by it and printed with another unit.
            // Example: column 3 = 2.5 and column 5 = 4 print 10.
            if (dr[5].ToString() == "")
            {
                page.AddRightMM(rXTab5, rytabelle, new RepReal64(fp, val1, exportD11._Instance.printFormat));
                sunit = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177871);
            }
            else if (Double.TryParse(dr[5].ToString(), out val0))
            {
                page.AddRightMM(rXTab5, rytabelle, new RepReal64(fp, val0 * val1, exportD11._Instance.printFormat));
                sunit = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(88981);
            }
            page.AddMM(rXTabunit, rytabelle, new RepString(fp, sunit));
            // A row that would start below lastRowY is drawn on a new page.
            rytabelle = rytabelle + fp.rLineFeedMM;

        }


    }

    private void newPage()
    {

        page = new Page(this);
        // Stamps the template with the page number, the parameter's print date and the user
        // description, then moves the row position back to the top.
        pdfTools._Instance._A4Page.printTemplate(page, page.iPageNo, localParam.printDate.ToShortDateString(), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177876), localParam.UserDescription);
        rytabelle = firstRowY;
    }

}
