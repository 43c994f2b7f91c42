/*
 * Maps user coordinates onto a rectangle of a PostScript page and draws there. p and q linearly
 * transform x and y from the user limits to the page rectangle. The overridden polyline and
 * pointsymbol transform points and forward them to the page given at construction, and the other
 * drawing methods forward through page as well. The user limits start equal to the page rectangle,
 * which makes the mapping the identity until setlimits changes them.
 */
using System;
using System.Linq;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
    public class PSplot : PSpage
    {
        /// <summary>
        /// Receives all output of this plot.
        /// </summary>
        private PSpage page;
        /// <summary>
        /// pll, qll, pur and qur are the page coordinates of the lower-left and upper-right
        /// corners; xll, yll, xur and yur are the user limits mapped onto them.
        /// </summary>
        private double pll, qll, pur, qur, xll, yll, xur, yur;
        /// <summary>
        /// The four box corners in user coordinates, in the order lower-left, lower-right,
        /// upper-right, upper-left; frame, clear and clip draw this box.
        /// </summary>
        private double[] xbox, ybox;
        /// <summary>
        /// Tick lengths in page units.
        /// </summary>
        private double majticsz, minticsz;
        
        public PSplot(PSpage ppage, double ppll, double ppur, double qqll, double qqur)
        {
            page = ppage;
            pll = ppll;
            qll = qqll;
            pur = ppur;
            qur = qqur;
            xll = ppll;
            yll = qqll;
            xur = ppur;
            yur = qqur;
            xbox = new double[4];
            ybox = new double[4];
            majticsz = 8;
            minticsz = 4;
            // Copied once, so a later setfont on page does not move labels already placed by this
            // plot.
            fontname = page.fontname;
            fontsize = page.fontsize;
            setlimits(xll, xur, yll, yur);
        }

        public double p(double x)
        {
            // Example: pll=100, pur=500, xll=0, xur=10 gives p(2.5)=100+400*0.25=200. Equal x
            // limits divide by zero and give an infinite or NaN result.
            return pll + (pur - pll) * (x - xll) / (xur - xll);
        }

        public double q(double y)
        {
            return qll + (qur - qll) * (y - yll) / (yur - yll);
        }

        /// <summary>
        /// Also rebuilds the box corners, so frame, clear and clip follow the new limits.
        /// </summary>
        public void setlimits(double xxll, double xxur, double yyll, double yyur)
        {
            xbox[3] = xbox[0] = xll = xxll;
            ybox[1] = ybox[0] = yll = yyll;
            xbox[2] = xbox[1] = xur = xxur;
            ybox[3] = ybox[2] = yur = yyur;
        }

        public override void polyline(double[] x, double[] y, int close, int fill, int clip)
        {
            int n;
            // Both arrays are mapped in full; page.polyline then uses the shorter length.
            double[] xx = new double[x.Length], yy = new double[y.Length];
            for (n = 0; n < x.Length; n++) xx[n] = p(x[n]);
            for (n = 0; n < y.Length; n++) yy[n] = q(y[n]);
            page.polyline(xx, yy, close, fill, clip);
        }

        public void dot(double x, double y, double size)
        {
            // Symbol code 0x6c of the zp font is drawn at the mapped point.
            page.pointsymbol(p(x), q(y), 0x6c, size);
        }

        public override void pointsymbol(double x, double y, int num, double size)
        {
            // The point is mapped into page coordinates before it is forwarded.
            page.pointsymbol(p(x), q(y), num, size);
        }

        public void lineplot(double[] x, double[] y)
        {
            polyline(x, y, 0, 0, 0);
        }

        public void frame()
        {
            // Closed and stroked outline of the plot box.
            polyline(xbox, ybox, 1, 0, 0);
        }

        public void clear()
        {
            // The box is filled white inside gsave and grestore, so the previous gray level
            // returns afterwards.
            page.gsave();
            page.setgray(1.0);
            polyline(xbox, ybox, 1, 1, 0);
            page.grestore();
        }

        public void clip()
        {
            // Leaves a gsave open; unclip's grestore ends the clipping, so calls must come in
            // pairs.
            page.gsave();
            polyline(xbox, ybox, 1, 0, 1);
        }

        public void clip(double[] x, double[] y)
        {
            page.gsave();
            polyline(x, y, 1, 0, 1);
        }

        public void unclip()
        {
            page.grestore();
        }

        public void xlabel(string text)
        {
            // Centred under the box, 2*fontsize+8 page units below its bottom edge.
            page.putctext(text, 0.5 * (pll + pur), qll - 2 * fontsize - 8, 0);
        }

        public void ylabel(string text)
        {
            // Rotated 90 degrees and centred to the left of the box.
            page.putctext(text, pll - 3 * fontsize - 8, 0.5 * (qll + qur), 90);
        }

        public void label(string text, double x, double y, double rot)
        {
            page.puttext(text, p(x), q(y), rot);
        }

        public void scalestrx(string str, double x)
        {
            // Values within 1e-15 of zero print as 0, because tick positions built by repeated
            // addition can land slightly off zero. The number is formatted with the current
            // culture.
            if (Math.Abs(x) < 1.0e-15) x = 0;
            // This changes only the local copy; scales passes an empty prefix.
            str = str + x.ToString();
            page.putctext(str, p(x), qll - fontsize - 2, 0);
        }

        public void scalestry(string str, double y)
        {
            if (Math.Abs(y) < 1.0e-15) y = 0;
            str = str + y.ToString();
            page.putrtext(str, pll - 4, q(y) - 0.3 * fontsize, 0);
        }

        public void scales(double xmajd, double xmind, double ymajd, double ymind, int dox,
                         int doy, int doxx, int doyy)
        {
            string str = "";
            double x;
            double y;
            if (dox != 0 || doxx != 0)
            {
                // The first tick is the smallest multiple of the step at or above the lower limit.
                // Example: limits 0.3 and 2 with step 0.5 give ticks 0.5, 1.0, 1.5 and 2.0. Steps
                // must be positive or the loop never ends.
                for (x = Math.Ceiling(Math.Min(xll, xur) / xmajd) * xmajd;
                      x <= Math.Max(xll, xur); x = x + xmajd)
                {
                    // dox>1 adds numeric labels, and any non-zero dox draws bottom ticks pointing
                    // up. doxx draws top ticks pointing down.
                    if (dox > 1) scalestrx(str, x);
                    if (dox > 1) page.putctext(str, p(x), qll - fontsize - 2, 0);
                    if (dox != 0) page.lineseg(p(x), qll, p(x), qll + majticsz);
                    if (doxx != 0) page.lineseg(p(x), qur, p(x), qur - majticsz);
                }
                for (x = Math.Ceiling(Math.Min(xll, xur) / xmind) * xmind;
                      x <= Math.Max(xll, xur); x = x + xmind)
                {
                    // Minor ticks are shorter and are also drawn at major positions.
                    if (dox != 0) page.lineseg(p(x), qll, p(x), qll + minticsz);
                    if (doxx != 0) page.lineseg(p(x), qur, p(x), qur - minticsz);
                }
            }
            if (doy != 0 || doyy != 0)
            {
                for (y = Math.Ceiling(Math.Min(yll, yur) / ymajd) * ymajd;
                     y <= Math.Max(yll, yur); y = y + ymajd)
                {
                    // Same scheme for y: labels and ticks on the left edge, and ticks pointing
                    // inward on the right edge.
                    if (doy > 1) scalestry(str, y);
                    if (doy > 1) page.putrtext(str, pll - 4, q(y) - 0.3 * fontsize, 0);
                    if (doy != 0) page.lineseg(pll, q(y), pll + majticsz, q(y));
                    if (doyy != 0) page.lineseg(pur, q(y), pur - majticsz, q(y));
                }
                for (y = Math.Ceiling(Math.Min(yll, yur) / ymind) * ymind;
                     y <= Math.Max(yll, yur); y = y + ymind)
                {
                    if (doy != 0) page.lineseg(pll, q(y), pll + minticsz, q(y));
                    if (doyy != 0) page.lineseg(pur, q(y), pur - minticsz, q(y));
                }

            }
        }

        public void autoscales()
        {
            double xmajd, xmind, ymajd, ymind;
            // The step is 10 raised to the truncated value of log10(range)-1.1. Example: range
            // 1000 gives 1.9, truncated to 1, so the major step is 10 and the minor step is 2;
            // range 10 gives -0.1, truncated to 0, so the step is 1.
            xmajd = Math.Pow(10, (int)(Math.Log10(Math.Abs(xur - xll)) - 1.1));
            xmind = xmajd / 5;
            ymajd = Math.Pow(10, (int)(Math.Log10(Math.Abs(yur - yll)) - 1.1));
            ymind = ymajd / 5;
            // Labels and ticks go on the bottom and left edges; the top and right edges get ticks
            // only.
            scales(xmajd, xmind, ymajd, ymind, 2, 2, 1, 1);
        }
    }
}
