using System;

namespace Science.Mathematics.PeldaRa.RandomNumbers
{
    class Gamdev
    {
        private Ran1 obj;

        public Gamdev(long idum)
        {
            obj = new Ran1(idum);
        }

        /// <summary>
        /// Returns a deviate of the gamma distribution of integer order ia (the waiting time to the
        /// ia-th event of a unit-rate Poisson process). Small orders add ia exponential deviates;
        /// from order 6 on a rejection method with a Lorentzian-like comparison function is used.
        /// </summary>
        public double gamdev(int ia)
        {
            int j;
            double am, e, s, v1, v2, x, y;

            if (ia < 1)
            {
                try { throw new Exception(); }
                catch (Exception) { System.Windows.Forms.MessageBox.Show("Error in routine gamdev", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
                return 0.0;
            }
            if (ia < 6)
            {
                x = 1.0;
                for (j = 1; j <= ia; j++) x *= obj.ran1();
                x = -Math.Log(x);
            }
            else
            {
                do
                {
                    do
                    {
                        // y is the tangent of a random angle, drawn from a point in the unit
                        // half-circle.
                        do
                        {
                            v1 = obj.ran1();
                            v2 = 2.0 * obj.ran1() - 1.0;
                        } while (v1 * v1 + v2 * v2 > 1.0);
                        y = v2 / v1;
                        am = ia - 1;
                        s = Math.Sqrt(2.0 * am + 1.0);
                        x = s * y + am;
                    } while (x <= 0.0);
                    e = (1.0 + y * y) * Math.Exp(am * Math.Log(x / am) - s * y);
                } while (obj.ran1() > e);
            }
            return x;
        }
    }
}
