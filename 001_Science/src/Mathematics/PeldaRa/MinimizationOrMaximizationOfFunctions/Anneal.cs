using System;
using System.Windows;
using Forms = System.Windows.Forms;

namespace Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions
{
	/// <summary>
	///		Anneal の概要の説明です。
	/// </summary>
	class Anneal
	{
		string result;
		public string Result
		{
			get
			{
				return result;
			}
		}
		double TFACTR=0.9d;//the temperature is reduced by this factor after each step
		int[] n = new int[6];
		public Anneal()
		{
		}
	
		double ALEN(double a , double b, double c, double d)
		{
			// This is the distance between the points (a, c) and (b, d); note the argument order.
			return Math.Sqrt((b-a)*(b-a)+(d-c)*(d-c));
		}
		/// <summary>
		/// this routine attempts to solve the traveling salesman problem by simulated annealing, using
		/// Metropolis algorithm
		/// </summary>
		/// <param name="x">double[] array, the abscissas of cities</param>
		/// <param name="y">double[] array, the vertical coordinates of all of the cities</param>
		/// <param name="iorder">int[] array, time sequence of the travelling sequence</param>
		/// <param name="ncity">int, the number of cities</param>
		public void anneal(double[] x,double[] y,int[] iorder, int ncity)
		{
			Science.Mathematics.PeldaRa.RandomNumbers.Irbit1 irbit1
				= new Science.Mathematics.PeldaRa.RandomNumbers.Irbit1(20);
			Metrop metrop = new Metrop();
			Science.Mathematics.PeldaRa.RandomNumbers.Ran3 ran3 = new
				Science.Mathematics.PeldaRa.RandomNumbers.Ran3(111);
			// seed of random number
			Revcst revcst = new Revcst();
			Reverse reverse = new Reverse();
			Trncst trncst = new Trncst();
			Trnspt trnspt = new Trnspt();
			bool ans;
			// Each temperature tries at most 100 * ncity moves, or stops early after 10 * ncity
			// accepted ones.
			int MOVSTO=100*ncity;
			int NSUCCS=10*ncity;
			int j,k,kt,l,nn,nout,nover,nsucss;
			double path,de,t;
			t=0.5;
			nn=0;
			path=0;
			// iorder holds 1-based city numbers, hence the k - 1 indexing. The path closes from
			// the last city back to the first.
			for (j=2; j<=ncity; j++)
			{
				k=iorder[j-2];
				l=iorder[j-1];
				path+=ALEN(x[k-1],x[l-1],y[k-1],y[l-1]);
			}
			k=iorder[ncity-1];
			l=iorder[0];
			path += ALEN(x[k-1],x[l-1],y[k-1],y[l-1]);
			// With three or fewer cities every closed tour has the same length.
			if (ncity <= 3) return;
				for (nout=1;nout<=100;nout++)
				{
					nsucss=0;
					for (nover=1;nover<=MOVSTO;nover++)
					{
						do
						{
							// n[0] and n[1] are two distinct 1-based positions. nn is the segment
							// length from n[1] around to n[0], and the loop needs at least 3
							// cities in it.
							n[0]=(int)(1+ncity*ran3.ran3());
							n[1]=(int)(1+(ncity-1)*ran3.ran3());
							if (n[1] >= n[0]) n[1] += 1;
							nn=1+((n[0]-n[1]+ncity-1) % ncity);
						}while (nn < 3);
						// A random bit picks either moving a segment elsewhere or reversing it.
						kt=irbit1.irbit1();
						if (kt == 0)
						{
							// The insertion point n[2] lies outside the segment, wrapped into the
							// range 1..ncity.
							n[2]=(int)(n[1]+Math.Abs(nn-2)*ran3.ran3())+1;
							n[2]=1+((n[2]-1) % ncity);
							de=trncst.trncst(x,y,iorder,ncity,n);
							ans=metrop.metrop(de,t);
							if (ans)
							{
								nsucss++;
								path += de;
								trnspt.trnspt(iorder,ncity,n);
							}
						}
				else
				{
					de=revcst.revcst(x,y,iorder,ncity,n);
					ans = metrop.metrop(de,t);
					if (ans)
					{
						nsucss++;
						path+=de;
						reverse.reverse(iorder,ncity,n);
					}
				}
				if(nsucss >= NSUCCS) break;
			}
					result = "T =" + Convert.ToString(t) +
						"   Path Length =" + Convert.ToString(path)
						+ "\r\n";
					result += "Successful Moves:    " + Convert.ToString(nsucss) + "\r\n";
					t *= TFACTR;
					// Annealing ends when a whole temperature step accepts no move; result then
					// holds the last summary.
					if (nsucss == 0) return;
				}
		}
	}
}
