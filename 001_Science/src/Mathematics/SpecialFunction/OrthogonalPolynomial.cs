/*
 * Evaluates associated Legendre functions P_l^m(x) by recurrence, and builds complex spherical
 * harmonics from them with a factorial normalization. Arguments outside 0≤m≤l or |x|≤1 show a
 * message box and then raise ArgumentException, so SphericalHarmonicY also rejects negative m.
 */
using System;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa.SpecialFunctions;

namespace Science.Mathematics.SpecialFunction
{
	public class OrthogonalPolynomial
	{
		public OrthogonalPolynomial()
		{
		}
		/// <summary>
		/// Computes the associated Legendre polynomial of degree l-m
		/// </summary>
		/// <param name="l">degree</param>
		/// <param name="m">order</param>
		/// <param name="x">ie. cos(theta)</param>
		/// <returns>associated Legendre polynomial</returns>
		public static double LegendreP(int l,int m,double x)   
		{
			double fact,pll=0,pmm,pmmp1,omx2;
			
			// Bad arguments show a message and then throw.
			if (m < 0 || m > l || System.Math.Abs(x) > 1.0)
			{
				try{
						throw new Exception();   
					}
					catch (Exception e)
					{
						MessageBox.Show("Bad arguments in routine plgndr","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
						throw new ArgumentException("Bad arguments in routine plgndr", e);
					}
			}
			pmm=1.0;
			if (m > 0) {
				omx2=Math.Sqrt((1.0-x)*(1.0+x));
				fact=1.0;
				for (int i=1;i<=m;i++)
				{
					// Builds P_m^m = (−1)^m·(2m−1)!!·(1−x²)^{m/2}. For example, m=2 gives
					// (−√(1−x²))·(−3√(1−x²)) = 3(1−x²).
					pmm *= -fact*omx2;
					fact += 2.0;
				}
			}
			if(l==m) return pmm;
			else
			{
				pmmp1=x*(2*m+1)*pmm;
				if(l==m+1) return pmmp1;
				else
				{
					for (int ll=m+2;ll<=l;ll++) {
						// Upward recurrence in degree: (ll−m)·P_ll = x(2ll−1)·P_{ll−1} −
						// (ll+m−1)·P_{ll−2}.
						pll=(x*(2*ll-1)*pmmp1-(ll+m-1)*pmm)/(ll-m);
						pmm=pmmp1;
						pmmp1=pll;
					}
					return pll;
				}
			}
			}
		public static Complex SphericalHarmonicY(int l,int m,double theta,double phi)
		{
			double a=Math.Sqrt((2*l+1)/(4*System.Math.PI)*GammaRelated.Factorial1(l-m)/GammaRelated.Factorial1(l+m));
			double ct=Math.Cos(theta);
			 Complex y= new Complex();
			 // Sets the modulus to 1 before the argument m·phi, so y becomes e^{i·m·phi}.
			 y.Abs=1;
			 y.Arg=m*phi;
			 return a*LegendreP(l,m,ct)*y;

		}
	}
}
