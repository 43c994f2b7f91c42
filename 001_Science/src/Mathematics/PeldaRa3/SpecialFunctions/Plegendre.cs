using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{
	public class Plegendre
	{
		public Plegendre()
		{
		}
	
		/// <summary>
		/// Returns the normalized form, carrying sqrt((2l+1)/(4π)·(l-m)!/(l+m)!). Bad arguments
		/// show a message and then throw.
		/// </summary>
		public double plegendre(int l, int m, double x)
		{
			double PI=3.141592653589793;
			int i,ll;
			double fact,pll,pmm,pmmp1,somx2;
			double dum=0;
			
			if (m < 0 || m > l || Math.Abs(x) > 1.0) {
				try 
				{
				throw new Exception();
				}
				catch (Exception e)
				{
					MessageBox.Show("Bad arguments in routine plgndr", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
					throw;
				}
			}
			pmm=1.0;
			if (m > 0) {
				somx2=(1.0-x)*(1.0+x);
				fact=1.0;
				for (i=1;i<=m;i++) {
					// After m passes, pmm = (1-x²)^m·(1/2)(3/4)...((2m-1)/(2m)).
					pmm *= somx2*fact/(fact+1.0);
					fact += 2.0;
				}
			}
			pmm=Math.Sqrt((2*m+1)*pmm/(4.0*PI));
			// Applies the sign (-1)^m.
			if ((m&1)!=0) pmm = -pmm;
			if (l == m)
				return pmm;
			pmmp1=x*Math.Sqrt(2.0*m+3.0)*pmm;
			if (l == m+1)
				return pmmp1;
			else {
				double matharg=Math.Sqrt(2.0*m+3.0);
				// Three-term recurrence in l, with matharg carrying the previous pass's pll. Here
				// l≥m+2, so the loop runs at least once and dum is set.
				for (ll=m+2;ll<=l;ll++) {
					pll=Math.Sqrt((4.0*ll*ll-1.0)/(ll*ll-m*m));
					dum=(x*pmmp1-pmm/matharg)*pll;
					matharg=pll;
					pmm=pmmp1;
					pmmp1=dum;
				}
				return dum;
			}
		}
	
		public double plgndr(int l, int m, double x)
		{
			//Computes the associated Legendre polynomial Plm(x). Here m and l are integers satisfying 0 <= m <= l,
			//while x lies in the range -1 <= x <= 1.
			double PI=3.141592653589793;
			if (m < 0 || m > l || Math.Abs(x) > 1.0) {
				try 
				{
				throw new Exception();
				}
				catch (Exception e)
				{
					MessageBox.Show("Bad arguments in routine plgndr", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
					throw;
				}
			}
			double fctrl=1.0;
			// fctrl = (l+m)!/(l-m)!, e.g. l=2, m=1 gives 2·3=6. It grows fast and reaches infinity
			// for large l+m.
			for (int i=l-m+1;i<=l+m;i++) {
				fctrl *= i;
			}
			double prefactor = Math.Sqrt((4.0*PI*fctrl)/(2*l+1));
			return prefactor*plegendre(l,m,x);
		}
	}
}
