/*
 * Draws gamma deviates of shape alph and rate bet from a cubed standard normal deviate of the
 * Normaldev base; shapes below 1 are raised by one and the result multiplied by u^(1/shape).
 */
using System;
using System.Windows.Forms;
using NR=Science.Mathematics.PeldaRa;
namespace Science.Mathematics.PeldaRa3.RandomNumbers
{
	public class Gammadev : Normaldev
	{
		double alph,oalph=0.0;
		double bet;
		double a1,a2;

		public Gammadev(double aalph, double bbet, ulong i): base(0.0,1.0,i)
		{
			alph=oalph=aalph;
			bet=bbet;
			try{if(alph<=0.0)throw new Exception();}
			catch(Exception)
			{System.Windows.Forms.MessageBox.Show("bad alph in Gammadev", "Invalid method",MessageBoxButtons.OK, MessageBoxIcon.Error);}
			if(alph<1.0)alph+=1.0;
			a1=alph-1.0/3.0;
			a2=1.0/Math.Sqrt(9.0*a1);
		}

		override public double dev()
		{
			double u,v; bool q;
			do
			{
				double x;
				do
				{
					x=base.dev();
					v=1.0+a2*x;
				}
				while (v<=0.0);
				v=v*v*v;

				u=doub();

				// A redraw happens only when both the cheap squeeze test and the exact log test
				// fail.
				q=(u>1.0-0.331*x*x*x*x)&&
					(Math.Log(u)>0.5*x*x+a1*(1.0-v+Math.Log(v)));
			} while(q);
			if(alph == oalph) return a1*v/bet;
			else
			{
				do{u=doub();} while (u==0.0);
				return Math.Pow(u,(1.0/oalph))*a1*v/bet;
			}
		}
	}
}
