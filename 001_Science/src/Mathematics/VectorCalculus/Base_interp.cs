/*
 * Shared table machinery for interpolators. interp finds the start of an mm-point window with
 * locate (plain bisection) or hunt (an outward search from the last bracket, jsav), then passes
 * that start to the virtual rawinterp, which returns 0 here and is overridden by subclasses. Each
 * search stores its bracket in jsav and sets cor to 1 when the bracket moved by at most dj, so the
 * next interp call hunts instead of bisecting. xx and yy refer to the caller's arrays and are not
 * copied.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace Science.Mathematics.VectorCalculus
{
	class Base_interp
	{
		public int n,mm,jsav,cor,dj;
		public double[] xx,yy;
		
		public double[] Y
		{
			set{yy=value;}
		}
		
		public Base_interp(double[] x,double[] y,int m)
		{
			n=x.Length;
			mm=m;
			jsav=0;
			cor=0;
			xx=x;
			yy=y;
			dj=Math.Min(1,(int)(Math.Pow(n,0.25)));
		}
		
		public virtual double interp(double x)
		{
			int jlo=(cor!=0) ? hunt(x) : locate(x);
			return rawinterp(jlo,x);
		}
		
		public int locate(double x)
		{
			if(n<2||mm<2||mm>n)
			{
				try
				{
					throw new System.Exception();
				}
				catch(System.Exception)
				{
					System.Windows.Forms.MessageBox.Show("locate size error","Invalid method",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			int ju,jm,jl;
			// ascnd lets the same tests serve increasing and decreasing tables: x >= xx[jm] ==
			// ascnd is true when x lies on the higher-index side of jm.
			bool ascnd=(xx[n-1]>=xx[0]);
			
			jl=0;
			ju=n-1;
			while(ju-jl>1)
			{
				jm=(ju+jl)>>1;
				if(x>=xx[jm]==ascnd)
					jl=jm;
				else
					ju=jm;
			}
			cor=Math.Abs(jl-jsav)>dj?0:1;
			jsav=jl;
			// Centres the window on jl and clamps it inside the table: with n = 10 and mm = 4, jl
			// = 5 gives 4, jl = 0 gives 0 and jl = 8 gives 6.
			return Math.Max(0,Math.Min(n-mm,jl-((mm-2)>>1)));
		}
		
		public int hunt(double x)
		{
			int jl=jsav,jm,ju;
			int inc=1;
			if(n<2||mm<2||mm>n)
			{
				try
				{
					throw new System.Exception();
				}
				catch(System.Exception)
				{
					System.Windows.Forms.MessageBox.Show("hunt size error","Invalid method",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			bool ascnd=(xx[n-1]>=xx[0]);
			if(jl<0||jl>n-1)
			{
				jl=0;
				ju=n-1;
			}
			else
			{
				// Starting from jsav, the step doubles (1, 2, 4, …) toward x until x is bracketed
				// or a table end is reached, and the bisection below narrows that bracket.
				if(x>=xx[jl]==ascnd)
				{
					while(true)
					{
						ju=jl+inc;
						if(ju>=n-1)
						{
							ju=n-1;
							break;
						}
						else if(x<xx[ju]==ascnd)
							break;
						else
						{
							jl=ju;
							inc+=inc;
						}
					}
				}
				else
				{
					ju=jl;
					while(true)
					{
						jl=jl-inc;
						if(jl<=0)
						{
							jl=0;
							break;
						}
						else if(x>=xx[jl]==ascnd)
							break;
						else
						{
							ju=jl;
							inc+=inc;
						}
					}
				}
			}
			while(ju-jl>1)
			{
				jm = (ju+jl)>>1;
				if(x>=xx[jm]==ascnd)
					jl=jm;
				else
					ju=jm;
			}
			cor=Math.Abs(jl-jsav)>dj?0:1;
			jsav=jl;
			return Math.Max(0,Math.Min(n-mm,jl-((mm-2)>>1)));
		}
		
		public virtual double rawinterp(int jlo,double x)
		{
			return 0;
		}
	}
}
