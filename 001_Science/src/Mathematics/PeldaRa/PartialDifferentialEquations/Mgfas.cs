using System;
using System.Windows;
using Forms = System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.PartialDifferentialEquations
{
	/// <summary>
	///		Mgfas の概要の説明です。
	/// </summary>
	class Mgfas
	{
		int NPRE = 1, NPOST = 1;
		double ALPHA = 0.33;
		int NGMAX = 15;

		public Mgfas()
		{
		}

		/// <summary>
		/// Full approximation storage multigrid solver. Each V-cycle uses relax2, lop and slvsm2,
		/// and at most maxcyc cycles are run on each grid level.
		/// </summary>
		/// <param name="u">double[n, n] the right hand side on input, the solution on output</param>
		/// <param name="n">int, n - 1 must be a power of 2</param>
		/// <param name="maxcyc">int, the maximum number of V-cycles per grid level</param>
		public void mgfas(double[,] u, int n, int maxcyc)
		{
			Anorm2 anorm2 = new Anorm2();
			Copy copy = new Copy();
			Interp interp = new Interp();
			Lop lop = new Lop();
			Relax2 relax2 = new Relax2();
			Rstrct rstrct = new Rstrct();
			Slvsm2 slvsm2 = new Slvsm2();
			Matadd matadd = new Matadd();
			Matsub matsub = new Matsub();

			uint j, jcycle, jj, jjj, nf = 0, nn, ng = 0, ngrid;
			uint n1, NP;
			double[][,] foldres = new double[NGMAX][,];
			double[][,] v = new double[NGMAX][,];
			double[][,] t = new double[NGMAX][,];
			double[][,] rho = new double[NGMAX][,];
			double[][,] res = new double[NGMAX][,];
			double res0;
			double trerr = 0;


			nf = (uint)(n - 1);

			while (nf != 1)
			{
				nf /= 2;
				ng ++;
			}

			// ng counts the halvings of n - 1, so for n = 33 it ends at 5, and n must then equal
			// 2^5 + 1.
			if (n != 1 + (int)Math.Pow(2, ng))
			{
				try
				{
					throw new Exception();
				}
				catch (Exception)
				{
					Forms.MessageBox.Show("n-1 must be a power of 2 in mglin.", "Invalid method", Forms.MessageBoxButtons.OK, Forms.MessageBoxIcon.Error);
					return;
				}
			}
			if (ng > NGMAX)
			{
				try
				{
					throw new Exception();
				}
				catch (Exception)
				{
					Forms.MessageBox.Show("increase NGMAX in mglin.", "Invalid method", Forms.MessageBoxButtons.OK, Forms.MessageBoxIcon.Error);
				}
			}
			// The grid one level coarser than the finest has n / 2 + 1 points per side, e.g. 33
			// gives 17.
			nf = (uint)n / 2 + 1;
			ngrid = ng - 1;
			foldres[ngrid - 1] = new double[nf,nf];
			//restrict the right hand side from the finest grid to the next coarser one,
			//each coarser grid has (nf - 1) / 2 + 1 points per side
			rstrct.rstrct(foldres[ngrid - 1], u, (int)nf);

			// Restriction stops once the coarsest grid is 3 by 3, which lands in foldres[0].
			while (nf > 3)
			{
				nf = nf / 2 + 1;
				foldres[(ngrid = ngrid - 1) - 1] = new double[nf,nf];
				rstrct.rstrct(foldres[ngrid - 1], foldres[ngrid], (int)nf);
				//restrict to all the intermediate grid sizes as well
			}
			nf = 3;
			v[0] = new double[nf,nf];
			rho[0] = new double[nf,nf];
			t[0] = new double[nf,nf];
			res[0] = new double[nf,nf];
			// The coarsest grid is solved directly to start the full multigrid ladder.
			slvsm2.slvsm2(v[0], foldres[0]);
			ngrid = ng;

			for (j = 1; j < ngrid; j++)
			{
				nf = 2 * nf - 1;
				v[j] = new double[nf,nf];
				rho[j] = new double[nf,nf];
				t[j] = new double[nf,nf];
				res[j] = new double[nf,nf];

				// The solution on grid j starts as the interpolation of the coarser solution, e.g.
				// 3 goes to 5 points per side.
				interp.interp(v[j], v[j - 1], (int)nf);

				// Only the finest level uses u itself as the right hand side; the others use the
				// restricted copies.
				copy.copy(rho[j], (j != ngrid - 1) ? foldres[j] : u, (int)nf);

				jcycle = 1;
				while (jcycle <= maxcyc)
				{
					nn = nf;
					jj = j;

					while (jj > 0)//down the v-cycle
					{
						n1 = 1;
						while (n1 <= NPRE)
						{
							relax2.relax2(v[jj], rho[jj], (int)nn);
							n1++;
						}

						lop.lop(res[jj], v[jj], (int)nn);
						nn = nn /2 + 1;
						jjj = jj - 1;
						rstrct.rstrct(res[jjj], res[jj], (int)nn);

						rstrct.rstrct(v[jjj], v[jj], (int)nn);
						// the result is put in v[jjj]
						lop.lop(t[jjj], v[jjj], (int)nn);
						//calculates t[jjj] as the result of the l operator on the v[jjj] grid
						matsub.matsub(t[jjj], res[jjj], t[jjj], (int)nn);
						//stores the difference to t[jjj]
						if (jj == j) trerr = ALPHA * anorm2.anorm2(t[jjj], (int)nn);
						// The coarse right hand side is the restricted fine one plus the tau
						// correction held in t, which is what makes this a full approximation
						// scheme.
						rstrct.rstrct(rho[jjj], rho[jj], (int)nn);
						matadd.matadd(rho[jjj], t[jjj], rho[jjj], (int)nn);
						jj = jjj;
					}
					slvsm2.slvsm2(v[0], rho[0]);
					//up the v-cycle
					nn = 3;
					jj = 1;
					while (jj <= j)
					{
						jjj = jj - 1;
						// The coarse correction is the new coarse solution minus the restricted
						// fine solution, so only the change gets interpolated up.
						rstrct.rstrct(res[jjj], v[jj], (int)nn);
						matsub.matsub(v[jjj], res[jjj], res[jjj], (int)nn);
						nn = 2 * nn - 1;
						interp.interp(t[jj], res[jjj], (int)nn);
						matadd.matadd(v[jj], t[jj], v[jj], (int)nn);
						NP = 1;

						while (NP <= NPOST)
						{
							relax2.relax2(v[jj], rho[jj], (int)nn);
							NP ++;
						}

						jj = jj + 1;
					}
					lop.lop(res[j], v[j], (int)nn);
					matsub.matsub(res[j], rho[j], res[j], (int)nn);
					res0 = anorm2.anorm2(res[j], (int)nn);

					if (res0 < trerr) break;
					else jcycle ++;
				}
			}
			// The finest level is ngrid - 1, and its solution overwrites u.
			copy.copy(u, v[(int)(ngrid - 1)], (int)n);
		}
	}
}
