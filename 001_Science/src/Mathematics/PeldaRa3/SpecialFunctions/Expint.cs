using Science.Mathematics.PeldaRa3.SolutionOfLinearAlgebraicEquations;
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.SpecialFunctions
{

	/// <summary>
	/// Evaluates the exponential integral En(x).
	/// </summary>
	public class Expint
	{
		int MAXIT = 100;
		double EULER = 0.577215664901533;
		//Maximum allowed number of iterations; Euler's constant; 
		double BIG = NumericLimits.MAX() * NumericLimits.Epsilon();
		//Number near the largest representable floating-point number
		double EPS = NumericLimits.Epsilon();
		//Desired relative error, not smaller than the machine precision.
		public Expint(){}

		/// <summary>
		/// Computes exponential integral
		/// </summary>
		/// <param name="n">order of the integral</param>
		/// <param name="x">argument of the i=nteger (must be nonnegative, but not both zero)</param>
		/// <returns>exponential integral</returns>
		public double expint(int n, double x)
		{
			int i, ii;
			int nm1 = n - 1;
			double a, b, c, d, del, psi;
			double ans = 0.0;

			// Negative n or x is rejected, as is x = 0 with n of 0 or 1; after the dialog the
			// method returns 0.0.
			if (n < 0 || x < 0.0 || (x == 0.0 && (n == 0 || n == 1)))
			{
				try { throw new System.Exception(); }
				catch (System.Exception) { MessageBox.Show("bad arguments in expint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
			}
			else
			{
				if (n == 0) ans = Math.Exp(-x) / x; //Special case
				else
				{
					// With x = 0 and n >= 2, En(0) = 1/(n - 1); for n = 3 this is 0.5.
					if (x == 0.0) ans = 1.0 / nm1; //Another special case
					else
					{
						// Above x = 1 a continued fraction is used. c starts at BIG rather than
						// zero, so a / c cannot divide by zero.
						if (x > 1.0)
						// Lentz's algorithm (5.2)
						{
							b = x + n;
							c = BIG;
							d = 1.0 / b;
							double h = d;
							for (i = 1; i <= MAXIT; i++)
							{
								a = -i * (nm1 + i);
								b += 2.0;
								d = 1.0 / (a * d + b);
								c = b + a / c;
								del = c * d;
								h = h * del;
								if (Math.Abs(del - 1.0) < EPS)
								{
									ans = h * Math.Exp(-x);
									return ans;
								}
							}
							try { throw new System.Exception(); }
							catch (System.Exception) { MessageBox.Show("continued fraction failed in expint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
						}
						else
						// Evaluate series
						{
							// For n = 1 the first term is -ln x - EULER.
							ans = nm1 != 0 ? 1.0 / nm1 : -Math.Log(x) - EULER; // Set first term
							double fact = 1.0;
							for (i = 1; i <= MAXIT; i++)
							{
								fact *= -x / i;
								// At i == nm1 the general term would divide by zero, so the
								// digamma sum psi is used instead.
								if (i != nm1) del = -fact / (i - nm1);
								else // Check for this only if needed
								{
									psi = -EULER;
									for (ii = 1; ii <= nm1; ii++) psi += 1.0 / ii;
									del = fact * (-Math.Log(x) + psi);
								}
								ans += del;
								if (Math.Abs(del) < Math.Abs(ans) * EPS) return ans;
							}
							try { throw new System.Exception(); }
							catch (System.Exception) { MessageBox.Show("series failed in expint", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Hand); };
						}
					}
				}
			}
			return ans;
		}
	}
}
