/*
 * Performs adaptive Monte Carlo integration over a rectangular box, using Ran as its random
 * source. vegas maps each axis of the box onto a grid of up to 50 adjustable bins and samples
 * points in ng^ndim stratification cubes. After each iteration it combines that iteration's
 * estimate with earlier ones by inverse-variance weighting. The per-bin weights gathered while
 * sampling are smoothed and passed to rebin, which moves the bin boundaries so the next iteration
 * samples more densely where those weights are large. The estimate, standard deviation, chi-square
 * and a text log are kept in fields and read through the properties.
 */
using System;

namespace Science.Mathematics.VectorCalculus
{
    class Ran
    {
        /// <summary>
        /// Three 64-bit state words: u advances as a linear congruential step, v by xorshift and w
        /// by a multiply-with-carry step; int64 mixes all three into one output.
        /// </summary>
        ulong u, v, w;
        ulong breg;
        int bc;
        public Ran(ulong j)
        {
            v = 4101842887655102017UL;
            w = 1UL;
            // Seeding folds j into u, then copies state forward into v and then w with a draw
            // after each, so every word starts from the seed.
            u = j ^ v;
            int64();
            v = u;
            int64();
            w = v;
            int64();
        }
        public ulong int64()
        {
            u = u * 2862933555777941757UL + 7046029254386353087UL;
            v ^= v >> 17;
            v ^= v << 31;
            v ^= v >> 8;
            w = 4294957665UL * (w & 0xffffffffUL) + (w >> 32);
            ulong x = u ^ (u << 21);
            x ^= x >> 35;
            x ^= x << 4;
            return (x + v) ^ w;
        }
        public double doub()
        {
            // Scales the 64-bit output to a double; vegas uses it as a fractional offset inside a
            // stratification cell.
            return 5.42101086242752217E-20 * int64();
        }
        public uint int32()
        {
            return (uint)int64();
        }
        public byte int8()
        {
            // Hands out the eight bytes of one 64-bit draw, low byte first, before drawing again;
            // bc starts at 0, so the first call draws immediately.
            if (bc-- != 0) return (byte)(breg >>= 8);
            breg = int64();
            bc = 7;
            return (byte)breg;
        }
    }

    class Vegas
    {
        /// <summary>
        /// Loop counters and working values are fields, so they persist between vegas calls; an
        /// init value above 0 relies on the grid and sums left by an earlier call.
        /// </summary>
        int i, it, j, k, mds, nd, ndo, ng, npg;
        int[] ia, kg;
        double calls, dv2g, dxg, f, f2, f2b, fb, rc, ti, tsi, wgt, xjac, xn, xnd, xo;
        double[,] d, di, xi;
        double[] dt, dx, r, x, xin;
        double schi, si, swgt;
        double tgral, sd, chi2a;
        string result;
        /// <summary>
        /// ALPH is the exponent that sets how strongly the grid is refined, NDMX caps the bins per
        /// axis, MXDIM caps the dimensions, and TINY floors variances and bin weights.
        /// </summary>
        double ALPH = 1.5;
        int NDMX = 50;
        int MXDIM = 10;
        double TINY = 1.0e-30;
        ulong idum = 0UL;

        public Vegas()
        {
            ia = new int[MXDIM];
            kg = new int[MXDIM];
            d = new double[NDMX, MXDIM];
            di = new double[NDMX, MXDIM];
            dt = new double[MXDIM];
            dx = new double[MXDIM];
            r = new double[NDMX];
            x = new double[MXDIM];
            xi = new double[MXDIM, NDMX];
            xin = new double[NDMX];
        }
        public ulong Dummy
        {
            set { idum = value; }
        }
        public double BestEstimation
        {
            get { return tgral; }
        }
        public double StandardDeviation
        {
            get { return sd; }
        }
        public double ChiSquare
        {
            get { return chi2a; }
        }
        public string Result
        {
            get { return result; }
        }

        // Adaptive Monte Carlo integration of fxn over the rectangular region regn,
        // whose first ndim entries are the lower and last ndim the upper limits.
        public void vegas(double[] regn, int ndim, Function.ToLastType<double[], double> fxn, int init, ulong ncall, int itmx, int nprn)
        {
            // Every call builds a new Ran from idum, so the sample sequence restarts with each
            // call.
            Ran ran = new Ran(idum);
            // init <= 0 starts over with one bin spanning [0, 1] on each axis, init <= 1 also
            // clears the accumulated estimate, and init <= 2 recomputes the grid and call layout;
            // larger values keep the state from a previous call.
            if (init <= 0)
            {
                mds = ndo = 1;
                for (j = 0; j < ndim; j++) xi[j, 0] = 1.0;
            }
            if (init <= 1) si = swgt = schi = 0.0;
            if (init <= 2)
            {
                nd = NDMX;
                ng = 1;
                if (mds != 0)
                {
                    // ng is the number of stratification intervals per axis. For ndim = 2 and
                    // ncall = 100000, ng = (int)sqrt(50000.25) = 223.
                    ng = (int)Math.Pow(ncall / 2.0 + 0.25, 1.0 / ndim);
                    mds = 1;
                    // From ng = 25 upward the mode switches to stratified (mds = -1) and ng
                    // becomes a multiple of nd. In the example npg = 223/50 + 1 = 5, nd = 223/5 =
                    // 44 and ng = 220.
                    if ((2 * ng - NDMX) >= 0)
                    {
                        mds = -1;
                        npg = ng / NDMX + 1;
                        nd = ng / npg;
                        ng = npg * nd;
                    }
                }
                k = 1;
                for (i = 0; i < ndim; i++) k *= ng;
                // npg, the points per cube, is at least 2 because the variance factor below
                // divides by npg - 1. In the example k = 220^2 = 48400, npg = max(2, 2) = 2 and
                // calls = 96800.
                npg = Math.Max((int)ncall / k, 2);
                calls = npg * k;
                dxg = 1.0 / ng;
                dv2g = 1.0;
                for (i = 0; i < ndim; i++) dv2g *= dxg;
                // dv2g converts the summed per-cube spread into the variance of the iteration's
                // estimate; in the example it is (96800/48400)^2/2/2/1 = 1.
                dv2g = Math.Pow(calls * dv2g, 2.0) / npg / npg / (npg - 1.0);
                xnd = nd;
                // dxg becomes grid bins per stratification interval, 44/220 = 0.2 in the example,
                // so the sample coordinates below are in grid-bin units.
                dxg *= xnd;
                // xjac is the box volume divided by the number of calls, so each sample of f
                // carries its share of the integral.
                xjac = 1.0 / calls;
                for (j = 0; j < ndim; j++)
                {
                    dx[j] = regn[j + ndim] - regn[j];
                    xjac *= dx[j];
                }
                // On the first call ndo is 1, so the single bin is split into nd equal bins; with
                // nd = 44 the boundaries become 1/44, 2/44, …, 1.
                if (nd != ndo)
                {
                    for (i = 0; i < nd; i++) r[i] = 1.0;
                    for (j = 0; j < ndim; j++) rebin(ndo / xnd, nd, r, xin, xi, j);
                    ndo = nd;
                }
                if (nprn >= 0)
                {
                    result += "Input parameters for vegas:ndim=" + Convert.ToString(ndim) + " ncall=" + Convert.ToString(calls) + "\r\n";
                    result += "   it=" + Convert.ToString(it) + " itmx=" + Convert.ToString(itmx) + "\r\n";
                    result += "   nprn=" + Convert.ToString(nprn) + " ALPH=" + Convert.ToString(ALPH) + "\r\n";
                    result += "   mds=" + Convert.ToString(mds) + " nd=" + Convert.ToString(nd) + "\r\n";
                    for (j = 0; j < ndim; j++)
                    {
                        result += "   xl[" + Convert.ToString(j) + "]=" + Convert.ToString(regn[j]) +
                                  "   xu[" + Convert.ToString(j) + "]=" + Convert.ToString(regn[j + ndim]) + "\r\n";
                    }
                }
            }
            for (it = 1; it <= itmx; it++)
            {
                ti = tsi = 0.0;
                // kg is an odometer over the ng^ndim cubes and starts at cube (1, …, 1); d and di
                // are cleared so each iteration's weights come only from its own samples.
                for (j = 0; j < ndim; j++)
                {
                    kg[j] = 1;
                    for (i = 0; i < nd; i++) d[i, j] = di[i, j] = 0.0;
                }
                for (; ; )
                {
                    fb = f2b = 0.0;
                    for (k = 1; k <= npg; k++)
                    {
                        wgt = xjac;
                        for (j = 0; j < ndim; j++)
                        {
                            // xn is a random 1-based position in grid-bin units inside the current
                            // cube, and ia is its bin, clamped to 1..NDMX.
                            xn = (kg[j] - ran.doub()) * dxg + 1.0;
                            ia[j] = Math.Max(Math.Min((int)xn, NDMX), 1);
                            // rc interpolates linearly between the bin's lower and upper
                            // boundaries; bin 1 has lower boundary 0, so it is handled separately.
                            if (ia[j] > 1)
                            {
                                xo = xi[j, ia[j] - 1] - xi[j, ia[j] - 2];
                                rc = xi[j, ia[j] - 2] + (xn - ia[j]) * xo;
                            }
                            else
                            {
                                xo = xi[j, ia[j] - 1];
                                rc = (xn - ia[j]) * xo;
                            }
                            x[j] = regn[j] + rc * dx[j];
                            // wgt collects the bin width times the bin count on each axis, the
                            // Jacobian of the grid map, so f is weighted for the nonuniform
                            // sampling.
                            wgt *= xo * xnd;
                        }
                        f = wgt * fxn.Invoke(x);
                        f2 = f * f;
                        fb += f;
                        f2b += f2;
                        for (j = 0; j < ndim; j++)
                        {
                            // di sums f per bin for the grid printout; in importance mode (mds >=
                            // 0), d sums f squared to drive refinement.
                            di[ia[j] - 1, j] += f;
                            if (mds >= 0) d[ia[j] - 1, j] += f2;
                        }
                    }
                    // After these two lines f2b equals npg·Σf² - (Σf)², written as a difference of
                    // squares; rounding can make it zero or negative, so it is floored at TINY.
                    f2b = Math.Sqrt(f2b * npg);
                    f2b = (f2b - fb) * (f2b + fb);
                    if (f2b <= 0.0) f2b = TINY;
                    ti += fb;
                    tsi += f2b;
                    if (mds < 0)
                    {
                        // In stratified mode the cube's spread is credited to the bins that held
                        // its last sample.
                        for (j = 0; j < ndim; j++) d[ia[j] - 1, j] += f2b;
                    }
                    // Advances the odometer: the last axis counts 1..ng and carries into the one
                    // before it. When every axis wraps, k falls below 1 and all cubes are done;
                    // with ng = 1 there is a single cube.
                    for (k = ndim; k >= 1; k--)
                    {
                        kg[k - 1] %= ng;
                        if (++kg[k - 1] != 1) break;
                    }
                    if (k < 1) break;
                }
                // Each iteration's estimate ti is weighted by the inverse of its variance tsi;
                // tgral is the weighted mean and sd its standard deviation.
                tsi *= dv2g;
                wgt = 1.0 / tsi;
                si += wgt * ti;
                schi += wgt * ti * ti;
                swgt += wgt;
                tgral = si / swgt;
                // Gives the chi-square per degree of freedom across iterations; subtracting 0.9999
                // instead of 1 makes the first iteration's denominator 0.0001 rather than zero.
                chi2a = (schi - si * tgral) / (it - 0.9999);
                if (chi2a < 0.0) chi2a = 0.0;
                sd = Math.Sqrt(1.0 / swgt);
                tsi = Math.Sqrt(tsi);
                if (nprn >= 0)
                {
                    result += " iteration no. " + Convert.ToString(it) + ": integral =" + Convert.ToString(ti) + "   +/-  " + Convert.ToString(tsi) + "\r\n";
                    result += " all iterations: integral=" + Convert.ToString(tgral) + "+/-" + Convert.ToString(sd) + "  chi**2/IT n = " + Convert.ToString(chi2a) + "\r\n";
                    if (nprn != 0)
                    {
                        for (j = 0; j < ndim; j++)
                        {
                            result += " DATA FOR axis " + Convert.ToString(j + 1) + "\r\n";
                            result += "     X         delta i        X         delta i        X         delta i   \r\n";
                            // Prints groups of three bins; a group that would run past nd is
                            // not printed.
                            for (i = nprn / 2; i < nd - 2; i += nprn + 2)
                            {
                                result += " " + Convert.ToString(xi[j, i]) + " " + Convert.ToString(di[i, j]) +
                                          " " + Convert.ToString(xi[j, i + 1]) + " " + Convert.ToString(di[i + 1, j]) +
                                          " " + Convert.ToString(xi[j, i + 2]) + " " + Convert.ToString(di[i + 2, j]) + "\r\n";
                            }
                        }
                    }
                }
                // Smooth the grid weights.
                for (j = 0; j < ndim; j++)
                {
                    // Smoothing replaces each bin weight with the mean of itself and its
                    // neighbours (two values at the ends) and totals the results in dt[j]. xo and
                    // xn carry the unsmoothed values forward because d[i, j] is overwritten as the
                    // loop advances.
                    xo = d[0, j];
                    xn = d[1, j];
                    d[0, j] = (xo + xn) / 2.0;
                    dt[j] = d[0, j];
                    for (i = 1; i < nd - 1; i++)
                    {
                        rc = xo + xn;
                        xo = xn;
                        xn = d[i + 1, j];
                        d[i, j] = (rc + xn) / 3.0;
                        dt[j] += d[i, j];
                    }
                    d[nd - 1, j] = (xo + xn) / 2.0;
                    dt[j] += d[nd - 1, j];
                }
                // Refine the grid.
                for (j = 0; j < ndim; j++)
                {
                    rc = 0.0;
                    for (i = 0; i < nd; i++)
                    {
                        // Weights are floored at TINY so the logarithm stays finite; r[i]
                        // increases with the bin's share d/dt, and ALPH sets how sharply.
                        if (d[i, j] < TINY) d[i, j] = TINY;
                        r[i] = Math.Pow((1.0 - d[i, j] / dt[j]) / (Math.Log(dt[j]) - Math.Log(d[i, j])), ALPH);
                        rc += r[i];
                    }
                    // rebin is asked for nd new bins, each holding rc/xnd, an equal share of the
                    // total weight.
                    rebin(rc / xnd, nd, r, xin, xi, j);
                }
            }
        }

        /// <summary>
        /// Walks the old boundaries, summing weights r until each share rc is reached, and places
        /// the new boundary by linear interpolation inside the old bin k where the share ends.
        /// Results go to xin first because the old boundaries in xi are still being read, and the
        /// last boundary is set to 1.0 so the grid ends at the edge of the box.
        /// </summary>
        void rebin(double rc, int nd, double[] r, double[] xin, double[,] xi, int j)
        {
            int i, k = -1;
            double dr = 0.0, xn = 0.0, xo = 0.0;
            for (i = 0; i < nd - 1; i++)
            {
                while (rc > dr) dr += r[++k];
                if (k > 0) xo = xi[j, k - 1];
                xn = xi[j, k];
                dr -= rc;
                // dr is the weight left in bin k beyond the target, so the new boundary sits back
                // from the bin's upper edge by that fraction of its width.
                xin[i] = xn - (xn - xo) * dr / r[k];
            }
            for (i = 0; i < nd - 1; i++) xi[j, i] = xin[i];
            xi[j, nd - 1] = 1.0;
        }
    }
}
