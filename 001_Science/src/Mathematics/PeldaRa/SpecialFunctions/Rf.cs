/*
 * Computes Carlson's symmetric elliptic integral R_F(x,y,z) by duplication. Each pass adds λ =
 * √x√y + √x√z + √y√z to every argument and quarters the sum. Passes continue until every relative
 * deviation from the mean is within ERRTOL. Negative arguments, a pair summing below TINY, or any
 * argument above BIG show a message box, and the computation then continues.
 */
using System;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	internal class Rf
	{
		double  ERRTOL=0.08;
		double  TINY=1.5e-38;
		double  BIG=3.0e37;
		double  THIRD=1.0/3.0;
		double  C1=1.0/24.0;
		double  C2=0.1;
		double  C3=3.0/44.0;
		double  C4=1.0/14.0;
		public Rf()
		{
		}
		public double rf(double x,double y,double z){
			
			if(Math.Min(Math.Min(x,y),z)<0||Math.Min(Math.Min(x+y,x+z),y+z)<TINY||
				Math.Max(Math.Max(x,y),z)>BIG)
			{
				try
				{
					throw new Exception();
				}
				catch (Exception e)
				{
					MessageBox.Show("invalid arguments in rf","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				}
			}
			
			double  alamb,ave,delx,dely,delz,e2,e3,sqrtx,sqrty,sqrtz;
			double  xt,yt,zt;
			xt=x;yt=y;zt=z;
			
			do{
				 sqrtx=Math.Sqrt(xt);
				 sqrty=Math.Sqrt(yt);
				 sqrtz=Math.Sqrt(zt);
				 alamb=sqrtx*(sqrty+sqrtz)+sqrty*sqrtz;
				 xt=0.25*(xt+alamb);
				 yt=0.25*(yt+alamb);
				 zt=0.25*(zt+alamb);
				 ave=THIRD*(xt+yt+zt);
				 delx=(ave-xt)/ave; //delx, dely and delz are of the order of zero
				 dely=(ave-yt)/ave;
				 delz=(ave-zt)/ave;
				}while(Math.Max(Math.Max(Math.Abs(delx),Math.Abs(dely)),Math.Abs(delz))>ERRTOL);
			
				e2=delx*dely-delz*delz;
				e3=delx*dely*delz;
			// Evaluates 1 − e2/10 + e2²/24 + e3/14 − 3·e2·e3/44 and divides by √ave.
			return (1.0+(C1*e2-C2-C3*e3)*e2+C4*e3)/Math.Sqrt(ave);
			
		}
	}
}
