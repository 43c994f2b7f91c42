using System;

namespace Science.Mathematics.PeldaRa.SolutionOfLinearAlgebraicEquations
{
	/// <summary>
	/// The norm of sx[0..n-1] used by Linbcg: itol 4 takes the largest absolute component, the
	/// others the L2 norm.
	/// </summary>
	class Snrm
	{
		public Snrm()
		{
		}

		public double snrm(ulong n, double[] sx, int itol)
		{
			ulong i, isamax;
			if (itol <= 3)
			{
				double ans = 0.0;
				for (i = 0; i < n; i++) ans += sx[i] * sx[i];
				return Math.Sqrt(ans);
			}
			else
			{
				isamax = 0;
				for (i = 0; i < n; i++)
				{
					if (Math.Abs(sx[i]) > Math.Abs(sx[isamax])) isamax = i;
				}
				return Math.Abs(sx[isamax]);
			}
		}
	}
}
