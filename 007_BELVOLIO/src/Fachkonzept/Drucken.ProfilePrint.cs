using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Root.Reports;


namespace BELVOLIO.Fachkonzept
{
    public partial class Drucken : Report
    {

        /// <summary>
        /// Reads every setting from drawItems by position, so those entries must have the expected
        /// types: strings parseable as int or double where parsed, bool flags and PointF[] arrays.
        /// A parse failure or a wrong cast throws out of the method. Only failures while loading
        /// the logo and the arrow image are caught, and those are reported in a message box.
        /// </summary>
        private void printProfile()
        {
            // Layout values in millimetres for the active layout. C is the length of the top frame
            // line starting at G, D the y of the grid top, E the grid width starting at F, H the
            // height of the frame sides at G and N, J the row middle line length from K, L and M
            // the title block width and height, O and P the frame top and bottom, Q and R the
            // title block row heights, S the grid row height, and T and U offsets within the title
            // block.
            float C = 0, D = 0, E = 0, F = 0, G = 0, H = 0, J = 0, K = 0, L = 0;
            float M = 0, N = 0, O = 0, P = 0, Q = 0, R = 0, S = 0, T = 0, U = 0;
            // 1.4142 is about the square root of 2, the ratio between matching sides of the two
            // paper sizes; for example 297 mm × 1.4142 ≈ 420 mm.
            float scaleFactor = 1.4142f; /* DIN-A4 to DIN-A3 */
            int i = 0, j = 0, k = 0;
            // Length of one profile record. For example, if drawItems[12] is 39, records are 40
            // entries long and series groups sit at counter+8, counter+12 up to counter+36, which
            // is eight series.
            int profixes = int.Parse(drawItems[12].ToString()) + 1;
            // Upper bound for the number of grid rows; reduced per record below by the flagged
            // series that hold no points.
            int maxGraphs = int.Parse(drawItems[13].ToString());
            // Plot origin in millimetres; every series point maps to ursprung + point × 10 ×
            // proMass.
            PointF ursprung = new PointF(0, 0);      /* Abszissennullpunkt Profil */
            String stationierung = drawItems[10].ToString();
            String Ausdruck = drawItems[14].ToString();
            String Massstab = drawItems[15].ToString();
            String profil = "";
            String proPlusIndex = "";
            String proLaTyp = drawItems[6].ToString();
            String proHaLi = drawItems[7].ToString();
            String proUnit = drawItems[8].ToString();
            String proAsName = drawItems[9].ToString();
            String proPlDa = drawItems[11].ToString();
            double D1 = 0;
            double D2 = 0;
            double proMass = 0;
            double gesVar = 0;
            int cnt = 0;
            // Field reset here and incremented once per record that is actually drawn.
            emptyCount = 0;

            // The logo size fields are multiplied in place, once per call and before any record is
            // drawn, so the logo grows with the A3 layout.
            if (Ausdruck == A.Bib.Get("Querformat"))
            {
                newWidthMM = newWidthMM * scaleFactor;
                newHeightMM = newHeightMM * scaleFactor;
                /*
                                    DIN-A4 --> DIN-A3 quer 
                                    b=297mm; h=420mm;
                */

            }
            // Declared outside the record loop and overwritten for every segment; tPosX is also
            // reused for the red reference line.
            double X_Step, Y_Step, X1_Step, Y1_Step, h_stepA, w_stepB, tPosX, tPosY, x2, y2;
            // counter points at the first entry of each record, which is the profile name. The
            // loop runs while counter is below Count - 1.
            for (int counter = 16; counter < drawItems.Count - 1; counter += profixes)
            {

                /* pruefen auf leere Profildaten */
                j = maxGraphs;
                /* pruefen auf 
                 * definierte Profilachsen
                 */
                for (int mm = counter + 8; mm < counter + profixes; mm += 4)
                {
                    // A series counts as empty only if its point array exists, holds zero points
                    // and its flag at mm - 1 is true. Each such series removes one grid row from
                    // j, so with maxGraphs 3 and one flagged empty array j becomes 2.
                    if (drawItems[mm] != null)
                    {
                        if (((PointF[])drawItems[mm]).Length == 0)
                        {
                            if ((bool)drawItems[mm - 1])
                            {
                                j = j - 1;
                            }
                        }
                    }
                }
                // A record whose flagged series are all empty gets no page content, no container
                // and no increment of i.
                if (j == 0) // leer, weiter zum naechsten Profil                     
                {
                    continue;
                }
                emptyCount++;  /* zaehlt tatsaechlich gedruckte Profile */


                // The four layout blocks compare both settings with the non-short-circuit &, which
                // gives the same result as && for these bools. If no combination matches, the
                // layout values keep those of the previous record, or 0 for the first one.
                if ((Massstab == A.Bib.Get("VER")) & (Ausdruck == A.Bib.Get("Hmgross")))
                {
                    // The Hmgross layouts replace the three pens but leave fpProfileLabelBig and
                    // fpProfileCaption as they currently are.
                    pp_thick = new PenProp(this, 1.5, Color.Black);
                    pp_normal = new PenProp(this, 0.4, Color.Black);
                    pp_thin = new PenProp(this, 0.2, Color.Red);

                    L = 100f;
                    // Q, the height of the first title block row, depends on proUnit equalling
                    // "x". The logo offsets further down compensate for this difference.
                    if (proUnit == "x")
                    {
                        Q = 10f;
                    }
                    else
                    {
                        Q = 12f;
                    }
                    R = 7;
                    T = 5;
                    U = 6;

                    // The title block type moves the grid top D up by 20 mm per row, and the block
                    // height M shrinks as P grows. For example, with the "2" block and j = 3 this
                    // gives D = 241 - 60 = 181, the frame bottom at P = 241 and the block from 246
                    // to 291 mm.
                    if (drawItems[3].ToString() == A.Bib.Get("2"))
                    {
                        D = 241 - j * 20; M = 45f; H = 231f; P = 241f;
                    }
                    else if (drawItems[3].ToString() == A.Bib.Get("3"))
                    {
                        D = 256 - j * 20; M = 26f; H = 246f; P = 256f;
                    }
                    else if (drawItems[3].ToString() == A.Bib.Get("272"))
                    {
                        D = 270 - j * 20; M = 10f; H = 260f; P = 270f;
                    }
                    else
                    {
                        D = 285 - j * 20; M = 0f; H = 275f; P = 285f;
                    }
                    // The origin's y lies halfway between the frame top at 10 mm and the grid top;
                    // for D = 181 that is (181 - 10) / 2 + 10 = 95.5.
                    ursprung = new PointF(115, (D - 10) / 2 + 10);

                    // The frame runs from G = 32 to N = 200 and from O = 10 down to O + H. The
                    // grid runs from F = 5 across E = 195 mm, so it ends at N as well.
                    C = 170f;
                    E = 195f;
                    J = 171f;
                    G = 32f;
                    K = 29f;
                    N = 200f;
                    F = 5f;
                    O = 10f;
                    S = 20f;
                }

                // This landscape layout uses the same scheme as the block above but with wider x
                // values, ending at N = 290, and with the origin at x = 160.
                if ((Massstab == A.Bib.Get("HOR")) & (Ausdruck == A.Bib.Get("Hmgross")))
                {
                    pp_thick = new PenProp(this, 1.5, Color.Black);
                    pp_normal = new PenProp(this, 0.4, Color.Black);
                    pp_thin = new PenProp(this, 0.2, Color.Red);

                    L = 100f;
                    if (proUnit == "x")
                    {
                        Q = 10f;
                    }
                    else
                    {
                        Q = 12f;
                    }
                    R = 7;
                    T = 5;
                    U = 6;

                    if (drawItems[3].ToString() == A.Bib.Get("2"))
                    {
                        D = 156 - j * 20; M = 45f; H = 146f; P = 156f;
                    }
                    else if (drawItems[3].ToString() == A.Bib.Get("3"))
                    {
                        D = 171 - j * 20; M = 26f; H = 161f; P = 171f;
                    }
                    else if (drawItems[3].ToString() == A.Bib.Get("272"))
                    {
                        D = 185 - j * 20; M = 10f; H = 175f; P = 185f;
                    }
                    else
                    {
                        D = 200 - j * 20; M = 0f; H = 190f; P = 200f;
                    }
                    ursprung = new PointF(160, (D - 10) / 2 + 10);

                    C = 260f;
                    E = 285f;
                    J = 261f;
                    G = 32f;
                    K = 29f;
                    N = 290f;
                    F = 5f;
                    O = 10f;
                    S = 20f;
                }
 
                // Every length is multiplied by scaleFactor, and the pens and both header fonts
                // are rebuilt at the scaled sizes, so the whole drawing grows uniformly on the
                // larger sheet.
                if ((Massstab == A.Bib.Get("VER")) & (Ausdruck == A.Bib.Get("Querformat")))        /* a3 quer */
                {
                    pp_thick = new PenProp(this, 1.5 * scaleFactor, Color.Black);
                    pp_normal = new PenProp(this, 0.4 * scaleFactor, Color.Black);
                    pp_thin = new PenProp(this, 0.2 * scaleFactor, Color.Red);
                    fpProfileLabelBig = new FontProp(fdA, 8 * scaleFactor, Color.Black);
                    fpProfileCaption = new FontProp(fdTR, 12 * scaleFactor, Color.Black);

                    L = 100f * scaleFactor;
                    if (proUnit == "x")
                    {
                        Q = 10f * scaleFactor;
                    }
                    else
                    {
                        Q = 12f * scaleFactor;
                    }
                    R = 7 * scaleFactor;
                    T = 5 * scaleFactor;
                    U = 6 * scaleFactor;

                    if (drawItems[3].ToString() == A.Bib.Get("2"))
                    {
                        D = 241 * scaleFactor - j * 20 * scaleFactor; M = 45 * scaleFactor; H = 231 * scaleFactor; P = 241 * scaleFactor;
                    }
                    else if (drawItems[3].ToString() == A.Bib.Get("3"))
                    {
                        D = 256 * scaleFactor - j * 20 * scaleFactor; M = 26 * scaleFactor; H = 246 * scaleFactor; P = 256 * scaleFactor;
                    }
                    else if (drawItems[3].ToString() == A.Bib.Get("272"))
                    {
                        D = 270 * scaleFactor - j * 20 * scaleFactor; M = 10 * scaleFactor; H = 260 * scaleFactor; P = 270 * scaleFactor;
                    }
                    else
                    {
                        D = 285 * scaleFactor - j * 20 * scaleFactor; M = 0f;
                        H = 275 * scaleFactor; P = 285 * scaleFactor;
                    }
                    // The same midpoint rule as the unscaled origin, with the 10 mm frame top
                    // scaled as well.
                    ursprung = new PointF(115 * scaleFactor, (D - 10 * scaleFactor) / 2 + 10 * scaleFactor);

                    C = 170f * scaleFactor;
                    E = 195f * scaleFactor;
                    J = 171f * scaleFactor;
                    G = 32f * scaleFactor;
                    K = 29f * scaleFactor;
                    N = 200f * scaleFactor;
                    F = 5f * scaleFactor;
                    O = 10f * scaleFactor;
                    S = 20f * scaleFactor;
                }

                // This is the scaled counterpart of the HOR/Hmgross layout.
                if ((Massstab == A.Bib.Get("HOR")) & (Ausdruck == A.Bib.Get("Querformat")))        /* a3 quer */
                {
                    pp_thick = new PenProp(this, 1.5 * scaleFactor, Color.Black);
                    pp_normal = new PenProp(this, 0.4 * scaleFactor, Color.Black);
                    pp_thin = new PenProp(this, 0.2 * scaleFactor, Color.Red);
                    fpProfileLabelBig = new FontProp(fdA, 8 * scaleFactor, Color.Black);
                    fpProfileCaption = new FontProp(fdTR, 12 * scaleFactor, Color.Black);

                    L = 100f * scaleFactor;
                    if (proUnit == "x")
                    {
                        Q = 10f * scaleFactor;
                    }
                    else
                    {
                        Q = 12f * scaleFactor;
                    }
                    R = 7 * scaleFactor;
                    T = 5 * scaleFactor;
                    U = 6 * scaleFactor;

                    if (drawItems[3].ToString() == A.Bib.Get("2"))
                    {
                        D = 156 * scaleFactor - j * 20 * scaleFactor; M = 45 * scaleFactor; H = 146 * scaleFactor; P = 156 * scaleFactor;
                    }
                    else if (drawItems[3].ToString() == A.Bib.Get("3"))
                    {
                        D = 171 * scaleFactor - j * 20 * scaleFactor; M = 26 * scaleFactor; H = 161 * scaleFactor; P = 171 * scaleFactor;
                    }
                    else if (drawItems[3].ToString() == A.Bib.Get("272"))
                    {
                        D = 185 * scaleFactor - j * 20 * scaleFactor; M = 10 * scaleFactor; H = 175 * scaleFactor; P = 185 * scaleFactor;
                    }
                    else
                    {
                        D = 200 * scaleFactor - j * 20 * scaleFactor; M = 0 * scaleFactor;
                        H = 190 * scaleFactor; P = 200 * scaleFactor;
                    }
                    ursprung = new PointF(160 * scaleFactor, (D - 10 * scaleFactor) / 2 + 10 * scaleFactor);

                    C = 260f * scaleFactor;
                    E = 285f * scaleFactor;
                    J = 261f * scaleFactor;
                    G = 32f * scaleFactor;
                    K = 29f * scaleFactor;
                    N = 290f * scaleFactor;
                    F = 5f * scaleFactor;
                    O = 10f * scaleFactor;
                    S = 20f * scaleFactor;
                }

                // cnt numbers the flagged series of this record in slot order and chooses their
                // grid row, so it restarts for every record.
                cnt = 0;
                profil = drawItems[counter].ToString();   /* Profilnamen holen */
                // D1 is the reference level from which the printed heights are computed as D1 - y.
                // D2 is the x offset subtracted from every point and added back in the distance
                // labels.
                D1 = double.Parse(drawItems[counter + 2].ToString());
                D2 = double.Parse(drawItems[counter + 3].ToString());
                double searched = double.Parse(drawItems[counter + 4].ToString());

                proPlusIndex = drawItems[counter + 1].ToString();

                // proMass is 100 divided by the scale index; for example, an index of 50 gives 2,
                // so one data unit becomes 10 × 2 = 20 mm. An index of 0 makes the value infinite.
                proMass = 100.0 / double.Parse(proPlusIndex);


                // The container must be requested through NewContainer before anything is drawn on
                // page_Cur for this record, so that each record's drawing starts in its own
                // container.
                FlowLayoutManager viewport_Cur = new FlowLayoutManager(null);   // no container --> defaults to viewport
                viewport_Cur.eNewContainer += new FlowLayoutManager.NewContainerEventHandler(NewContainer);
                viewport_Cur.NewContainer();    // flush                

                // Page size and orientation are set after the container is created, since they
                // apply to the current page_Cur.
                if ((Massstab == A.Bib.Get("HOR")) & (Ausdruck == A.Bib.Get("Hmgross")))
                {
                    page_Cur.SetLandscape();
                }

                if ((Massstab == A.Bib.Get("HOR")) & (Ausdruck == A.Bib.Get("Querformat")))    /* a3 quer */
                {
                    // The A3 sheet is 297 × 420 mm. The HOR variant additionally turns it to
                    // landscape, while the VER variant below stays portrait.
                    page_Cur.rHeightMM = 420;
                    page_Cur.rWidthMM = 297;
                    page_Cur.SetLandscape();
                }

                if ((Massstab == A.Bib.Get("VER")) & (Ausdruck == A.Bib.Get("Querformat")))    /* a3 */
                {
                    page_Cur.rHeightMM = 420;
                    page_Cur.rWidthMM = 297;
                }


                // i counts the drawn records and is printed as the running total in the title
                // block.
                i = i + 1;
                // The frame is made of a top line and two sides of height H at G and N.
                page_Cur.AddLT_MM(G, O,
                    new RepLineMM(pp_normal, C, 0));
                page_Cur.AddLT_MM(G, O,
                    new RepLineMM(pp_normal, 0, H));
                page_Cur.AddLT_MM(N, O,
                    new RepLineMM(pp_normal, 0, H));

                // Records with j == 0 were skipped above, so for any positive j the bottom line
                // spans the full grid width from F.
                if (j > 0)
                {
                    page_Cur.AddLT_MM(F, P,
                        new RepLineMM(pp_normal, E, 0));
                }
                else
                {
                    page_Cur.AddLT_MM(G, P,
                        new RepLineMM(pp_normal, C, 0));
                }
                // In title block "2" there is an outer box of L × M at the bottom right, two
                // full-width row lines at Q and Q + R below its top, and two short row lines in
                // the left third of the block, split by a vertical line at N - 2L/3.
                if (drawItems[3].ToString() == A.Bib.Get("2"))
                {
                    page_Cur.AddLT_MM(N, P + T,
                        new RepLineMM(pp_normal, -L, 0));
                    page_Cur.AddLT_MM(N, P + T,
                        new RepLineMM(pp_normal, 0, M));
                    page_Cur.AddLT_MM(N, P + T + M,
                        new RepLineMM(pp_normal, -L, 0));
                    page_Cur.AddLT_MM(N - L, P + T,
                        new RepLineMM(pp_normal, 0, M));
                    page_Cur.AddLT_MM(N, P + T + Q,
                        new RepLineMM(pp_normal, -L, 0));
                    page_Cur.AddLT_MM(N, P + T + Q + R,
                        new RepLineMM(pp_normal, -L, 0));
                    // These lines start at N - 2L/3 and run L/3 to the left, so with L = 100 they
                    // cover x = 100 to 133.3 for N = 200.
                    page_Cur.AddLT_MM(N - 2 * L / 3, P + T + Q + 2 * R,
                        new RepLineMM(pp_normal, -L * 1 / 3, 0));
                    page_Cur.AddLT_MM(N - 2 * L / 3, P + T + Q + 3 * R,
                        new RepLineMM(pp_normal, -L * 1 / 3, 0));
                    page_Cur.AddLT_MM(N - 2 * L / 3, P + T + Q + R,
                        new RepLineMM(pp_normal, 0, R));
                    page_Cur.AddLT_MM(N - 2 * L / 3, P + T + Q + 2 * R,
                        new RepLineMM(pp_normal, 0, R));

                    // The caption sits R below the frame bottom P, which places it inside the box
                    // that starts T below P.
                    page_Cur.AddLT_MM(N - L + 3, P + R,
                        new RepString(fpProfileCaption, A.Bib.Get("ProfilLB") + profil));     /* Profilname */
                    if (proUnit == A.Bib.Get("YES"))
                    {
                        page_Cur.AddLT_MM(N - L + 3, P + R + U,
                            new RepString(fpProfileLabelBig, A.Bib.Get("AxBLB") + actSelAxisName)); /* Profilachsenname            */
                    }
                    // The date printed is the current date in its short format when the report is
                    // built, not a value from drawItems.
                    if (proAsName == A.Bib.Get("YES"))
                    {
                        DateTime thisDay = DateTime.Now;
                        // Italic is switched on the shared font only for the date and reset
                        // straight after, so it does not carry over to later labels built with
                        // this FontProp.
                        fpProfileLabelBig.bItalic = true;
                        page_Cur.AddRC_MM(N - 2f, P + R + 2,
                        new RepString(fpProfileLabelBig, thisDay.ToShortDateString()));
                        fpProfileLabelBig.bItalic = false;
                    }
                    page_Cur.AddLT_MM(N - L + 3, P + T + Q + 2,
                        new RepString(fpProfileLabelBig, A.Bib.Get("MaBLB") + stationierung));            /* Stationierung     */
                    page_Cur.AddLT_MM(N - L + 3, P + T + Q + R + 2,
                        new RepString(fpProfileLabelBig, A.Bib.Get("MasBLB") + proPlusIndex));  /* Massstab            */
                    if (proHaLi == A.Bib.Get("YES"))
                    {
                        page_Cur.AddLT_MM(N - L + 3, P + T + Q + 2 * R + 2,
                            new RepString(fpProfileLabelBig, A.Bib.Get("SumBLB") + i.ToString()));                     /* PGesamt       */
                    }
                    // The company name goes below the last short row line, at Q + 3R + 5.
                    page_Cur.AddLT_MM(N - L + 3, P + T + Q + 3 * R + 5,
                    new RepString(fpProfileLabelBig, companyName));         /* Firmenname      */
                    try
                    {
                        if (hasLogoFile)
                        {
                            // The two offsets make up for the two values of Q. For example, 10 + 9
                            // and 12 + 7 both put the logo at P + T + 2R + 19, so the logo stays
                            // in the same place for either proUnit.
                            if (proUnit == "x")
                            {
                                page_Cur.AddRC_MM(N - 2, P + T + Q + 2 * R + 9,
                                new RepImageMM(stream, newWidthMM, newHeightMM));
                            }
                            else
                            {
                                page_Cur.AddRC_MM(N - 2, P + T + Q + 2 * R + 7,
                                new RepImageMM(stream, newWidthMM, newHeightMM));
                            }
                        }
                    }
                    catch (System.Exception error)
                    {
                        // A logo that cannot be added is reported, and drawing continues without
                        // it.
                        DialogResult result = MessageBox.Show(A.Bib.Get("LogoEr")
                            + error.Message, A.Bib.Get("AX"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (drawItems[3].ToString() == A.Bib.Get("3"))
                {
                    // Title block "3" has the same outer box and two row lines as "2", but the
                    // second row is split in half by a vertical line at N - L/2. The running total
                    // is printed in the right half of that row.
                    page_Cur.AddLT_MM(N, P + T,
                        new RepLineMM(pp_normal, -L, 0));
                    page_Cur.AddLT_MM(N, P + T,
                        new RepLineMM(pp_normal, 0, M));
                    page_Cur.AddLT_MM(N, P + T + M,
                        new RepLineMM(pp_normal, -L, 0));
                    page_Cur.AddLT_MM(N - L, P + T,
                        new RepLineMM(pp_normal, 0, M));
                    page_Cur.AddLT_MM(N, P + T + Q,
                        new RepLineMM(pp_normal, -L, 0));
                    page_Cur.AddLT_MM(N, P + T + Q + R,
                        new RepLineMM(pp_normal, -L, 0));
                    page_Cur.AddLT_MM(N - L / 2, P + T + Q + R,
                        new RepLineMM(pp_normal, 0, R));
                    page_Cur.AddLT_MM(N - L + 3, P + R,
                        new RepString(fpProfileCaption, A.Bib.Get("ProfilLB") + profil));     /* Profilname */
                    if (proUnit == A.Bib.Get("YES"))
                    {
                        page_Cur.AddLT_MM(N - L + 3, P + R + U,
                        new RepString(fpProfileLabelBig, A.Bib.Get("AxBLB") + actSelAxisName)); /* Profilachsenname            */
                    }
                    if (proAsName == A.Bib.Get("YES"))
                    {
                        DateTime thisDay = DateTime.Now;
                        fpProfileLabelBig.bItalic = true;
                        page_Cur.AddRC_MM(N - 2f, P + R + 2,
                        new RepString(fpProfileLabelBig, thisDay.ToShortDateString()));
                        fpProfileLabelBig.bItalic = false;
                    }
                    page_Cur.AddLT_MM(N - L + 3, P + T + Q + 2,
                        new RepString(fpProfileLabelBig, A.Bib.Get("MaBLB") + stationierung));            /* Stationierung     */
                    page_Cur.AddLT_MM(N - L + 3, P + T + Q + R + 2,
                        new RepString(fpProfileLabelBig, A.Bib.Get("MasBLB") + proPlusIndex));  /* Massstab            */
                    if (proHaLi == A.Bib.Get("YES"))
                    {
                        page_Cur.AddLT_MM(N - L / 2 + 3, P + T + Q + R + 2,
                        new RepString(fpProfileLabelBig, A.Bib.Get("SumBLB") + i.ToString()));                    /* PGesamt       */
                    }
                }
                else if (drawItems[3].ToString() == A.Bib.Get("272"))
                {
                    // Title block "272" is a thick-bordered strip as wide as the grid, E, spanning
                    // the whole width instead of sitting in the right corner.
                    page_Cur.AddLT_MM(N, P + T,
                        new RepLineMM(pp_thick, -E, 0));
                    page_Cur.AddLT_MM(N, P + T,
                        new RepLineMM(pp_thick, 0, M));
                    page_Cur.AddLT_MM(N, P + T + M,
                        new RepLineMM(pp_thick, -E, 0));
                    page_Cur.AddLT_MM(N - E, P + T,
                        new RepLineMM(pp_thick, 0, M));

                    // The dividers lie at E/2, E/2 + E/8.5 and E/2 + E/4.5 from the left edge.
                    // With E = 195 and N - E = 5 that is x ≈ 102.5, 125.4 and 145.8 mm.
                    page_Cur.AddLT_MM(N - E + E / 2, P + T,
                        new RepLineMM(pp_normal, 0, M));
                    page_Cur.AddLT_MM(N - E + E / 2 + E / 8.5, P + T,
                        new RepLineMM(pp_normal, 0, M));
                    page_Cur.AddLT_MM(N - E + E / 2 + E / 4.5, P + T,
                        new RepLineMM(pp_normal, 0, M));
                    // In the VER layouts the header fonts are shrunk to 6 and 8 pt for this strip
                    // and rebuilt after it. In the HOR layouts the current fonts are used
                    // unchanged.
                    if ((Massstab == A.Bib.Get("VER")) & (Ausdruck == A.Bib.Get("Hmgross")))
                    {
                        fpProfileLabelBig = new FontProp(fdA, 6, Color.Black);
                        fpProfileCaption = new FontProp(fdA, 8, Color.Black);
                    }
                    else if ((Massstab == A.Bib.Get("VER")) & (Ausdruck == A.Bib.Get("Querformat")))     /* a3 quer */
                    {
                        fpProfileLabelBig = new FontProp(fdA, 6 * scaleFactor, Color.Black);
                        fpProfileCaption = new FontProp(fdA, 8 * scaleFactor, Color.Black);
                    }
                    // The name is right-aligned 3 mm inside the right border.
                    page_Cur.AddRT_MM(N - 3, P + T + 3,
                        new RepString(fpProfileCaption, A.Bib.Get("ProfilLB") + profil));            /* Profilname          */
                    if (proUnit == A.Bib.Get("YES"))
                    {
                        if (proPlDa.Length > 22)
                        {
                            proPlDa = proPlDa.Substring(0, 22) + A.Bib.Get("triOn");
                        }
                        page_Cur.AddLT_MM(N - E + 2, P + T + 6,
                        new RepString(fpProfileLabelBig, A.Bib.Get("AxLB") + actSelAxisName));     /* Profilachsenname */
                    }
                    if (proAsName == A.Bib.Get("YES"))
                    {
                        DateTime thisDay = DateTime.Now;
                        fpProfileLabelBig.bItalic = true;
                        // The date goes 2 mm right of the third divider.
                        page_Cur.AddLT_MM(N - E + E / 2 + E / 4.5 + 2, P + T + 3,
                            new RepString(fpProfileLabelBig, thisDay.ToShortDateString()));             /* Plandatum */
                        fpProfileLabelBig.bItalic = false;
                    }
                    if (proUnit == A.Bib.Get("YES"))
                    {
                        // stationierung is declared outside the record loop, so once it has been
                        // shortened to 60 characters plus the A.Bib.Get("triOn") text, later
                        // records in this call print the shortened value.
                        if (stationierung.Length > 60)
                        {
                            stationierung = stationierung.Substring(0, 60) + A.Bib.Get("triOn");
                        }
                    }
                    page_Cur.AddLT_MM(N - E + 2, P + T + 2,
                        new RepString(fpProfileLabelBig, A.Bib.Get("LinBLB") + stationierung));
                    // E/17 is half of E/8.5, so the scale text is centred between the first and
                    // second dividers.
                    page_Cur.AddCT_MM(N - E + E / 2 + E / 17f, P + T + 3,
                        new RepString(fpProfileLabelBig, A.Bib.Get("MasBLB") + proPlusIndex));       /* Massstab            */
                    if (proHaLi == A.Bib.Get("YES"))
                    {
                        // The running total is centred E/17 to the right of the second divider.
                        page_Cur.AddCT_MM(N - E + E / 2 + E / 8.5 + E / 17f, P + T + 3,
                        new RepString(fpProfileLabelBig, A.Bib.Get("SumBLB") + i.ToString()));        /* PGesamt       */
                    }
                    if ((Massstab == A.Bib.Get("VER")) & (Ausdruck == A.Bib.Get("Hmgross")))
                    {
                        // This restores the 8 and 12 pt header fonts used elsewhere, built from
                        // fdA.
                        fpProfileLabelBig = new FontProp(fdA, 8, Color.Black);
                        fpProfileCaption = new FontProp(fdA, 12, Color.Black);
                    }
                    else if ((Massstab == A.Bib.Get("VER")) & (Ausdruck == A.Bib.Get("Querformat")))
                    {
                        fpProfileLabelBig = new FontProp(fdA, 8 * scaleFactor, Color.Black);
                        fpProfileCaption = new FontProp(fdA, 12 * scaleFactor, Color.Black);
                    }
                }
                // This is the top edge of the grid at D. The two verticals at F and K frame the
                // label column over all j rows of height S.
                page_Cur.AddLT_MM(F, D,
                    new RepLineMM(pp_normal, E, 0));    /* mittlere Linie */
                page_Cur.AddLT_MM(F, D,
                    new RepLineMM(pp_normal, 0, j * S));
                page_Cur.AddLT_MM(K, D,
                    new RepLineMM(pp_normal, 0, j * S));
                // Each row gets a thick top line, a thin middle line starting at K and a "Z" and
                // "H" label in its upper and lower halves, and a final thick line closes the last
                // row. With S = 20 and j = 3 the row lines lie at D, D + 20, D + 40 and D + 60.
                for (k = 0; k < j; k++)
                {
                    page_Cur.AddLT_MM(F, D + k * S,
                        new RepLineMM(pp_thick, E, 0));
                    page_Cur.AddLT_MM(K, D + k * S + S / 2,
                        new RepLineMM(pp_normal, J, 0));
                    // These labels use fpProfileLabel as it stands at this point, which is the
                    // font set later in the previous record or the field's value on entry.
                    page_Cur.AddLT_MM(K + .5, D + k * S + S / 4,
                        new RepString(fpProfileLabel, "Z"));
                    page_Cur.AddLT_MM(K + .5, D + k * S + S * 3 / 4,
                        new RepString(fpProfileLabel, "H"));
                    if (k == j - 1)
                    {
                        page_Cur.AddLT_MM(F, D + (k + 1) * S,
                            new RepLineMM(pp_thick, E, 0));
                    }
                }
                // A new 5 pt font is built before the header text and the series labels that
                // follow use it.
                fpProfileLabel = new FontProp(fdA, 5, Color.Black);     /* obere Ueberschriften */
                page_Cur.AddRT_MM(G - .5f, D - 8f,
                    new RepString(fpProfileLabel, A.Bib.Get("GerLBla")));
                try     /* Pfeil */
                {
                    // The arrow image is opened from arrowpath again for every record. A failure
                    // is reported, and the rest of the record is still drawn.
                    System.IO.FileStream binpic = System.IO.File.OpenRead(arrowpath);
                    page_Cur.AddLT_MM(G + .5f, D - 7.5f,
                        new RepImageMM(binpic, 3, 7));
                }
                catch (System.Exception e1)
                {
                    DialogResult result = MessageBox.Show(A.Bib.Get("ReEr")
                        + e1.Message, A.Bib.Get("AX"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                tPosX = ursprung.X;

                // The shared pen is switched to a red 3/3 dash pattern for the reference line only
                // and set back to solid black right after, so later lines with pp_normal are
                // unaffected.
                pp_normal.color = Color.Red;
                pp_normal.rPatternOn = 3;
                pp_normal.rPatternOff = 3;

                // The line marks the data x of 0 before the D2 shift: x = ursprung.X - D2 × 10 ×
                // proMass. For example, with D2 = 1.5 and proMass = 2 it lies 30 mm left of the
                // origin. It runs from the frame top down to the grid.
                page_Cur.AddLT_MM(tPosX - (float)D2 * 10f * proMass, O,
                            new RepLineMM(pp_normal, 0, D - O));

                pp_normal.color = Color.Black;
                pp_normal.rPatternOn = 0;
                pp_normal.rPatternOff = 0;

                // The value is the data y that maps onto the grid top D in the unscaled layouts,
                // subtracted from D1: (D - 10) / 20 / proMass, since ursprung.Y lies halfway
                // between 10 and D. For example, D = 181, proMass = 2 and D1 = 10 give 10 - 4.275,
                // printed as 5.7 after rounding to one decimal.
                gesVar = D1 - (D - 10) / 20 / proMass;       /* gefundene Achshoehe im Profil */
                gesVar = (float)Math.Round((double)gesVar, 1);

                page_Cur.AddRT_MM(G - 0.5,
                    D - 4, new RepString(fpProfileLabel, String.Format(A.Bib.Get("MaPr"), gesVar) + A.Bib.Get("vorSe") + proLaTyp));
                // Each series occupies four entries: k - 3 a marker compared with the "overAll"
                // key, k - 2 the colour/name text, k - 1 the flag and k the PointF array. Series
                // whose marker matches the key are not drawn.
                for (k = counter + 8; k < counter + profixes; k = k + 4)
                {
                    /* ab hier wird ein Profil gedruckt, von links nach rechts */

                    if (drawItems[k - 3].ToString() != A.Bib.Get("overAll"))
                    {
                        string LabelName = "";/* elektr. Kabel Leitungstypen.farben.name */
                        string LabelFarbe = (string)drawItems[k - 2];
                        // The text is split at the A.Bib.Get("bl") value: the part before it is
                        // the type used for the colour lookup and the grid label, and the part
                        // from two characters after its start is the name. The name is trimmed and
                        // cut to 18 characters plus the "triOn" text.
                        int indexOf = LabelFarbe.IndexOf(A.Bib.Get("bl"), 0);  /* gefunden ? */
                        if (indexOf != -1)
                        {
                            LabelName = LabelFarbe.Substring(indexOf + 2).Trim();     /* neuer Labelname */
                            if (LabelName.Length > 18)
                            {
                                LabelName = LabelName.Substring(0, 18) + A.Bib.Get("triOn");
                            }
                            LabelFarbe = LabelFarbe.Substring(0, indexOf);      /* neue Labelfarbe */
                        }
                        // If colours are on but no row of the table matches the type, the colour
                        // stays the default Color value.
                        Color LabelColor = new Color(); /* dazu gehoerige Farbe */

                        if (drawItems[2].ToString() == A.Bib.Get("YES"))    /* Farben werden gedruckt JA-NEIN */
                        {
                            for (int i2 = 0; i2 < ds.Tables[A.Bib.Get("LabelzBLB")].Rows.Count; i2++)       /* Kabeltypenbezeichnungen u. Farben */
                            {
                                // The first row whose type column equals the type decides the
                                // colour, and the search stops there whether or not the name
                                // starts with the marker.
                                if (ds.Tables[A.Bib.Get("LabelzBLB")].Rows[i2][A.Bib.Get("TypesBB")].ToString() == LabelFarbe.ToString())
                                {
                                    var LabelColorName = ds.Tables[A.Bib.Get("LabelzBLB")].Rows[i2][A.Bib.Get("SkipName")].ToString();
                                    if (LabelColorName.Substring(0, 1) == A.Bib.Get("hasht"))      // ToInt um RGB zu ermitteln
                                    {
                                        // The digits after the first character are parsed as an
                                        // int and used as a packed 32-bit ARGB value, so the alpha
                                        // byte comes from its high-order bits. Digits that do not
                                        // parse throw a FormatException.
                                        LabelColor = Color.FromArgb(int.Parse(LabelColorName.Substring(1, LabelColorName.Length - 1)));
                                        break;
                                    }
                                    else LabelColor = Color.FromName(LabelColorName);    /* Label Name zur entsprechenden Farbe*/

                                    break;
                                }
                            }
                        }
                        else
                        {
                            LabelColor = Color.Black;
                        }
                        // A new pen and a new rotated font are built in the series colour for
                        // every series, so lines and labels match the series.
                        pp_horPen = new PenProp(this, 0.4, LabelColor);

                        if (Ausdruck == A.Bib.Get("Querformat"))
                        {
                            fpProfileLabelVertical = new FontProp(fdA, 4 * scaleFactor, LabelColor);    /* elektr. Kabel bei a3 quer */
                        }
                        else
                        {
                            fpProfileLabelVertical = new FontProp(fdA, 4, LabelColor);
                        }
                        // At 270 degrees the distance and height labels run vertically inside the
                        // grid rows.
                        fpProfileLabelVertical.rAngle = 270;            /* gedrehter Text ! */
                        // Only flagged series get a grid row label and dimension labels, and the
                        // series' row is decided by its position among the flagged series.
                        if ((bool)drawItems[k - 1])
                        {
                            cnt = cnt + 1;
                            fpProfileLabel = new FontProp(fdA, 5, Color.Black);
                            // Series number cnt is labelled in row cnt - 1: the name centred at F
                            // + 12, a quarter row below the row top, and the type at F + 10, half
                            // a row down. Series beyond the eighth flagged one get no label.
                            switch (cnt)
                            {
                                case 1:
                                    page_Cur.AddCT_MM(F + 12, D + S / 4, new RepString(fpProfileLabel, LabelName));
                                    page_Cur.AddLT_MM(F + 10, D + S / 2, new RepString(fpProfileLabelBig, LabelFarbe));
                                    break;
                                case 2:
                                    page_Cur.AddCT_MM(F + 12, D + (S / 4 + S), new RepString(fpProfileLabel, LabelName));
                                    page_Cur.AddLT_MM(F + 10, D + (S / 2 + S), new RepString(fpProfileLabelBig, LabelFarbe));
                                    break;
                                case 3:
                                    page_Cur.AddCT_MM(F + 12, D + (S / 4 + 2 * S), new RepString(fpProfileLabel, LabelName));
                                    page_Cur.AddLT_MM(F + 10, D + (S / 2 + 2 * S), new RepString(fpProfileLabelBig, LabelFarbe));
                                    break;
                                case 4:
                                    page_Cur.AddCT_MM(F + 12, D + (S / 4 + 3 * S), new RepString(fpProfileLabel, LabelName));
                                    page_Cur.AddLT_MM(F + 10, D + (S / 2 + 3 * S), new RepString(fpProfileLabelBig, LabelFarbe));
                                    break;
                                case 5:
                                    page_Cur.AddCT_MM(F + 12, D + (S / 4 + 4 * S), new RepString(fpProfileLabel, LabelName));
                                    page_Cur.AddLT_MM(F + 10, D + (S / 2 + 4 * S), new RepString(fpProfileLabelBig, LabelFarbe));
                                    break;
                                case 6:
                                    page_Cur.AddCT_MM(F + 12, D + (S / 4 + 5 * S), new RepString(fpProfileLabel, LabelName));
                                    page_Cur.AddLT_MM(F + 10, D + (S / 2 + 5 * S), new RepString(fpProfileLabelBig, LabelFarbe));
                                    break;
                                case 7:
                                    page_Cur.AddCT_MM(F + 12, D + (S / 4 + 6 * S), new RepString(fpProfileLabel, LabelName));
                                    page_Cur.AddLT_MM(F + 10, D + (S / 2 + 6 * S), new RepString(fpProfileLabelBig, LabelFarbe));
                                    break;
                                case 8:
                                    page_Cur.AddCT_MM(F + 12, D + (S / 4 + 7 * S), new RepString(fpProfileLabel, LabelName));
                                    page_Cur.AddLT_MM(F + 10, D + (S / 2 + 7 * S), new RepString(fpProfileLabelBig, LabelFarbe));
                                    break;
                            }
                        }

                        // The cast gives the array stored in drawItems, so the X shift below is
                        // written back into drawItems itself.
                        PointF[] tmpPoints = (PointF[])drawItems[k];    /* der eigentliche Profildruck */

                        for (int i2 = 0; i2 < tmpPoints.Length; i2++)
                        {
                            // After this shift, a point at the original x of D2 lands on
                            // ursprung.X. Labels add D2 back to show the original distance.
                            tmpPoints[i2].X = tmpPoints[i2].X - (float)D2;     /* Abszissenkorrektur */
                        }

                        // lastRight is the x at which the right-hand dimension tick and labels of
                        // a segment are placed. It is kept at least 2 mm right of the previous one
                        // so that labels of short segments do not overlap.
                        double lastRight = 0;   /* der letzte rechte x-Wert vom letzten Profilsegment */
                        // An array with fewer than two points draws nothing here.
                        for (int i2 = 0; i2 < tmpPoints.Length - 1; i2++)
                        {
                            X_Step = tmpPoints[i2].X;
                            Y_Step = tmpPoints[i2].Y;
                            X1_Step = tmpPoints[i2 + 1].X;
                            Y1_Step = tmpPoints[i2 + 1].Y;

                            // Data units are scaled to millimetres by 10 × proMass. For example,
                            // with proMass = 2 and the origin at (115, 95.5), the segment (1.0,
                            // 0.8)–(2.5, 1.2) starts at (135, 111.5), ends at (165, 119.5), and is
                            // 30 mm wide and 8 mm high.
                            h_stepA = (Y1_Step - Y_Step) * 10 * proMass;
                            w_stepB = (X1_Step - X_Step) * 10 * proMass;

                            tPosX = ursprung.X + X_Step * 10 * proMass;
                            tPosY = ursprung.Y + Y_Step * 10 * proMass;
                            x2 = ursprung.X + X1_Step * 10 * proMass;
                            y2 = ursprung.Y + Y1_Step * 10 * proMass;

                            /***** Positionsanzeige begin ****/
                            page_Cur.AddLT_MM(tPosX - 0.4,
                                tPosY - 0.4,
                                new RepLineMM(pp_thin, 0.8, 0.8));
                            // Together with the stroke above, this forms a small 0.8 mm red X on
                            // the segment's start point. The branch below adds one on the end
                            // point of the last segment, so every point is marked once.
                            page_Cur.AddLT_MM(tPosX - 0.4,
                                tPosY + 0.4,
                                new RepLineMM(pp_thin, 0.8, -0.8));
                            if (i2 == tmpPoints.Length - 2) /* letzten x-Wert */
                            {
                                page_Cur.AddLT_MM(x2 - 0.4,
                                    y2 - 0.4,
                                    new RepLineMM(pp_thin, 0.8, 0.8));
                                page_Cur.AddLT_MM(x2 - 0.4,
                                    y2 + 0.4,
                                    new RepLineMM(pp_thin, 0.8, -0.8));
                            }
                            /***** Positionsanzeige ende *****/


                            page_Cur.AddLT_MM(tPosX, tPosY, new RepLineMM(pp_horPen, w_stepB, h_stepA));

                            // On the first segment lastRight starts at the segment's start x,
                            // before the step rule below is applied.
                            if (i2 == 0)
                            {
                                lastRight = tPosX;
                            }

                            // The tick moves to the segment end x2 only if the segment is wider
                            // than 2 mm and x2 is at least 2 mm right of the previous tick;
                            // otherwise it moves 2 mm right. For example, from 165 a 1 mm segment
                            // ending at 166 gives 167.
                            if (w_stepB <= 2)
                            {
                                lastRight = lastRight + 2;
                            }
                            else
                            {
                                if (x2 < lastRight + 2)
                                {
                                    lastRight = lastRight + 2;
                                }
                                else
                                {
                                    lastRight = x2;
                                }
                            }

                            // Leader lines and dimension labels are drawn only for flagged series.
                            if ((bool)drawItems[k - 1])
                            {
                                // With drawItems[5] set, the end of each segment is linked to its
                                // shifted tick. Without it, verticals drop straight from the
                                // points to the grid.
                                if (drawItems[5].ToString() == A.Bib.Get("YES"))           /* 5. Spalte drucken */
                                {
                                    if (drawItems[1].ToString() == A.Bib.Get("YES"))     /* vertikale Linien drucken Ja-Nein */
                                    {
                                        if (i2 == 0)
                                        {
                                            // The vertical starts 1.5 mm below the point (scaled
                                            // on A3) so that it does not run through the cross
                                            // marker, and it ends at the grid top D.
                                            if (Ausdruck == A.Bib.Get("Querformat"))
                                            {
                                                page_Cur.AddLT_MM(tPosX, tPosY + 1.5 * scaleFactor,
                                                    new RepLineMM(pp_horPen, 0, D - tPosY - 1.5 * scaleFactor)); /* senkrechte Linie Beginn */
                                            }
                                            else
                                            {
                                                page_Cur.AddLT_MM(tPosX, tPosY + 1.5,
                                                    new RepLineMM(pp_horPen, 0, D - tPosY - 1.5)); /* senkrechte Linie Beginn */
                                            }
                                        }
                                        // The tick rises 3 mm from the grid top at lastRight.
                                        page_Cur.AddLT_MM(lastRight, D,
                                            new RepLineMM(pp_horPen, 0, -3));
                                        // offs is how far the tick lies right of the segment end.
                                        // The 45° slant spans offs in both directions, so its
                                        // upper end is exactly above x2. For example, lastRight
                                        // 167 and x2 166 give a 1 mm slant.
                                        double offs = lastRight - x2;
                                        page_Cur.AddLT_MM(lastRight,
                                            D - 3,
                                            new RepLineMM(pp_horPen, -offs, -offs)); /* schraege Linie */
                                        if (Ausdruck == A.Bib.Get("Querformat"))
                                        {
                                            // The vertical runs from just below the end point down
                                            // to D - 3 - offs, where the slant ends.
                                            page_Cur.AddLT_MM(x2, y2 + 1.5 * scaleFactor,
                                                new RepLineMM(pp_horPen, 0, D - 3 - offs - y2 - 1.5 * scaleFactor)); /* senkrechte Linie Ende */
                                        }
                                        else
                                        {
                                            page_Cur.AddLT_MM(x2, y2 + 1.5,
                                                new RepLineMM(pp_horPen, 0, D - 3 - offs - y2 - 1.5)); /* senkrechte Linie Ende */
                                        }
                                    }
                                }
                                else
                                {
                                    // Without drawItems[5], the start vertical of the first
                                    // segment is drawn even when drawItems[1] is off. Only the end
                                    // verticals depend on drawItems[1].
                                    if (i2 == 0)
                                    {
                                        if (Ausdruck == A.Bib.Get("Querformat"))
                                        {
                                            page_Cur.AddLT_MM(tPosX, tPosY + 1.5 * scaleFactor,
                                                new RepLineMM(pp_horPen, 0, D - tPosY - 1.5 * scaleFactor));
                                        }
                                        else
                                        {
                                            page_Cur.AddLT_MM(tPosX, tPosY + 1.5,
                                                new RepLineMM(pp_horPen, 0, D - tPosY - 1.5));
                                        }
                                    }
                                    if (drawItems[1].ToString() == A.Bib.Get("YES"))     /* vertikale Linien drucken */
                                    {
                                        if (Ausdruck == A.Bib.Get("Querformat"))
                                        {
                                            page_Cur.AddLT_MM(x2, y2 + 1.5 * scaleFactor,
                                                new RepLineMM(pp_horPen, 0, D - y2 - 1.5 * scaleFactor));
                                        }
                                        else
                                        {
                                            page_Cur.AddLT_MM(x2, y2 + 1.5,
                                                new RepLineMM(pp_horPen, 0, D - y2 - 1.5));
                                        }
                                    }
                                }

                                // The series' grid row starts at D + (cnt - 1) × S. For cnt above
                                // 8 it stays 0, the page top.
                                float roundXd = 0;
                                switch (cnt)
                                {
                                    case 1:
                                        roundXd = D;
                                        break;
                                    case 2:
                                        roundXd = D + S;
                                        break;
                                    case 3:
                                        roundXd = D + 2 * S;
                                        break;
                                    case 4:
                                        roundXd = D + 3 * S;
                                        break;
                                    case 5:
                                        roundXd = D + 4 * S;
                                        break;
                                    case 6:
                                        roundXd = D + 5 * S;
                                        break;
                                    case 7:
                                        roundXd = D + 6 * S;
                                        break;
                                    case 8:
                                        roundXd = D + 7 * S;
                                        break;
                                }
                                // With drawItems[5] set, row ticks and labels go to lastRight.
                                // Otherwise they go directly to the segment end x2.
                                if (drawItems[5].ToString() == A.Bib.Get("YES"))
                                {
                                    if (i2 == 0)
                                    {
                                        // A full-height tick marks the first point in the series'
                                        // row.
                                        page_Cur.AddLT_MM(tPosX, roundXd,
                                            new RepLineMM(pp_horPen, 0, S));
                                        // The height label is D1 minus the point's y, and the
                                        // distance label adds D2 back to the shifted x. Both are
                                        // printed with three decimals using the current culture's
                                        // number format.
                                        double schaftMasss = D1 - Y_Step;
                                        if (Ausdruck == A.Bib.Get("Querformat"))
                                        {
                                            page_Cur.AddLT_MM(tPosX - 1.5 * scaleFactor, roundXd + S / 2 - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", schaftMasss)));
                                            page_Cur.AddLT_MM(tPosX - 1.5 * scaleFactor, roundXd + S - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", X_Step + D2))); /* Entfernung Start links */
                                        }
                                        else
                                        {
                                            page_Cur.AddLT_MM(tPosX - 1.5, roundXd + S / 2 - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", schaftMasss)));
                                            page_Cur.AddLT_MM(tPosX - 1.5, roundXd + S - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", X_Step + D2))); /* Entfernung Start links */
                                        }
                                    }
                                    // Every segment end gets a tick at lastRight, but its labels
                                    // only if drawItems[4] is set.
                                    page_Cur.AddLT_MM(lastRight, roundXd,
                                        new RepLineMM(pp_horPen, 0, S));
                                    if (drawItems[4].ToString() == A.Bib.Get("YES"))           /* 4. Spalte drucken */
                                    {
                                        // These labels sit 1.5 mm left of the tick (scaled on A3):
                                        // the height at mid-row and the original x distance near
                                        // the row bottom.
                                        double schaftMasse = D1 - Y1_Step;
                                        if (Ausdruck == A.Bib.Get("Querformat"))
                                        {
                                            page_Cur.AddLT_MM(lastRight - 1.5 * scaleFactor, roundXd + S / 2 - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", schaftMasse)));
                                            page_Cur.AddLT_MM(lastRight - 1.5 * scaleFactor, roundXd + S - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", X1_Step + D2))); /* Entfernung Start rechts */
                                        }
                                        else
                                        {
                                            page_Cur.AddLT_MM(lastRight - 1.5, roundXd + S / 2 - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", schaftMasse)));
                                            page_Cur.AddLT_MM(lastRight - 1.5, roundXd + S - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", X1_Step + D2))); /* Entfernung Start rechts */
                                        }
                                    }
                                }
                                else
                                {
                                    // In this branch the start labels always use the unscaled 1.5
                                    // mm offset, and the end labels are placed at x2 itself.
                                    if (i2 == 0)
                                    {
                                        page_Cur.AddLT_MM(tPosX, roundXd,
                                            new RepLineMM(pp_horPen, 0, S));
                                        double overAll = D1 - Y_Step;
                                        page_Cur.AddLT_MM(tPosX - 1.5, roundXd + S / 2 - 2,
                                            new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", overAll)));
                                        page_Cur.AddLT_MM(tPosX - 1.5, roundXd + S - 2,
                                            new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", X_Step + D2))); /* Entfernung Start links */
                                    }
                                    // Each segment end gets a tick at its own x, so ticks of close
                                    // points may lie within 2 mm of each other.
                                    page_Cur.AddLT_MM(x2, roundXd,
                                        new RepLineMM(pp_horPen, 0, S));
                                    if (drawItems[4].ToString() == A.Bib.Get("YES"))           /* 4. Spalte drucken */
                                    {
                                        double schaftMasse = D1 - Y1_Step;
                                        page_Cur.AddLT_MM(x2, roundXd + S / 2 - 2,
                                                new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", schaftMasse)));
                                        page_Cur.AddLT_MM(x2, roundXd + S - 2,
                                            new RepString(fpProfileLabelVertical, String.Format("{0:0.000}", X1_Step + D2))); /* Entfernung Start rechts */
                                    }
                                }


                            }
                        }
                    }
                }
            }
        }
    }
}
