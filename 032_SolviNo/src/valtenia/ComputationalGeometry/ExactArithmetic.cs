/*
 * Computes the signs of 2D and 3D orientation determinants using floating-point expansions. An
 * expansion is an array of doubles whose exact sum is the value, built from error-free products
 * and sums. Orient2dAdapt2 works in stages: it returns as soon as a rounded estimate clears an
 * error bound scaled by the caller's detsum, and builds the exact expansion only when it must.
 * Orient3dExact always builds the full expansion. Both add expansions with
 * fast_expansion_sum_zeroelim2, and the 3D test also scales them with scale_expansion_zeroelim.
 * Both return the last and largest component, which has the sign of the whole sum, and read
 * splitter and error bounds from FloatingPointFilter, which the constructor initializes.
 */
using System.Linq;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Only static methods and a constructor are declared here; an instance holds no fields of its
    /// own.
    /// </summary>
    class ExactArithmetic
    {
        public ExactArithmetic()
        {
            // Initialize is called here, and the static methods below read
            // FloatingPointFilter.splitter and the error bounds without ever calling Initialize
            // themselves.
            FloatingPointFilter.Initialize();
        }


        /// <summary>
        /// Result of a 2D orientation test.
        /// </summary>
        /// <param name="detsum">Value returned from Filter, sum of coefficient.</param>
        /// <param name="pa">Point</param>
        /// <param name="pb">Point</param>
        /// <param name="pc">Point</param>
        /// <returns>
        /// Return a positive value if the points pa, pb, and pc occur in counterclockwise
        /// order; a negative value if they occur in clockwise order; and zero if they are
        /// collinear.
        /// The result is also a rough approximation of twice the signed area of the triangle defined
        /// by the three points.
        /// </returns>
        internal static double Orient2dAdapt2(Point pa, Point pb, Point pc, double detsum)
        {
            double acx, acy, bcx, bcy;
            double acxtail, acytail, bcxtail, bcytail;
            double detleft, detlefttail, detright, detrighttail;
            double det, errbound;
            // B holds the four-component determinant of the rounded differences, C1 and C2 each
            // grow by four components per correction, and D is the final sum. Each array is one
            // slot longer than its greatest length (4, 8, 12, 16) because
            // fast_expansion_sum_zeroelim2 reads the element after the last one it uses.
            double[] B = new double[5];
            double[] C1 = new double[9];
            double[] C2 = new double[13];
            double[] D = new double[17];
            double B3;
            int C1length, C2length, Dlength;
            double[] u = new double[5];
            double u3;
            double s1, s0, t1, t0;
            double bvirt, avirt, bround, around;
            double c, abig, ahi, alo, bhi, blo, err;
            double _i, _j, _0;

            // These differences are rounded, so acx may differ from the exact pa.X - pc.X; the
            // lost part is recovered as acxtail further down, but only if the first test is
            // inconclusive.
            acx = (double)(pa.X - pc.X);
            bcx = (double)(pb.X - pc.X);
            acy = (double)(pa.Y - pc.Y);
            bcy = (double)(pb.Y - pc.Y);

            #region Two_Product
            // detleft = acx * bcy with its rounding error
            detleft = acx * bcy;
            // c - (c - acx) keeps the high bits of acx in ahi and the rest in alo, so ahi + alo
            // equals acx exactly and the partial products ahi*bhi, alo*bhi, ahi*blo and alo*blo
            // are exact. Subtracting them from the rounded product leaves its rounding error, so
            // detleft + detlefttail equals acx * bcy exactly.
            c = FloatingPointFilter.splitter * acx;
            abig = c - acx;
            ahi = c - abig;
            alo = acx - ahi;
            c = FloatingPointFilter.splitter * bcy;
            abig = c - bcy;
            bhi = c - abig;
            blo = bcy - bhi;
            err = detleft - ahi * bhi - alo * bhi - ahi * blo;
            detlefttail = alo * blo - err;
            #endregion

            #region Two_Product
            // detright = acy * bcx with its rounding error
            detright = (double)(acy * bcx);
            // The same error-free product for acy * bcx gives detright + detrighttail.
            c = (double)(FloatingPointFilter.splitter * acy);
            abig = (double)(c - acy);
            ahi = c - abig;
            alo = acy - ahi;
            c = (double)(FloatingPointFilter.splitter * bcx);
            abig = (double)(c - bcx);
            bhi = c - abig;
            blo = bcx - bhi;
            err = detright - ahi * bhi - alo * bhi - ahi * blo;
            detrighttail = alo * blo - err;
            #endregion

            #region Two_Two_Diff
            // B = (detleft + detlefttail) - (detright + detrighttail)
            _i = (double)(detlefttail - detrighttail);
            // Each Two_Sum or Two_Diff step keeps the rounded result in one variable and its exact
            // error (around + bround) in another. As a result B[0..3] sums exactly to detleft +
            // detlefttail - detright - detrighttail.
            bvirt = (double)(detlefttail - _i);
            avirt = _i + bvirt;
            bround = bvirt - detrighttail;
            around = detlefttail - avirt;
            B[0] = around + bround;

            // _j = detleft + _i in Two_Sum form. For example, detleft = 2^53 and _i = 1 round to
            // _j = 2^53, then bvirt = 0, avirt = 2^53, bround = 1 and around = 0, so _0 = 1 keeps
            // the lost unit exactly.
            _j = (double)(detleft + _i);
            bvirt = (double)(_j - detleft);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = detleft - avirt;
            _0 = around + bround;

            _i = (double)(_0 - detright);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - detright;
            around = _0 - avirt;
            B[1] = around + bround;

            B3 = (double)(_j + _i);
            bvirt = (double)(B3 - _j);
            avirt = B3 - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            B[2] = around + bround;
            // B3 is the rounded total and goes in the last slot, so B runs from smallest to
            // largest component, the order that fast_expansion_sum_zeroelim2 and estimate expect.
            B[3] = B3;
            #endregion

            // estimate adds the components in plain rounded arithmetic. Its result is trusted only
            // if it clears ccwerrboundB times detsum, so the caller must pass a detsum for the
            // same three points.
            det = estimate(4, B);
            errbound = FloatingPointFilter.ccwerrboundB * detsum;
            // This is |det| >= errbound written without Math.Abs: past the bound, the remaining
            // rounding error cannot flip the sign, so the cheap answer is returned.
            if ((det >= errbound) || (-det >= errbound))
            {
                return det;
            }

            //  Computed rounding error
            #region Two_Diff_Tail
            bvirt = (double)(pa.X - acx);
            // Two_Diff_Tail recovers what rounding removed from acx. For example, pa.X = 1 and
            // pc.X = 1e-17 give acx = 1, bvirt = 0, avirt = 1, bround = -1e-17 and around = 0, so
            // acxtail = -1e-17 and acx + acxtail is the exact difference.
            avirt = acx + bvirt;
            bround = bvirt - pc.X;
            around = pa.X - avirt;
            acxtail = around + bround;
            #endregion

            #region Two_Diff_Tail
            // The same tail is taken for bcx, acy and bcy in turn, so each rounded difference plus
            // its tail equals the true coordinate difference.
            bvirt = (double)(pb.X - bcx);
            avirt = bcx + bvirt;
            bround = bvirt - pc.X;
            around = pb.X - avirt;
            bcxtail = around + bround;
            #endregion

            #region Two_Diff_Tail
            bvirt = (double)(pa.Y - acy);
            avirt = acy + bvirt;
            bround = bvirt - pc.Y;
            around = pa.Y - avirt;
            acytail = around + bround;
            #endregion

            #region Two_Diff_Tail
            bvirt = (double)(pb.Y - bcy);
            avirt = bcy + bvirt;
            bround = bvirt - pc.Y;
            around = pb.Y - avirt;
            bcytail = around + bround;
            #endregion

            // When all four tails are zero, every difference was exact, so B is already the exact
            // determinant and det, its rounded sum, is returned. Integer coordinates well below
            // 2^53 subtract exactly and land here.
            if ((acxtail == 0.0) && (acytail == 0.0)
                && (bcxtail == 0.0) && (bcytail == 0.0))
            {
                return det;
            }


            // This second filter adds the first-order tail terms to det in rounded arithmetic. It
            // widens the bound by resulterrbound times |det| to cover the error in det itself, and
            // leaves out the tail-by-tail products as second order.
            errbound = FloatingPointFilter.ccwerrboundC * detsum + FloatingPointFilter.resulterrbound * (det >= 0.0 ? det : -det);
            det += (acx * bcytail + bcy * acxtail) - (acy * bcxtail + bcx * acytail);
            if ((det >= errbound) || (-det >= errbound))
            {
                return det;
            }

            #region Two_Product
            // s1 = acxtail * bcy
            s1 = (double)(acxtail * bcy);
            // From here on the value is built exactly. acxtail*bcy - acytail*bcx becomes the
            // four-component u, which is added to B to form C1.
            c = (double)(FloatingPointFilter.splitter * acxtail);
            abig = (double)(c - acxtail);
            ahi = c - abig;
            alo = acxtail - ahi;
            c = (double)(FloatingPointFilter.splitter * bcy);
            abig = (double)(c - bcy);
            bhi = c - abig;
            blo = bcy - bhi;
            err = s1 - ahi * bhi - alo * bhi - ahi * blo;
            s0 = alo * blo - err;
            #endregion

            #region Two_Product
            // t1 = acytail * bcx
            t1 = (double)(acytail * bcx);
            // This error-free product is for acytail * bcx, the second half of the first
            // correction term.
            c = (double)(FloatingPointFilter.splitter * acytail);
            abig = (double)(c - acytail);
            ahi = c - abig;
            alo = acytail - ahi;
            c = (double)(FloatingPointFilter.splitter * bcx);
            abig = (double)(c - bcx);
            bhi = c - abig;
            blo = bcx - bhi;
            err = t1 - ahi * bhi - alo * bhi - ahi * blo;
            t0 = alo * blo - err;
            #endregion

            #region Two_Two_Diff
            _i = (double)(s0 - t0);
            bvirt = (double)(s0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - t0;
            around = s0 - avirt;
            u[0] = around + bround;

            _j = (double)(s1 + _i);
            bvirt = (double)(_j - s1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = s1 - avirt;
            _0 = around + bround;

            _i = (double)(_0 - t1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - t1;
            around = _0 - avirt;
            u[1] = around + bround;

            u3 = (double)(_j + _i);
            bvirt = (double)(u3 - _j);
            avirt = u3 - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            u[2] = around + bround;
            u[3] = u3;
            #endregion

            // C1 = B + u has at most 8 components. Zero components are dropped, so C1length can be
            // smaller, down to 1.
            C1length = fast_expansion_sum_zeroelim2(4, B, 4, u, C1);

            #region Two_Product
            // s1 = acx * bcytail
            s1 = (double)(acx * bcytail);
            // The next u is acx*bcytail - acy*bcxtail, the other cross terms of (acx +
            // acxtail)(bcy + bcytail) - (acy + acytail)(bcx + bcxtail).
            c = (double)(FloatingPointFilter.splitter * acx);
            abig = (double)(c - acx);
            ahi = c - abig;
            alo = acx - ahi;
            c = (double)(FloatingPointFilter.splitter * bcytail);
            abig = (double)(c - bcytail);
            bhi = c - abig;
            blo = bcytail - bhi;
            err = s1 - ahi * bhi - alo * bhi - ahi * blo;
            s0 = alo * blo - err;
            #endregion

            #region Two_Product
            // t1 = acy * bcxtail
            t1 = (double)(acy * bcxtail);
            c = (double)(FloatingPointFilter.splitter * acy);
            abig = (double)(c - acy);
            ahi = c - abig;
            alo = acy - ahi;
            c = (double)(FloatingPointFilter.splitter * bcxtail);
            abig = (double)(c - bcxtail);
            bhi = c - abig;
            blo = bcxtail - bhi;
            err = t1 - ahi * bhi - alo * bhi - ahi * blo;
            t0 = alo * blo - err;
            #endregion

            #region Two_Two_Diff
            _i = (double)(s0 - t0);
            bvirt = (double)(s0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - t0;
            around = s0 - avirt;
            u[0] = around + bround;

            _j = (double)(s1 + _i);
            bvirt = (double)(_j - s1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = s1 - avirt;
            _0 = around + bround;

            _i = (double)(_0 - t1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - t1;
            around = _0 - avirt;
            u[1] = around + bround;

            u3 = (double)(_j + _i);
            bvirt = (double)(u3 - _j);
            avirt = u3 - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            u[2] = around + bround;
            u[3] = u3;
            #endregion

            // C2 = C1 + u has at most 12 components; u is reused because its previous contents are
            // already folded into C1.
            C2length = fast_expansion_sum_zeroelim2(C1length, C1, 4, u, C2);

            #region Two_Product
            // s1 = acxtail * bcytail
            s1 = (double)(acxtail * bcytail);
            // The last u is the tail-by-tail term acxtail*bcytail - acytail*bcxtail, which
            // completes all four products of the expanded determinant.
            c = (double)(FloatingPointFilter.splitter * acxtail);
            abig = (double)(c - acxtail);
            ahi = c - abig;
            alo = acxtail - ahi;
            c = (double)(FloatingPointFilter.splitter * bcytail);
            abig = (double)(c - bcytail);
            bhi = c - abig;
            blo = bcytail - bhi;
            err = s1 - ahi * bhi - alo * bhi - ahi * blo;
            s0 = alo * blo - err;
            #endregion

            #region Two_Product
            // t1 = acytail * bcxtail
            t1 = (double)(acytail * bcxtail);
            c = (double)(FloatingPointFilter.splitter * acytail);
            abig = (double)(c - acytail);
            ahi = c - abig;
            alo = acytail - ahi;
            c = (double)(FloatingPointFilter.splitter * bcxtail);
            abig = (double)(c - bcxtail);
            bhi = c - abig;
            blo = bcxtail - bhi;
            err = t1 - ahi * bhi - alo * bhi - ahi * blo;
            t0 = alo * blo - err;
            #endregion

            #region Two_Two_Diff
            _i = (double)(s0 - t0);
            bvirt = (double)(s0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - t0;
            around = s0 - avirt;
            u[0] = around + bround;

            _j = (double)(s1 + _i);
            bvirt = (double)(_j - s1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = s1 - avirt;
            _0 = around + bround;

            _i = (double)(_0 - t1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - t1;
            around = _0 - avirt;
            u[1] = around + bround;

            u3 = (double)(_j + _i);
            bvirt = (double)(u3 - _j);
            avirt = u3 - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            u[2] = around + bround;
            u[3] = u3;
            #endregion

            // D holds the exact determinant in at most 16 components.
            Dlength = fast_expansion_sum_zeroelim2(C2length, C2, 4, u, D);

            // The last component is the largest and has the sign of the exact sum, so it is
            // returned. Its magnitude is only that component, not the full value.
            // fast_expansion_sum_zeroelim2 always writes at least one element, so Dlength - 1 is
            // never negative.
            return D[Dlength - 1];
        }

        /// <summary>
        /// Adds the first elen components left to right with ordinary rounding, as an approximation
        /// only. elen must be at least 1 because e[0] is read unconditionally.
        /// </summary>
        private static double estimate(int elen, double[] e)
        {
            double Q = e[0];
            for (int i = 1; i < elen; i++)
                Q += e[i];
            return Q;
        }


        #region Fast rough Two_Sum, Fast_Expansion, Scale

        /// <summary>
        /// Sums the expansions e and f into h, eliminating zero components, and returns the length of h
        /// </summary>
        /// <param name="elen"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private static int fast_expansion_sum_zeroelim2(int elen, double[] e, int flen, double[] f, double[] h) 
        {
            double Q;
            double Qnew;
            double hh;
            double bvirt;
            double avirt, bround, around;
            int eindex, findex, hindex;
            double enow, fnow;

            // Both inputs must be nonempty, since e[0] and f[0] are read at once, and each must be
            // ordered from smallest to largest magnitude. The two are merged in increasing
            // magnitude, like merging two sorted lists.
            eindex = findex = hindex = 0;
            enow = e[0];
            fnow = f[0];
            // This test is true when |enow| < |fnow|, and then enow is taken first. For enow = 3
            // and fnow = -5 it reads false == false, so enow is taken; for enow = 3 and fnow = 2
            // it reads false == true, so fnow is taken. When the magnitudes are equal, either side
            // may be chosen.
            if ((fnow > enow) == (fnow > -enow))
            {
                Q = enow;
                // Advancing reads e[eindex] even when eindex has just reached elen, so every input
                // array needs one slot past its length. That value is read but never used, because
                // all later loops check eindex < elen first.
                enow = e[++eindex];
            }
            else
            {
                Q = fnow;
                fnow = f[++findex];
            }

            // Only when both inputs still have components is the first step a Fast_Two_Sum. It is
            // used here because the newly taken component is at least as large as Q. Q is the
            // running sum and hh is the exact part of it that can be emitted.
            if ((eindex < elen) && (findex < flen))
            {
                if ((fnow > enow) == (fnow > -enow))
                {
                    // Fast_Two_Sum of enow and Q
                    Qnew = (double)(enow + Q);
                    bvirt = (double)(Qnew - enow);
                    hh = Q - bvirt;

                    enow = e[++eindex];
                }
                else
                {
                    // Fast_Two_Sum of fnow and Q
                    Qnew = (double)(fnow + Q);
                    // This Fast_Two_Sum mirrors the enow branch, with fnow as the larger term.
                    bvirt = (double)(Qnew - fnow);
                    hh = Q - bvirt;

                    fnow = f[++findex];
                }
                Q = Qnew;
                // Zero errors are dropped, which keeps outputs short; h receives its components in
                // increasing magnitude.
                if (hh != 0.0)
                {
                    h[hindex++] = hh;
                }

                // In the main merge, each step adds the next smallest component to Q with a full
                // Two_Sum, which needs no magnitude ordering between the two terms. It emits the
                // exact error and keeps the rounded sum in Q.
                while ((eindex < elen) && (findex < flen))
                {
                    if ((fnow > enow) == (fnow > -enow))
                    {
                        // Two_Sum of Q and enow
                        Qnew = Q + enow;
                        bvirt = (double)(Qnew - Q);
                        avirt = Qnew - bvirt;
                        bround = enow - bvirt;
                        around = Q - avirt;
                        hh = around + bround;

                        enow = e[++eindex];
                    }
                    else
                    {
                        // Two_Sum of Q and fnow
                        Qnew = (double)(Q + fnow);
                        bvirt = (double)(Qnew - Q);
                        avirt = (double)(Qnew - bvirt);
                        bround = (double)(fnow - bvirt);
                        around = (double)(Q - avirt);
                        hh = (double)(around + bround);

                        fnow = f[++findex];
                    }
                    Q = Qnew;
                    if (hh != 0.0)
                    {
                        h[hindex++] = hh;
                    }
                }
            }

            // Once one input is used up, the rest of the other is folded in the same way. At most
            // one of these two loops does any work.
            while (eindex < elen)
            {
                // Two_Sum of Q and enow
                Qnew = (double)(Q + enow);
                bvirt = (double)(Qnew - Q);
                avirt = (double)(Qnew - bvirt);
                bround = (double)(enow - bvirt);
                around = (double)(Q - avirt);
                hh = (double)(around + bround);

                enow = e[++eindex];
                Q = Qnew;
                if (hh != 0.0)
                {
                    h[hindex++] = hh;
                }
            }

            while (findex < flen)
            {
                // Two_Sum of Q and fnow
                Qnew = (double)(Q + fnow);
                bvirt = (double)(Qnew - Q);
                avirt = (double)(Qnew - bvirt);
                bround = (double)(fnow- bvirt);
                around = (double)(Q - avirt);
                hh = (double)(around + bround);

                fnow = f[++findex];
                Q = Qnew;
                if (hh != 0.0)
                {
                    h[hindex++] = hh;
                }
            }

            // Q is appended when nonzero, or when nothing has been written yet, so h is never
            // empty and a zero sum comes back as the single component 0. h must have room for elen
            // + flen values, and the returned count says how many slots are valid.
            if ((Q != 0.0) || (hindex == 0))
            {
                h[hindex++] = Q;
            }

            return hindex;
        }

        #endregion


        /// <summary>
        /// Returns the sign-carrying largest component of the exact 4x4 orientation determinant of
        /// four 3D points, with no filter, so every call does the full expansion arithmetic. For
        /// example, pa = (0,0,0), pb = (1,0,0), pc = (0,1,0) and pd = (0,0,1) give bc = 1 and every
        /// other 2x2 term 0. Then abc = bcd = 1, only ddet = abc * -pd.Z = -1 is nonzero, and the
        /// result is -1.
        /// </summary>
        internal static double Orient3dExact(Point pa, Point pb, Point pc, Point pd)
        {
            double axby1, bxcy1, cxdy1, dxay1, axcy1, bxdy1;
            double bxay1, cxby1, dxcy1, axdy1, cxay1, dxby1;
            double axby0, bxcy0, cxdy0, dxay0, axcy0, bxdy0;
            double bxay0, cxby0, dxcy0, axdy0, cxay0, dxby0;
            // Each buffer is one slot larger than its greatest length, for the one-past read in
            // fast_expansion_sum_zeroelim2: 2x2 minors hold 4, three-minor sums 12, scaled sums
            // 24, pair sums 48, and the total 96.
            double[] ab = new double[5];
            double[] bc = new double[5];
            double[] cd = new double[5];
            double[] da = new double[5];
            double[] ac = new double[5];
            double[] bd = new double[5];
            double[] temp8 = new double[9];
            int templen;
            double[] abc = new double[13];
            double[] bcd = new double[13];
            double[] cda = new double[13];
            double[] dab = new double[13];
            int abclen, bcdlen, cdalen, dablen;
            double[] adet = new double[25];
            double[] bdet = new double[25];
            double[] cdet = new double[25];
            double[] ddet = new double[25];
            int alen, blen, clen, dlen;
            double[] abdet = new double[49];
            double[] cddet = new double[49];
            int ablen, cdlen;
            double[] deter = new double[97];
            int deterlen;
            int i;

            double bvirt, avirt, bround, around;
            double c, abig, ahi, alo, bhi, blo, err;
            double _i, _j, _0;

            //Two_Product pa.X * pb.Y
            axby1 = (double)(pa.X * pb.Y);
            // Each 2x2 minor, here ab = pa.X*pb.Y - pb.X*pa.Y, is built from two error-free
            // products and a Two_Two_Diff, the same steps as in Orient2dAdapt2, giving four
            // components per minor.
            c = (double)(FloatingPointFilter.splitter * pa.X);
            abig = (double)(c - pa.X);
            ahi = c - abig;
            alo = pa.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pb.Y);
            abig = (double)(c - pb.Y);
            bhi = c - abig;
            blo = pb.Y - bhi;
            err = axby1 - ahi * bhi - alo * bhi - ahi * blo;
            axby0 = alo * blo - err;

            //Two_Product pb.X * pa.Y
            bxay1 = (double)(pb.X * pa.Y);
            c = (double)(FloatingPointFilter.splitter * pb.X);
            abig = (double)(c - pb.X);
            ahi = c - abig;
            alo = pb.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pa.Y);
            abig = (double)(c - pa.Y);
            bhi = c - abig;
            blo = pa.Y - bhi;
            err = bxay1 - ahi * bhi - alo * bhi - ahi * blo;
            bxay0 = alo * blo - err;

            //Two_Two_Diff ab = axby - bxay
            _i = (double)(axby0 - bxay0);
            bvirt = (double)(axby0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - bxay0;
            around = axby0 - avirt;
            ab[0] = around + bround;
            _j = (double)(axby1 + _i);
            bvirt = (double)(_j - axby1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = axby1 - avirt;
            _0 = around + bround;
            _i = (double)(_0 - bxay1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - bxay1;
            around = _0 - avirt;
            ab[1] = around + bround;
            // The top component goes to ab[3] and ab[2] is derived from it, so every minor is
            // ordered like B, from smallest to largest.
            ab[3] = (double)(_j + _i);
            bvirt = (double)(ab[3] - _j);
            avirt = ab[3] - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            ab[2] = around + bround;

            //Two_Product pb.X * pc.Y
            bxcy1 = (double)(pb.X * pc.Y);
            c = (double)(FloatingPointFilter.splitter * pb.X);
            abig = (double)(c - pb.X);
            ahi = c - abig;
            alo = pb.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pc.Y);
            abig = (double)(c - pc.Y);
            bhi = c - abig;
            blo = pc.Y - bhi;
            err = bxcy1 - ahi * bhi - alo * bhi - ahi * blo;
            bxcy0 = alo * blo - err;

            //Two_Product pc.X * pb.Y
            cxby1 = (double)(pc.X * pb.Y);
            c = (double)(FloatingPointFilter.splitter * pc.X);
            abig = (double)(c - pc.X);
            ahi = c - abig;
            alo = pc.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pb.Y);
            abig = (double)(c - pb.Y);
            bhi = c - abig;
            blo = pb.Y - bhi;
            err = cxby1 - ahi * bhi - alo * bhi - ahi * blo;
            cxby0 = alo * blo - err;

            //Two_Two_Diff bc = bxcy - cxby
            _i = (double)(bxcy0 - cxby0);
            bvirt = (double)(bxcy0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - cxby0;
            around = bxcy0 - avirt;
            bc[0] = around + bround;
            _j = (double)(bxcy1 + _i);
            bvirt = (double)(_j - bxcy1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = bxcy1 - avirt;
            _0 = around + bround;
            _i = (double)(_0 - cxby1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - cxby1;
            around = _0 - avirt;
            bc[1] = around + bround;
            bc[3] = (double)(_j + _i);
            bvirt = (double)(bc[3] - _j);
            avirt = bc[3] - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            bc[2] = around + bround;

            //Two_Product pc.X * pd.Y
            cxdy1 = (double)(pc.X * pd.Y);
            c = (double)(FloatingPointFilter.splitter * pc.X);
            abig = (double)(c - pc.X);
            ahi = c - abig;
            alo = pc.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pd.Y);
            abig = (double)(c - pd.Y);
            bhi = c - abig;
            blo = pd.Y - bhi;
            err = cxdy1 - ahi * bhi - alo * bhi - ahi * blo;
            cxdy0 = alo * blo - err;

            //Two_Product pd.X * pc.Y
            dxcy1 = (double)(pd.X * pc.Y);
            c = (double)(FloatingPointFilter.splitter * pd.X);
            abig = (double)(c - pd.X);
            ahi = c - abig;
            alo = pd.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pc.Y);
            abig = (double)(c - pc.Y);
            bhi = c - abig;
            blo = pc.Y - bhi;
            err = dxcy1 - ahi * bhi - alo * bhi - ahi * blo;
            dxcy0 = alo * blo - err;

            //Two_Two_Diff cd = cxdy - dxcy
            _i = (double)(cxdy0 - dxcy0);
            bvirt = (double)(cxdy0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - dxcy0;
            around = cxdy0 - avirt;
            cd[0] = around + bround;
            _j = (double)(cxdy1 + _i);
            bvirt = (double)(_j - cxdy1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = cxdy1 - avirt;
            _0 = around + bround;
            _i = (double)(_0 - dxcy1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - dxcy1;
            around = _0 - avirt;
            cd[1] = around + bround;
            cd[3] = (double)(_j + _i);
            bvirt = (double)(cd[3] - _j);
            avirt = cd[3] - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            cd[2] = around + bround;

            //Two_Product pd.X * pa.Y
            dxay1 = (double)(pd.X * pa.Y);
            c = (double)(FloatingPointFilter.splitter * pd.X);
            abig = (double)(c - pd.X);
            ahi = c - abig;
            alo = pd.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pa.Y);
            abig = (double)(c - pa.Y);
            bhi = c - abig;
            blo = pa.Y - bhi;
            err = dxay1 - ahi * bhi - alo * bhi - ahi * blo;
            dxay0 = alo * blo - err;

            //Two_Product pa.X * pd.Y
            axdy1 = (double)(pa.X * pd.Y);
            c = (double)(FloatingPointFilter.splitter * pa.X);
            abig = (double)(c - pa.X);
            ahi = c - abig;
            alo = pa.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pd.Y);
            abig = (double)(c - pd.Y);
            bhi = c - abig;
            blo = pd.Y - bhi;
            err = axdy1 - ahi * bhi - alo * bhi - ahi * blo;
            axdy0 = alo * blo - err;

            //Two_Two_Diff da = dxay - axdy
            _i = (double)(dxay0 - axdy0);
            bvirt = (double)(dxay0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - axdy0;
            around = dxay0 - avirt;
            da[0] = around + bround;
            _j = (double)(dxay1 + _i);
            bvirt = (double)(_j - dxay1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = dxay1 - avirt;
            _0 = around + bround;
            _i = (double)(_0 - axdy1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - axdy1;
            around = _0 - avirt;
            da[1] = around + bround;
            da[3] = (double)(_j + _i);
            bvirt = (double)(da[3] - _j);
            avirt = da[3] - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            da[2] = around + bround;

            //Two_Product pa.X * pc.Y
            axcy1 = (double)(pa.X * pc.Y);
            c = (double)(FloatingPointFilter.splitter * pa.X);
            abig = (double)(c - pa.X);
            ahi = c - abig;
            alo = pa.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pc.Y);
            abig = (double)(c - pc.Y);
            bhi = c - abig;
            blo = pc.Y - bhi;
            err = axcy1 - ahi * bhi - alo * bhi - ahi * blo;
            axcy0 = alo * blo - err;

            //Two_Product pc.X * pa.Y
            cxay1 = (double)(pc.X * pa.Y);
            c = (double)(FloatingPointFilter.splitter * pc.X);
            abig = (double)(c - pc.X);
            ahi = c - abig;
            alo = pc.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pa.Y);
            abig = (double)(c - pa.Y);
            bhi = c - abig;
            blo = pa.Y - bhi;
            err = cxay1 - ahi * bhi - alo * bhi - ahi * blo;
            cxay0 = alo * blo - err;

            //Two_Two_Diff ac = axcy - cxay
            _i = (double)(axcy0 - cxay0);
            bvirt = (double)(axcy0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - cxay0;
            around = axcy0 - avirt;
            ac[0] = around + bround;
            _j = (double)(axcy1 + _i);
            bvirt = (double)(_j - axcy1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = axcy1 - avirt;
            _0 = around + bround;
            _i = (double)(_0 - cxay1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - cxay1;
            around = _0 - avirt;
            ac[1] = around + bround;
            ac[3] = (double)(_j + _i);
            bvirt = (double)(ac[3] - _j);
            avirt = ac[3] - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            ac[2] = around + bround;

            //Two_Product pb.X * pd.Y
            bxdy1 = (double)(pb.X * pd.Y);
            c = (double)(FloatingPointFilter.splitter * pb.X);
            abig = (double)(c - pb.X);
            ahi = c - abig;
            alo = pb.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pd.Y);
            abig = (double)(c - pd.Y);
            bhi = c - abig;
            blo = pd.Y - bhi;
            err = bxdy1 - ahi * bhi - alo * bhi - ahi * blo;
            bxdy0 = alo * blo - err;

            //Two_Product pd.X * pb.Y
            dxby1 = (double)(pd.X * pb.Y);
            c = (double)(FloatingPointFilter.splitter * pd.X);
            abig = (double)(c - pd.X);
            ahi = c - abig;
            alo = pd.X - ahi;
            c = (double)(FloatingPointFilter.splitter * pb.Y);
            abig = (double)(c - pb.Y);
            bhi = c - abig;
            blo = pb.Y - bhi;
            err = dxby1 - ahi * bhi - alo * bhi - ahi * blo;
            dxby0 = alo * blo - err;

            //Two_Two_Diff bd = bxdy - dxby
            _i = (double)(bxdy0 - dxby0);
            bvirt = (double)(bxdy0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - dxby0;
            around = bxdy0 - avirt;
            bd[0] = around + bround;
            _j = (double)(bxdy1 + _i);
            bvirt = (double)(_j - bxdy1);
            avirt = _j - bvirt;
            bround = _i - bvirt;
            around = bxdy1 - avirt;
            _0 = around + bround;
            _i = (double)(_0 - dxby1);
            bvirt = (double)(_0 - _i);
            avirt = _i + bvirt;
            bround = bvirt - dxby1;
            around = _0 - avirt;
            bd[1] = around + bround;
            bd[3] = (double)(_j + _i);
            bvirt = (double)(bd[3] - _j);
            avirt = bd[3] - bvirt;
            bround = _i - bvirt;
            around = _j - avirt;
            bd[2] = around + bround;

            // 3x3 minors
            templen = fast_expansion_sum_zeroelim2(4, cd, 4, da, temp8);
            // cda = cd + da + ac and dab = da + ab + bd are the xy sums used for the pb and pc
            // cofactors. temp8 is shared scratch for each first partial sum and is overwritten
            // every time.
            cdalen = fast_expansion_sum_zeroelim2(templen, temp8, 4, ac, cda);
            templen = fast_expansion_sum_zeroelim2(4, da, 4, ab, temp8);
            dablen = fast_expansion_sum_zeroelim2(templen, temp8, 4, bd, dab);
            // bd and ac are negated in place only after cda and dab have used them, so that abc =
            // ab + bc - ac and bcd = bc + cd - bd. Moving this loop earlier would change cda and
            // dab. Only four entries are flipped because each minor has four.
            for (i = 0; i < 4; i++)
            {
                bd[i] = -bd[i];
                ac[i] = -ac[i];
            }
            templen = fast_expansion_sum_zeroelim2(4, ab, 4, bc, temp8);
            abclen = fast_expansion_sum_zeroelim2(templen, temp8, 4, ac, abc);
            templen = fast_expansion_sum_zeroelim2(4, bc, 4, cd, temp8);
            bcdlen = fast_expansion_sum_zeroelim2(templen, temp8, 4, bd, bcd);

            // Scale by the Z coordinates
            alen = scale_expansion_zeroelim(bcdlen, bcd, pa.Z, adet);
            // This is cofactor expansion along the Z column with alternating signs: +pa.Z*bcd,
            // -pb.Z*cda, +pc.Z*dab and -pd.Z*abc. The minus signs come from passing negated Z
            // values to the scale routine.
            blen = scale_expansion_zeroelim(cdalen, cda, -pb.Z, bdet);
            clen = scale_expansion_zeroelim(dablen, dab, pc.Z, cdet);
            dlen = scale_expansion_zeroelim(abclen, abc, -pd.Z, ddet);

            // The four scaled expansions are added in pairs and then together, so no intermediate
            // result exceeds 48 components.
            ablen = fast_expansion_sum_zeroelim2(alen, adet, blen, bdet, abdet);
            cdlen = fast_expansion_sum_zeroelim2(clen, cdet, dlen, ddet, cddet);
            deterlen = fast_expansion_sum_zeroelim2(ablen, abdet, cdlen, cddet, deter);

            // As in the 2D routine, the last component carries the sign of the exact determinant.
            return deter[deterlen - 1];
        }

        /// <summary>
        /// Multiplies the expansion e by b into h, eliminating zero components, and returns the length of h
        /// </summary>
        private static int scale_expansion_zeroelim(int elen, double[] e, double b, double[] h)
        {
            double Q, sum;
            double hh;
            double product1, product0;
            int eindex, hindex;
            double enow;
            double bvirt, avirt, bround, around;
            double c, abig, ahi, alo, bhi, blo, err;

            // Split b
            c = (double)(FloatingPointFilter.splitter * b);
            // b is split once up front, so each product below only has to split the component
            // taken from e.
            abig = (double)(c - b);
            bhi = c - abig;
            blo = b - bhi;

            // Two_Product_Presplit of e[0] and b
            Q = (double)(e[0] * b);
            // The first product's exact error is emitted directly, and its rounded part stays in Q
            // for the loop.
            c = (double)(FloatingPointFilter.splitter * e[0]);
            abig = (double)(c - e[0]);
            ahi = c - abig;
            alo = e[0] - ahi;
            err = Q - ahi * bhi - alo * bhi - ahi * blo;
            hh = alo * blo - err;

            hindex = 0;
            if (hh != 0.0)
            {
                h[hindex++] = hh;
            }

            // For each later component, the exact product is product1 + product0. product0 is
            // added to Q with Two_Sum, then product1 with Fast_Two_Sum, emitting up to two nonzero
            // errors per component, so h needs room for 2 * elen values.
            for (eindex = 1; eindex < elen; eindex++)
            {
                enow = e[eindex];

                // Two_Product_Presplit of enow and b
                product1 = (double)(enow * b);
                c = (double)(FloatingPointFilter.splitter * enow);
                abig = (double)(c - enow);
                ahi = c - abig;
                alo = enow - ahi;
                err = product1 - ahi * bhi - alo * bhi - ahi * blo;
                product0 = alo * blo - err;

                // Two_Sum of Q and product0
                sum = (double)(Q + product0);
                bvirt = (double)(sum - Q);
                avirt = sum - bvirt;
                bround = product0 - bvirt;
                hh = Q - avirt + bround;
                if (hh != 0.0)
                {
                    h[hindex++] = hh;
                }

                // Fast_Two_Sum of product1 and sum
                Q = (double)(product1 + sum);
                // This Fast_Two_Sum treats product1 as the larger term, and hh = sum - (Q -
                // product1) is its exact error.
                bvirt = Q - product1;
                hh = sum - bvirt;
                if (hh != 0.0)
                {
                    h[hindex++] = hh;
                }
            }

            // As in the sum routine, Q is written when nonzero or when h is still empty, so the
            // result always has at least one component.
            if ((Q != 0.0) || (hindex == 0))
            {
                h[hindex++] = Q;
            }

            return hindex;
        }
    }
}
