using System;
namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	class Rd
	{
		/// <summary>
		/// Arguments must satisfy x, y ≥ 0, x+y ≥ TINY, z ≥ TINY and each value ≤ BIG. C1–C6 weight
		/// the series in the final return.
		/// </summary>
		private double 
            ERRTOL = 0.05,
            TINY = 1.0e-25,
            BIG = 4.5e21,
            C1 = (3.0/14.0),
            C2 = (1.0/6.0),
            C3 = (9.0/22.0),
            C4 = (3.0/26.0),
            C5 = (0.25*(9.0/22.0)),
            C6 = (1.5*(3.0/26.0));

		public Rd()
		{ }

		/// <summary>
		/// Evaluates Carlson's elliptic integral R_D(x,y,z) by duplication. Invalid arguments show
		/// a message box, but the computation still runs.
		/// </summary>
		public double rd(double x, double y, double z)
		{
			if (System.Math.Min(x,y) < 0.0 || System.Math.Min(x+y,z) < TINY || 
				System.Math.Max(System.Math.Max(x,y),z) > BIG) 
			{
				try
				{
					throw new Exception();
				}
				catch (Exception)
				{
                    System.Windows.Forms.MessageBox.Show("invalid arguments in rd", "Invalid method", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			double alamb,ave,delx,dely,delz,ea,eb,ec,ed,ee,fac,sqrtx,sqrty,
                sqrtz,sum,xt,yt,zt;
			double sx=x,sy=y,sz=z;
			
			sum=0.0;
			fac=1.0;
			// Each pass adds fac/(√z(z+λ)) to sum, then moves x, y and z to (value+λ)/4 and
			// quarters fac.
			do {
				sqrtx=System.Math.Sqrt(sx);
				sqrty=System.Math.Sqrt(sy);
				sqrtz=System.Math.Sqrt(sz);
				alamb=sqrtx*(sqrty+sqrtz)+sqrty*sqrtz;
				sum += fac/(sqrtz*(sz+alamb));
				fac=0.25*fac;
				sx=0.25*(sx+alamb);
				sy=0.25*(sy+alamb);
				sz=0.25*(sz+alamb);
				// ave weights z three times, matching R_D's asymmetry. The loop stops when every
				// relative deviation from ave is at most ERRTOL.
				ave=0.2*(sx+sy+3.0*sz);
				delx=(ave-sx)/ave;
				dely=(ave-sy)/ave;
				delz=(ave-sz)/ave;
			} while (System.Math.Max(System.Math.Max(System.Math.Abs(delx),System.Math.Abs(dely)),
                System.Math.Abs(delz)) > ERRTOL);

			// These products of deviations feed the series that replaces the remaining integral at
			// the converged point.
			ea=delx*dely;
			eb=delz*delz;
			ec=ea-eb;
			ed=ea-6.0*eb;
			ee=ed+ec+ec;
			return 3.0*sum+fac*(1.0+ed*(-C1+C5*ed-C6*delz*ee)
				+delz*(C2*ee+delz*(-C3*ec+delz*C4*ea)))/(ave*System.Math.Sqrt(ave));

		}
	}
}
