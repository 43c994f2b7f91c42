using Science.Mathematics.PeldaRa3.SpecialFunctions;
using Science.Mathematics.PeldaRa3.IntegrationOfFunctions;

namespace Science.Mathematics.PeldaRa3.EvaluationOfFunctions
{
    public class Levex
    {
        private string res;

        public string Result
        {
            get { return res; }
        }

        /// <summary>
        /// Integrand x·J0(x)/(1+x²). It returns 0 at x=0 without calling the Bessel routine.
        /// </summary>
        private double func(double x)
        {
            if (x == 0d) return 0d;
            else
            {
                Science.Mathematics.PeldaRa.SpecialFunctions.Bessj0 bessel = new Science.Mathematics.PeldaRa.SpecialFunctions.Bessj0();
                return x * bessel.bessj0(x) / (1 + x * x);
            }
        }
        public void main_levex()
        {
            double PIO2 = 3.141592653589793;
            int N = 20; //Number of terms in the sum to be performed
            double beta = 1.0; //Levin epsilon, table 5.1 of ref.
            double turn = 0.0, asum = 0.0, a = 0.0;
            Levin levintop = new Levin(100, 0.0);
            res += "N    Sum (direct)      Sum (Levin)\r\n";
            for (int n = 0; n <= N; n++)
            {
                // Each term integrates over the next interval of width π.
                turn += PIO2;
                /*Now calculate the next term in the sum*/
                Qromb qrombtop = new Qromb();
                Function.ToLastType<double, double> fntop = new Function.ToLastType<double,double>(func);
                double a1 = qrombtop.qromb(fntop, a, turn, 1.0e-8);
                a = turn;
                /*Calculate the partial sums*/
                asum += a1;
                // The remainder estimate passed to Levin is (beta+n) times the term.
                double a2 = (beta + n) * a1;
                double omega0 = a2;
                /*Now use Levin's formula to get the next approximant to the sum*/
                double lsum1 = levintop.next(asum, omega0, beta);
                res += n.ToString() + "   " + asum.ToString() + "   " + lsum1.ToString() + "\r\n";
            }
        }
    }
}
