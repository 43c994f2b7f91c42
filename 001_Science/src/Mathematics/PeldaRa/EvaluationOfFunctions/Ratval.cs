using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.EvaluationOfFunctions
{
    class Ratval
    {
        //Returns R(x) where R(x) = (p0 + p1 x + ... + p mm x mm) / (1 + q1 x + ... + q kk x kk)
        //with the coefficients p, and q stored in array cof
        public Ratval() { }
        /// <summary>
        /// cof holds p0..p_mm, then q1..q_kk, so it needs mm+kk+1 entries. For example, mm=1 and
        /// kk=1 gives (p0+p1 x)/(1+q1 x).
        /// </summary>
        public double ratval(double x, double[] cof, int mm, int kk)
        {
            int j;
            double sumd, sumn;
            for (sumn = cof[j = mm], j--; j >= 0; j--) sumn = sumn * x + cof[j];
            // Horner's rule on q finishes with a factor x, so the constant term 1 is added outside
            // the loop.
            for (sumd = 0.0, j = mm + kk; j >= mm + 1; j--) sumd = (sumd + cof[j]) * x;
            return sumn / (1.0 + sumd);
        }
    }
}
