/*
 * Builds closed 2D outlines for non-circular profiles (mouth, egg and rectangle) as chains of arcs
 * or straight segments placed around a horizontal centre cpx and a base height bottom.
 * createMouthProfile picks one of two mouth builders from the width-to-height ratio. Both mouth
 * builders derive every radius from half the width divided by 1000, then chain a top arc, two
 * small corner arcs and one arc of radius 2·r1. The egg builder intersects lines with a small
 * circle to find where its side arcs end. The rectangle builder returns the inner outline and
 * hands back a wall-thickness outline through an out parameter.
 */
using GeometrieManager;

namespace WeldeLin
{
    /// <summary>
    /// singlton class
    /// </summary>
    public sealed class specialProfiles
    {
        private static specialProfiles instance = null;
        private specialProfiles()
        {
        }

        /// <summary>
        /// The instance is created on first access and the same one is returned on every later
        /// access; the private constructor stops other code from making more.
        /// </summary>
        public static specialProfiles _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new specialProfiles();
                }
                return instance;
            }
        }

        /// <summary>
        /// :-) see documentation
        /// </summary>
        /// <param name="cpx"></param>
        /// <param name="width"></param>
        /// <param name="higth"></param>
        /// <param name="bottom"></param>
        /// <param name="messText"></param>
        /// <returns></returns>
        public GeoConnectedCurve createMouthProfile(double cpx, double width, double higth, double bottom, out string messText)
        {
            // explicit flat mouth profile
            messText = "";
            GeoConnectedCurve pcc = null;
            // Only the ratio is checked here; the chosen builder receives width and bottom but not
            // the height. For example, 1200/1000 = 1.2 picks the flat builder, 1500/1000 = 1.5
            // picks the normal one, and 2000/1000 = 2.0 returns null with messText set. A ratio of
            // exactly 1.35 goes to the flat builder because that test is inclusive.
            if (width / higth >= 1.15 && width / higth <= 1.35)
            {
                pcc = createFlatMouthProfile(cpx, width, bottom);
            }
            else if ((width / higth) > 1.35 && (width / higth <= 1.75))
            {
                pcc = createNormalMouthProfile(cpx, width, bottom);
            }
            else
            {
                messText = "Sonderprofil ist weder Maulprofil wegen h/b, noch kann es durch das QDSA angenommen werden";
            }

            return pcc;
        }
        /// <summary>
        /// :-) see documentation
        /// </summary>
        /// <param name="cpx"></param>
        /// <param name="width"></param>
        /// <param name="bottom"></param>
        /// <returns></returns>
        private GeoConnectedCurve createFlatMouthProfile(double cpx, double width, double bottom)
        {
            // r1 is half the width scaled by 1/1000, and the other radii follow from it: for width
            // 1200, r1 = 0.6, r2 = 1.2 and R1 = 0.225.
            double r1 = width / 2000;
            double r2 = 2 * r1;
            double R1 = 0.375 * r1;
            double l2 = 4.39822971502571;

            GeoArc pca1 = new GeoArc();
            GeoArc pca2 = new GeoArc();
            GeoArc pca3 = new GeoArc();
            GeoArc pca4 = new GeoArc();
            // oberbogen
            double goh3 = bottom + 0.5 * r1;
            GeoPoint pr = new GeoPoint(cpx - r1, goh3);
            GeoPoint pl = new GeoPoint(cpx + r1, goh3);
            GeoPoint pM = new GeoPoint(cpx, goh3 + r1);
            GeoPoint pc1 = new GeoPoint();
            GeoPoint pc2 = new GeoPoint();
            GeoConnectedCurve pcc = new GeoConnectedCurve();
            // In this first pass, the arc is a half circle of radius r1 centred at (cpx, goh3),
            // running through (cpx + r1, goh3), its top (cpx, goh3 + r1) and (cpx - r1, goh3);
            // here it only serves as the target for the line intersections below.
            bool bret = pca1.Create(pl, pM, pr, false);

            // Spitzen des Faksimile ermitteln
            GeoPoint ph = null;
            GeoPoint pf = null;
            // die Mittelpunkt des äußeren linken Kreises
            // Parametrisiert: [H(17)*r1/0.375,0]
            ph = new GeoPoint(cpx, goh3 - r1 / 3);
            // den "virtueller" Punkt auf dem Gewolbe
            // Parametrisiert: [H(18)*r1/0.375,H(2)+H(3)-3*H(16)/2]
            pf = new GeoPoint(cpx - (0.625 * r1), goh3);
            // ph sits r1/3 below the arc centre; LineChangeLength, given r1, may move ph and pf
            // before the line between them is built and cut with the arc.
            bool bh = GeoTool.Get().LineChangeLength(ref ph, ref pf, 0, r1);
            // Die Linie, die die Mittelpunkt der Kreise verbinden
            GeoLine L1 = new GeoLine(ph, pf);

            //0->Automatische, 1->Fehler bei der letzten Berechnung, 2->alle Kurven auflösen, 4->letzte Berechnung ignorieren
            GeoToolIntersection gti = new GeoToolIntersection();
            gti.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
            gti.DoSortPoints = true;
            gti.SetData(L1, pca1);
            GeoToolIntersectionPoint PS1 = null;
            // With AllPoints mode and sorted points, the first cut point is taken. The same steps
            // are then repeated with pf mirrored to cpx + 0.625·r1.
            if (gti.Perform())
            {
                PS1 = gti.GetCutPoint(0);
            }

            pf = new GeoPoint(cpx + (0.625 * r1), goh3);
            bh = GeoTool.Get().LineChangeLength(ref ph, ref pf, 0, r1);
            GeoLine L2 = new GeoLine(ph, pf);
            gti = new GeoToolIntersection();
            gti.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
            gti.DoSortPoints = true;
            gti.SetData(L2, pca1);
            // intersection between line L2(the line through the circle midpoints)
            // and the outer circle
            GeoToolIntersectionPoint PS2 = null;
            if (gti.Perform())
            {
                PS2 = gti.GetCutPoint(0);
            }

            // both points are intersection points for the points on the outer arc segment
            // but are not placed at the right position
            // PS1 is positioned to the right of the center 
            // PS2 is positioned to the left of the center
            // so they have to be flipped
            pr.X = PS1.X;
            // Only the X values change, so both arc ends keep height goh3 and move to the X of the
            // cut points.
            pr.X = PS1.X;
            pl.X = PS2.X;
            pl.X = PS2.X;

            // rebuilt things as they are right now
            // inner arc segment on top
            bool bret1 = pca1.Create(pl.X, pl.Y, pr.X, pr.Y, -r1);

            // spiegeln der PL y	
            GeoPoint pm1 = new GeoPoint(cpx - 0.625 * r1, goh3);
            GeoPoint pm2 = new GeoPoint(cpx, goh3 + 1.5 * r1);
            // pm2 lies 1.5·r1 above goh3; pc1 is reached by stepping R1 from pm1 along the
            // direction PointDirection gives for pm2 and pm1, and the mirrored pm1 yields pc2 the
            // same way.
            l2 = GeoTool.Get().PointDirection(pm2, pm1);

            bool bh3 = GeoTool.Get().CalculatePointVector(pm1, R1, l2, ref pc1);
            pca3.Create(pr.X, pr.Y, pc1.X, pc1.Y, -R1);
            //spiegeln der PR x	
            pm1 = new GeoPoint(cpx + (0.625 * r1), goh3);
            l2 = GeoTool.Get().PointDirection(pm2, pm1);

            bool bh4 = GeoTool.Get().CalculatePointVector(pm1, R1, l2, ref pc2);

            // The arcs now chain end to end: pl→pr over the top, pr→pc1 and pc2→pl with radius R1,
            // and pc1→pc2 with radius r2. They are added below in this order, so the curve closes
            // at pl.
            bool bret3 = pca2.Create(pc1.X, pc1.Y, pc2.X, pc2.Y, -r2);
            bool bh5 = pca4.Create(pc2.X, pc2.Y, pl.X, pl.Y, -R1);

            pcc.AddCurve(pca1);
            pcc.AddCurve(pca3);
            pcc.AddCurve(pca2);
            pcc.AddCurve(pca4);
            return pcc;
        }


        private GeoConnectedCurve createNormalMouthProfile(double cpx, double width, double bottom)
        {
            // This builder uses the same radii and initial top arc as the flat builder, but it
            // finds the corner points by stepping R1 from cpx ∓ 0.625·r1 in the fixed directions
            // held in l2, with no line intersection; the top arc keeps its ends at cpx ± r1.
            double r1 = width / 2000;
            double r2 = 2 * r1;
            double R1 = 0.375 * r1;
            double l2 = 4.39822971502571;

            GeoArc pca1 = new GeoArc();
            GeoArc pca2 = new GeoArc();
            GeoArc pca3 = new GeoArc();
            GeoArc pca4 = new GeoArc();
            // oberbogen
            double goh3 = bottom + 0.5 * r1;
            GeoPoint pr = new GeoPoint(cpx - r1, goh3);
            GeoPoint pl = new GeoPoint(cpx + r1, goh3);
            GeoPoint pM = new GeoPoint(cpx, goh3 + r1);
            bool bret = pca1.Create(pl, pM, pr, false);

            // Spitzen des Faksimile ermitteln
            // the midpoint of the left circle
            GeoPoint ph = new GeoPoint();
            GeoPoint pg = new GeoPoint();
            // the virtual point on the arc
            // Parametrisiert: [H(18)*r1/0.375,H(2)+H(3)-3*H(16)/2]
            GeoPoint pf = new GeoPoint(cpx - (0.625 * r1), goh3);
            bool bh = GeoTool.Get().CalculatePointVector(pf, R1, l2, ref ph);
            // creates the upper return profile on the left
            bool bret1 = pca3.Create(pr.X, pr.Y, ph.X, ph.Y, -R1);
            // spiegeln der PR x	
            pf = new GeoPoint(cpx + (0.625 * r1), goh3);
            //reflect y
            l2 = 5.026548245743669;
            bool bh4 = GeoTool.Get().CalculatePointVector(pf, R1, l2, ref pg);

            // Together with the top arc pl→pr, these give the chain pr→ph, ph→pg (radius r2) and
            // pg→pl.
            bool bret3 = pca2.Create(ph.X, ph.Y, pg.X, pg.Y, -r2);
            bool bh5 = pca4.Create(pg.X, pg.Y, pl.X, pl.Y, -R1);

            GeoConnectedCurve pcc = new GeoConnectedCurve();
            pcc.AddCurve(pca1);
            pcc.AddCurve(pca3);
            pcc.AddCurve(pca2);
            pcc.AddCurve(pca4);
            return pcc;
        }

        public GeoConnectedCurve createNormalEggProfile(double cpx, double b, double h, double bottom)
        {
            // r1 is half of b scaled by 1/1000 and R1 is half of r1. cpy puts the top arc's
            // highest point, cpy + r1, at bottom + h/1000, and N3 puts the small circle's lowest
            // point at bottom. For example, b = 1000 and h = 1500 give r1 = 0.5, R1 = 0.25, cpy =
            // bottom + 1.0 and N3 = bottom + 0.25.
            double r1 = b / 2000;
            double R1 = r1 / 2;
            double cpy = bottom + h / 1000 - r1;
            double N3 = bottom + R1;
            // cpx,H(3)+H(2)-H(16),cpx+H(16)/1000,H(3)+H(2)-H(16))

            GeoPoint pl = new GeoPoint(cpx - r1, cpy);
            GeoPoint pr = new GeoPoint(cpx + r1, cpy);
            GeoPoint pm = new GeoPoint(cpx, cpy + r1);

            GeoArc pca1 = new GeoArc();
            GeoArc pca2 = new GeoArc();

            bool bret = pca1.Create(pr, pm, pl, false);
            // new GeoPoint(cpx-H(16),H(3)+H(2)-H(16))
            GeoPoint ph = new GeoPoint(cpx - 2 * r1, cpy);
            // new GeoPoint(cpx+H(16),H(3)+H(2)-H(16))
            GeoPoint pR1 = new GeoPoint(cpx + 2 * r1, cpy);

            GeoLine lt = new GeoLine(pR1.X, pR1.Y, cpx, N3);
            bool bret2 = pca2.Create(cpx, N3, R1);
            GeoPoint ps1 = null;
            GeoPoint ps2 = null;
            // The line from (cpx + 2·r1, cpy) to the small circle's centre must cut that circle at
            // two points; the second point ends the side arc from pl, and fewer than two points
            // returns null with no outline.
            int iret = GeoTool.Get().MeetCircleNew(pca2, lt, ref ps1, ref ps2);
            if (iret < 2)
            {
                return null;
            }

            GeoPoint pi1 = ps2.createCopy();
            GeoArc pca1a = new GeoArc();
            // The side arcs have radius 3·r1, which is 1.5 for b = 1000.
            bret = pca1a.Create(pl.X, pl.Y, pi1.X, pi1.Y, -3 * r1);
            GeoLine lt1 = new GeoLine(ph.X, ph.Y, cpx, N3);
            // The circle is set up again with the same centre and radius before it is cut with the
            // mirrored line from (cpx - 2·r1, cpy).
            bret2 = pca2.Create(cpx, N3, R1);

            int iret1 = GeoTool.Get().MeetCircleNew(pca2, lt1, ref ps1, ref ps2);

            if (iret1 < 2)
            {
                return null;
            }

            GeoPoint pi2 = ps2.createCopy();
            GeoArc pca1b = new GeoArc();
            pca1b.Create(pi2.X, pi2.Y, pr.X, pr.Y, -3 * r1);
            pca2 = new GeoArc();
            // pca2 is replaced by the short arc between the two cut points, so the outline runs
            // pr→pl over the top, then pl→pi1, pi1→pi2 and pi2→pr.
            pca2.Create(pi1.X, pi1.Y, pi2.X, pi2.Y, -R1);
            GeoConnectedCurve pcc = new GeoConnectedCurve();
            pcc.AddCurve(pca1);
            pcc.AddCurve(pca1a);
            pcc.AddCurve(pca2);
            pcc.AddCurve(pca1b);
            return pcc;
        }

        public GeoConnectedCurve createRectangleProfile(double cpx, GarvotorHaltung pipe, double bottom, out GeoConnectedCurve outerShape)
        {

            GeoConnectedCurve profile = new GeoConnectedCurve();
            outerShape = new GeoConnectedCurve();

            //XWerte
            double halfWidth = pipe.Breite / 2 / 1000;
            //YWerte
            double ScheitelThick = pipe.WandstaerkeScheitel / 1000;
            double KaempferThick = pipe.WandstaerkeKaempfer / 1000;
            double SoleThick = pipe.WandstaerkeSohle / 1000;
            double Hoehe = pipe.Hoehe / 1000;

            // The inner corners run bottom-left, top-left, top-right, bottom-right, and Close then
            // closes the outline.
            profile.AddCurvesAddPoint(cpx - halfWidth, bottom);
            profile.AddCurvesAddPoint(cpx - halfWidth, bottom + Hoehe);
            profile.AddCurvesAddPoint(cpx + halfWidth, bottom + Hoehe);
            profile.AddCurvesAddPoint(cpx + halfWidth, bottom);

            bool ret = profile.Close();

            // The outer outline grows by KaempferThick on each side, SoleThick below and
            // ScheitelThick above. For Breite 800, Hoehe 1000 and walls of 100, the inner box
            // spans cpx ± 0.4 from bottom to bottom + 1.0, and the outer box spans cpx ± 0.5 from
            // bottom - 0.1 to bottom + 1.1.
            outerShape.AddCurvesAddPoint(cpx - halfWidth - KaempferThick, bottom - SoleThick);
            outerShape.AddCurvesAddPoint(cpx - halfWidth - KaempferThick, bottom + Hoehe + ScheitelThick);
            outerShape.AddCurvesAddPoint(cpx + halfWidth + KaempferThick, bottom + Hoehe + ScheitelThick);
            outerShape.AddCurvesAddPoint(cpx + halfWidth + KaempferThick, bottom - SoleThick);
            ret = outerShape.Close();

            return profile;
        }

    }
}
