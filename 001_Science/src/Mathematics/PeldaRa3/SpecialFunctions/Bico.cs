/*
 * Computes n over k as a rounded double, taking the factorial ratio from Factrl while n < 171 and
 * exp of log-factorial differences from Factln above that.
 */
using System;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
    /// <summary>
    /// returns the binomial coefficient (n over k) as a double precision floating point number
    /// </summary>
    public class Bico
    {
        public Bico()
        {
        }

        public double bico(int n, int k)
        {
            if (n < 0 || k < 0 || k > n)
                try
                {
                    throw new Exception();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("bad args in bico", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            Factln lnfact = new Factln();
            Factrl fact = new Factrl();
            // Adding 0.5 before Floor rounds to the nearest integer, so a roundoff result such as
            // 9.9999999 becomes 10; 170 is the last entry in Factrl's table.
            if (n < 171) return Math.Floor(0.5 + fact.factrl(n) / (fact.factrl(k) * fact.factrl(n - k)));
            else return Math.Floor(0.5 + Math.Exp(lnfact.factln(n) - lnfact.factln(k) - lnfact.factln(n - k)));
        }
    }

}
