using System;

namespace Science.Mathematics.VectorCalculus {
	/// <summary>
	/// <para>Differentiation package computes the derivative of one dimensional function with respect to dependent variable.</para>
	/// </summary>
	public class Differentiation {
		private Function.ToLastType<double, double> del;
		private double at1;
		private double result;
		///<summary>
		///<para>Sets function for differentiation.</para>
		///</summary>
		public Function.ToLastType<double, double> Function {
			set { del = value;}
		}
		///<summary>
		///<para>Sets value at which derivative is computed.</para>
		///</summary>
		public double At {
			set { at1 = value;}
		}
		///<summary>
		///<para>Returns result value of differentiation.</para>
		///</summary>
		public double Result {
			get { return result;}
		}
		///<summary>
		///<para>Constructs a differentiation object with function and value at which derivative to be computed.</para>
		///</summary>
		public Differentiation(Function.ToLastType<double, double> f, double at) {
			del = f;
			at1 = at;
		}
		///<summary>
		///<para>Computes derivative at point.</para>
		///</summary>
		public void Compute() {
			RiddersMethod rm = new RiddersMethod();
			// Ridders' method with an initial step of 0.001; the step shrinks by CON on each
			// round.
			this.result = rm.Find(del, at1, 0.001);
		}
	}
	
	/// <summary>
	/// <para>By using Extrapolation and Polynomial fitting find the derivative.
	/// The point where the interpolation error is the smallest is returned.</para>
	/// </summary>
	class RiddersMethod {
		/// <summary>
		/// CON2 equals CON², the factor used by the Richardson extrapolation of central
		/// differences, whose error goes as h².
		/// </summary>
		private double CON = 1.4;
		private double CON2 = 1.96;
		private double BIG = 1.0e30;
		private int NTAB = 10;
		private double SAFE = 2.0;
		private double err = 0.0d;
		
		///<summary>
		///<para>Returns the minimum interpolation height's min error.</para>
		///</summary>
		public double Error {
			get { return err; }
		}
		
		public RiddersMethod() {}
		
		///<summary>
		///<para>Finds derivative at function with respect to argument at value given.</para>
		///</summary>
		public double Find(Function.ToLastType<double, double> func, double x, double h) {
			int i, j;
			double errt, fac, hh;
			double ans = 0.0d;
			double[,] a = new double[NTAB,NTAB];
			
			hh = h;
			// This is the central difference (f(x+h) - f(x-h)) / 2h.
			a[0,0] = (func.Invoke(x + hh) - func.Invoke(x - hh))/(2.0d * hh);
			err = BIG;
			for (i = 1; i < NTAB; i++) {
				hh /= CON;
				a[0,i] = (func.Invoke(x + hh) - func.Invoke(x - hh))/(2.0d * hh);
				fac = CON2;
				for (j = 1; j <= i; j++) {
					//compute extrapolations of various orders, requiring no new functions evaluation
					a[j,i] = (a[j-1,i] * fac - a[j-1,i-1])/(fac - 1.0d);
					fac = CON2 * fac;
					errt = Math.Max(Math.Abs(a[j,i] - a[j-1,i]), Math.Abs(a[j,i] - a[j-1,i-1]));
					// The answer kept is the extrapolation with the smallest error estimate seen
					// so far.
					if (errt <= err) {
						err = errt;
						ans = a[j,i];
					}
				}
				// Higher order are fare less accurate, quit the computation.
				if (Math.Abs(a[i,i] - a[i-1,i-1]) >= SAFE*err) break;
			}
			return ans;
		}		
	}
}
