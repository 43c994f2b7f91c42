using System;

namespace Science.Mathematics.PeldaRa3.ModelingOfData
{
	/// <summary>
	/// Given a set of data points x[1..ndata], y[1..ndata] with individual standard
	/// deviations sig[1..ndata], fit them to a straight line y = a + bx by minimizing chi-square.
	/// Returned are a,b and their respective probable uncertainties siga and sigb,
	/// the chi-square value chi2, and the goodness-of-fit probability q (that the fit would
	/// have chi2 this large or larger). If sig is not given, then the standard deviations
	/// are assumed to be unavailable: q is returned as 1.0 and the normalization of chi2 is to
	/// unit standard deviation on all points.
    /// </summary>
    public class Fitab
    {
        private double a;
        public double A { get { return a; } }
        private double b;
        public double B { get { return b; } }
        private double siga;
        public double UncertaintyOfA { get { return siga; } }
        private double sigb;
        public double UncertaintyOfB { get { return sigb; } }
        private double chi2;
        public double ChiSquare { get { return chi2; } }
        private double q = 1;
        public double GoodnessOfFitProbability { get { return q; } }
        private double sigdat = 0;
        public double SignificanceOfData { get { return sigdat; } }

        public Fitab(double[] x, double[] y, double[] sig)
        {
            Science.Mathematics.PeldaRa.SpecialFunctions.Gammq gam = new Science.Mathematics.PeldaRa.SpecialFunctions.Gammq();

            int i, ndata = x.Length;
            double wt, t, sxoss, sx = 0.0, sy = 0.0, st2 = 0.0, ss = 0.0;

            // Reset because b is accumulated in place by the second pass and then divided by st2.
            b = 0.0;
            for (i = 0; i < ndata; i++)
            {
                // the sum of the weights is accumulated in ss.
                wt = 1.0 / Function.SQR(sig[i]);
                ss += wt;
                // sums of weighted x- and y-values in sx and sy.
                sx += x[i] * wt;
                sy += y[i] * wt;
            }
            // sxoss is the weighted mean of the x's.
            sxoss = sx / ss;

            // Centering x on its weighted mean before summing keeps st2 and b free of the
            // cancellation that raw sums of x*x and x*y would suffer.
            for (i = 0; i < ndata; i++)
            {
                // In the second pass through the data, each point is translated and scaled.
                t = (x[i] - sxoss) / sig[i];
                st2 += t*t;
                b += t*y[i] / sig[i];
            }

            // Example: x = {0,1,2}, y = {1,3,5}, sig all 1 gives sxoss = 1, t = {-1,0,1}, st2 = 2,
            // b = 4/2 = 2 and a = (9 - 3*2)/3 = 1.
            b /= st2;
            // The best-fit slope is b,
            a = (sy - sx * b) / ss;
            // These uncertainties use the given sig values directly; they are not rescaled by the
            // scatter of the data.
            siga = Math.Sqrt((1 + sx * sx / (ss * st2)) / ss);
            sigb = Math.Sqrt(1 / st2);
            // and its uncertainty is sigb.

            for (i = 0; i < ndata; i++) chi2 += Function.SQR((y[i] - a - b * x[i]) / sig[i]);
            // If we know our measurement errors on the yi 's, we compute chi square and q,
            if (ndata > 2) q = gam.gammq(0.5 * (ndata - 2), 0.5 * chi2);
            // the probability that a value of chi square
            // as poor as the one actually obtained would occur by chance.
        }
        
        /// <summary>
        /// Least-squares problem with equal uncertainties
        /// </summary>
        public Fitab(double[] x, double[] y)
        {
            int i, ndata = x.Length;
            double t, sxoss, sx = 0, sy = 0, st2 = 0, ss;

            b = 0.0;
            for (i = 0; i < ndata; i++)
            {
                sx += x[i];
                sy += y[i];
            }
            // Every point gets weight 1, so the sum of weights is just the point count.
            ss = ndata;
            sxoss = sx / ss;

            for (i = 0; i < ndata; i++)
            {
                t = x[i] - sxoss;
                st2 += t * t;
                b += t * y[i];
            }
            // compute b and a. 
            b /= st2;
            a = (sy - sx * b) / ss;
            // These are the uncertainties for unit sigma; they are multiplied by sigdat below.
            siga = Math.Sqrt((1.0 + sx * sx / (ss * st2)) / ss);
            sigb = Math.Sqrt(1.0 / st2);

            // Not having individual errors, sigdat is estimated from chi2
            for (i = 0; i < ndata; i++) chi2 += Function.SQR(y[i] - a - b * x[i]);
            // With ndata of 2 or fewer, sigdat stays 0, so siga and sigb both come out 0.
            if (ndata > 2) sigdat = Math.Sqrt(chi2 / (ndata - 2));
            // and used to scale the uncertainties.
            siga *= sigdat;
            sigb *= sigdat;
        }



    }
}
