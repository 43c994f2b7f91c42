/*
 * Rewrites d[0..m-1] in place: the coefficients form a monic polynomial, zroots finds its roots,
 * roots with Norm above one become the reciprocal of their conjugate, and the polynomial is
 * rebuilt from them.
 */
using Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations;

namespace Science.Mathematics.PeldaRa.FourierAndSpectralApplications
{
	class Fixrts
	{
		int NMAX=100;
		//largest number handled
		Complex ZERO = new Complex(0.0d,0.0d);
		Complex ONE = new Complex(1.0d,0.0d);

		public Fixrts()
		{
		}

		public void fixrts(double[] d,int m)
		{
			int j,k;
			Complex[] a=new Complex[NMAX];
			Complex[] rt=new Complex[NMAX];
			Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations.Zroots
				zroots = new Zroots();
			a[m]=ONE;
			for (k=m-1; k>=0; k--) a[k]=new Complex(-d[m-k-1],0d);
			zroots.zroots(a,m,rt);
			for (k=1; k<=m; k++)
				if (Complex.Norm(rt[k-1]) > 1.0)
					rt[k-1] = ONE/Complex.Conjugate(rt[k-1]);
			a[0] = ZERO - rt[0];
			a[1]=ONE;
			// Each pass multiplies by (z - rt[k-1]), so a[0..k] holds the monic degree-k product;
			// only real parts are kept.
			for (k=2; k<=m; k++)
			{
				a[k]=ONE;
				for (j=k; j>=2; j--) a[j-1]=a[j-2]-rt[k-1]*a[j-1];
				a[0] = ZERO - rt[k-1]*a[0];
			}
			for (k=0; k<=m-1; k++) d[m-k-1] = -a[k].Real;//construct inverse filter
		}
	}
}
