/*
 * Finds the floating-point radix, digit count, rounding mode, epsilons, exponent range and extreme
 * values by running arithmetic experiments on doubles. The results are exposed through read-only
 * properties, and every field stays zero until machar() is called. Each stage builds on the ones
 * before it. The large power a leads to the radix, and the radix to the digit count. The digit
 * count sets the starting powers for eps and epsneg. The underflow searches give k and y, from
 * which the exponent limits and xmax are derived.
 */
using System;

namespace Science.Mathematics.PeldaRa.LessNumericalAlgorithms
{
    class Machar
    {
        // Determination of machine floating-point arithmetic constants. 
        int ibeta, it, irnd, ngrd, machep, negep, iexp, minexp, maxexp;
        double eps, epsneg, xmin, xmax;

        public int Ibeta { get { return ibeta; } }
        public int It { get { return it; } }
        public int Irnd { get { return irnd; } }
        public int Ngrd { get { return ngrd; } }
        public int Machep { get { return machep; } }
        public int Negep { get { return negep; } }
        public int Iexp { get { return iexp; } }
        public int Minexp { get { return minexp; } }
        public int Maxexp { get { return maxexp; } }
        public double Eps { get { return eps; } }
        public double Epsneg { get { return epsneg; } }
        public double Xmin { get { return xmin; } }
        public double Xmax { get { return xmax; } }

        public Machar() { }

        public void machar()
        {
            // Determines and sets public variables with machine-specific parameters describing some characteristics of the 
            // floating-point arithmetic.

            int i = 0, itemp, iz, j, k, mx, nxres = 0;
            double a, beta, betah, betin, b, one, two, temp, temp1, tempa, t;
            double y, z, zero;

            one = 1.0; two = one + one; zero = one - one;
            a = one;
            // Doubles a until adding one is lost to rounding; for IEEE doubles this stops at 2^53.
            do
            {
                a = a + a;
                temp = a + one;
                temp1 = temp - a;
            } while ((temp1 - one) == zero);

            b = one;
            // The first power of two b that survives in a + b gives the radix; for doubles this is
            // b = 2, so ibeta = 2.
            do
            {
                b = b + b;
                temp = a + b;
                itemp = (int)(temp - a);
            } while (itemp == 0);
            ibeta = itemp;
            beta = ibeta;
            it = 0;
            b = one;
            // Counts the radix digits that fit before adding one is lost; this gives it = 53 for
            // doubles.
            do
            {
                it += 1;
                b *= beta;
                temp = b + one;
                temp1 = temp - b;
            } while ((temp1 - one) == zero);
            // irnd is 1 when adding half a radix unit to a changes it, 2 when only the same
            // addition on a + beta does, and 0 otherwise.
            irnd = 0;
            betah = beta / two;
            temp = a + betah;
            if (temp - a != zero) irnd = 1;
            tempa = a + beta;
            temp = tempa + betah;
            if ((irnd == 0) && (temp - tempa != zero)) irnd = 2;
            negep = it + 3;
            betin = one / beta;
            // Starts at beta^-(it+3) and multiplies by beta until 1 - a differs from 1; the
            // exponent left in negep is made negative below.
            a = one;
            for (i = 1; i <= negep; i++) a = a * betin;
            b = a;
            while (true)
            {
                temp = one - a;
                if (temp - one != zero) break;
                a *= beta;
                negep--;
            }
            negep = -negep;
            epsneg = a;
            machep = -it - 3;
            a = b;
            // The same search above one: for doubles a climbs from 2^-56 to 2^-52, so eps = 2^-52
            // and machep = -52.
            while (true)
            {
                temp = one + a;
                if (temp - one != zero) break;
                a *= beta;
                ++machep;
            }
            eps = a;
            ngrd = 0;
            temp = one + eps;
            if (irnd == 0 && temp * one - one != zero) ngrd = 1;
            i = 0;
            k = 1;
            z = betin;
            t = one + eps;
            nxres = 0;
            // Squares z from 1/beta until it underflows, stops shrinking, or is not recovered
            // after a division and multiplication by beta; i counts squarings and k doubles each
            // time.
            while (true)
            {
                y = z;
                z = y * y;
                a = z * one;
                temp = z * t;
                if (a + a == zero || Math.Abs(z) >= y) break;
                temp1 = temp * betin;
                if (temp1 * beta == z) break;
                i++;
                k += k;
            }
            if (ibeta != 10)
            {
                iexp = i + 1;
                mx = k + k;
            }
            else {
                iexp = 2;
                iz = ibeta;
                while (k >= iz)
                {
                    iz *= ibeta;
                    iexp++;
                }
                mx = iz + iz - 1;
            }
            // Divides y by beta toward the smallest representable value, raising k on each step;
            // nxres becomes 3 when the scaled test on y succeeds while y * (1 + eps) still differs
            // from y.
            while (true)
            {
                xmin = y;
                y *= betin;
                a = y * one;
                temp = y * t;
                if (a + a != zero && Math.Abs(y) < xmin)
                {
                    k++;
                    temp1 = temp * betin;
                    if (temp1 * beta == y && temp != y)
                    {
                        nxres = 3;
                        xmin = y;
                        break;
                    }
                }
                else break;
            }
            minexp = -k;
            if (mx <= k + k - 3 && ibeta != 10)
            {
                mx += mx;
                iexp++;
            }
            maxexp = mx + minexp;
            irnd += nxres;
            if (irnd >= 2) maxexp -= 2;
            i = maxexp + minexp;
            if (ibeta == 2 && i == 0) maxexp--;
            if (i > 20) maxexp--;
            if (a != y) maxexp -= 2;
            // xmax starts just below one, is divided by xmin * beta^3, and is then multiplied by
            // beta maxexp + minexp + 3 times, building the largest value step by step.
            xmax = one - epsneg;
            if (xmax * one != xmax) xmax = one - beta * epsneg;
            xmax /= xmin * beta * beta * beta;
            i = maxexp + minexp + 3;
            for (j = 1; j <= i; j++)
            {
                if (ibeta == 2) xmax += xmax;
                else xmax *= beta;
            }
        }
    }
}
