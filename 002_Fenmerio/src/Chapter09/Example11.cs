using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
	/// <summary>
	/// Example 9.11 brute-force scans a straight path for the point that makes a cross product
	/// smallest.
	/// </summary>
	public class Example11 
	{//Example 9.11 P.254
		string result;
		//public properties
		public string Result{
			get{ return result;}
		}
		//public methods
		public void Compute()
		{
			/// assume 2*v[0] is the direction 
			//Consider a r[1](x,y,z,t)
			//and a r[2](x,y,z,t)
			//when t=0,r[1]=0 r[2]=350,000
			//after a while(see the caculations),r[1] will space travel forever without return like m
			//however, r[2] will return when m[2]/dt=0, then get closest to r[1] 
			
			//we use distance as the criterion
			
			Vector r1=new Vector();
			r1.X=350000;
			
			Vector r2=new Vector();

			Vector d;
			double dd=10000000;
			
			double beta =279522;//(beta<r to be )
			double tetaForBeta=0.6457718232379019;//(in radian)
			
			double betaA = 0;double r2xA=0;double r2yA=0;
			
			// k runs from 1000 to 999999, so t moves from beta+0.01 to about beta+10 in 1e-5
			// steps, roughly a million passes.
			int k = 1000;
			while(k!=1000000)
			{
				/* we have to alter r2x/dt at first, 
				/	then do the check 
				/	to see alter r2y/dt can cause more change
				/ to get the the min value*/
				//we calculate the time when r2 is aiming at the origin
				double t = beta+1e-5*k;
				r2.X = t*Math.Cos(tetaForBeta); 
				r2.Y = t*Math.Sin(tetaForBeta); 
				d=r1-r2;
				
				// Only the smallest |r2 x d| is kept; ties keep the earliest t.
				if(Math.Abs((r2*d).Magnitude)<dd)
				{
					dd=Math.Abs((r2*d).Magnitude);
					betaA=t;
					r2xA=d.X;
					r2yA=d.Y;
				}
				
				++k;
			}
			result+=Convert.ToString(dd)+"\r\n";
			result+=Convert.ToString(betaA)+"\r\n";
			// Angle of the best separation vector in degrees; Atan loses the quadrant.
			result+=Convert.ToString(Math.Atan(r2yA/r2xA)*180/Math.PI)+"\r\n";//degree
		}
	}
}
