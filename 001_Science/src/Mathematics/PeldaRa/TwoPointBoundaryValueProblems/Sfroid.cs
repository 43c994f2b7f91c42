/*
 * Fills y with a starting guess on M = 41 points of [0, 1], hands it to solvde, then appends mm,
 * n, c2 and y[2, 0] + mm(mm + 1) to sss. Row 0 holds plgndr(n, mm, x) times fac2 = (1 -
 * x²)^(-mm/2), and row 1 a combination of plgndr values at n and n + 1. Row 2 holds n(n + 1) -
 * mm(mm + 1), which is 0 for the fixed mm = n = 2.
 */
using System;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.PeldaRa.TwoPointBoundaryValueProblems
{
	class Sfroid
	{
		double h, anorm;
		public string sss;

		private int M = 41, mm = 2, n = 2, NE = 3, NB = 1;
		private int NSI = 3, NYJ = 3, NYK = 41, NCI = 3, NCJ = 3, NCK = 42, NSJ = 7;
		private double[] x;
		private double c2 = 0.1;

		public Sfroid()
		{
			x = new double[M];
		}

		public void sfroid()
		{
			Plgndr plgndr = new Plgndr();
			Solvde solvde = new Solvde();
			
			int itmax, k, km;
			int[] indexv = new int[NE];
			double conv, slowc;
			double[] scalv = new double[NE];
			double[,] y = new double[NYJ, NYK];
			double[,] s = new double[NSI, NSJ];
			double[,,] c = new double[NCI, NCJ, NCK];

                itmax = 100;
                conv = 0.000005; //(5d-6)!
                slowc = 1;

                h = 1 / ((double)(M - 1));

                // Here n + mm = 4 is even, so indexv becomes 2, 1, 3.
                if ((n + mm) % 2 == 1)
                {
                    indexv[0] = 1;
                    indexv[1] = 2;
                    indexv[2] = 3;
                }
                else
                {
                    indexv[0] = 2;
                    indexv[1] = 1;
                    indexv[2] = 3;
                }

                anorm = 1;
                if (mm != 0)
                {
                    km = n;
                    // With n = mm = 2 this gives anorm = -0.5·1·3·2/1 = -3, then -0.5·(-3)·4·1/2 =
                    // 3.
                    for (int i = 1; i <= mm; i++)
                        anorm = -0.5 * anorm * (n + i) * ((double)km--) / i;
                }

                for (k = 1; k <= M - 1; k++)
                {
                    x[k - 1] = (k - 1) * h;

                    double fac1 = 1 - x[k - 1] * x[k - 1], fac2, fac3;
                    fac2 = Math.Exp(-((double)mm) / 2.0 * Math.Log(fac1));

                    y[0, k - 1] = plgndr.plgndr(n, mm, x[k - 1]) * fac2;
                    fac3 = -((n - mm + 1) * plgndr.plgndr(n + 1, mm, x[k - 1]) - (n + 1) * x[k - 1] * plgndr.plgndr(n, mm, x[k - 1])) / fac1;
                    y[1, k - 1] = mm * x[k - 1] * y[0, k - 1] / fac1 + fac3 * fac2;
                    y[2, k - 1] = n * (n + 1) - mm * (mm + 1);
                }
                // Kept out of the loop since fac1 is 0 at x = 1 and Math.Log(0) would enter fac2;
                // the loop stops at x = 0.975.
                x[M - 1] = 1;
                y[0, M - 1] = anorm;
                y[2, M - 1] = n * (n + 1) - mm * (mm + 1);
                y[1, M - 1] = (y[2, M - 1] - c2) * y[0, M - 1] / (2.0 * (mm + 1));

                scalv[0] = Math.Abs(anorm);
                // Here y[1, M-1] = (0 - 0.1)·3/6 = -0.05, so scalv becomes 3, 3 and 1.
                scalv[1] = (y[1, M - 1] > scalv[0]) ? y[1, M - 1] : scalv[0];
                scalv[2] = (y[2, M - 1] > 1) ? y[2, M - 1] : 1;

                solvde.solvde(itmax, conv, slowc, scalv, indexv, NE, NB, M, y, c, s);
		
				sss = sss + "m =" + Convert.ToString(mm) + "  n =" + Convert.ToString(n) + "  c**2 =" + Convert.ToString(c2) + " lamda =" + Convert.ToString(y[2, 0] + mm * (mm + 1)) + "\r\n";
		}
	}
}
