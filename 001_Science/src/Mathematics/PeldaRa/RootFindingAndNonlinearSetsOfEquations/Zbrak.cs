namespace Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations
{
	/// <summary>
	/// Summary description for Zbrak.
	/// </summary>
	internal class Zbrak
	{ // Source : peldara in C  Page 338; Searching with brackets.
		public Zbrak()
		{
		}

		private int nb;
		public int Nb
		{
			get { return nb; }
			set { nb=value; }
		}
		/// <summary>
		/// Splits [x1, x2] into n equal steps and records each step where fx changes sign or
		/// touches zero. Nb on entry caps how many brackets are wanted and on exit holds how many
		/// were found.
		/// </summary>
		public void zbrak(Function.DoubleToDouble fx, double x1, double x2, int n, double[] xb1, double[] xb2)
		{
			int i,nbb=0;
			double fp,fc,xp,xc;
			// Example: x1=0, x2=1, n=4 gives dx=0.25 and tests the points 0, 0.25, 0.5, 0.75, 1.
			double dx=(x2-x1)/n;

			fp=fx(xp=x1);
			for (i=0;i<n;i++) 
			{
				fc=fx(xc=xp+dx);
				// A product <= 0 includes an exact zero at either end, so one root can be reported
				// in two neighbouring brackets.
				if (fc*fp <= 0.0) 
				{
					xb1[nbb]=xc-dx;
					xb2[nbb]=xc;
					++nbb;
					if (nb == nbb) break;
				}
				fp=fc;
				xp=xc;
			}
			nb=nbb;
		}
	}
}
