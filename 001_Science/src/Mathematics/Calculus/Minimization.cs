/*
 * Minimizes a function of ndim variables by handing Amoeba.amoeba a starting simplex of ndim+1
 * random points around po, with tolerance 1e-11. Results are then read from row 0 of p and from
 * y[0]. The amoeba call runs only when Net.Check() returns true; otherwise a message box is shown.
 */
using System;
using Function=Science.Mathematics.Function;
using Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions;
using System.Windows.Forms;

namespace Science.Mathematics.Calculus
{

	public class Minimization
	{
		#region private fields
		private int ndim;
		private int mpts;
		private double[,] p;
		private double[] y;
		private double[] x;
		private double radius=0.1;
		private Function.DoubleAToDouble fun;
		private double[] po;
		#endregion
		
		public Minimization()
		{
		}

		#region public properties
		public Function.DoubleAToDouble Function
		{
			set
			{
				this.fun=value;
			}
		}
		
		public Minimization(Function.DoubleAToDouble f)
		{
			this.fun=f;
		}

		/// <summary>
		/// Must be set before Compute and before CenterOfInitialSimplex, because it allocates fresh
		/// arrays, including a zero po.
		/// </summary>
		public int NumberOfVariables
		{
			set
			{
				this.ndim=value;
				this.mpts=ndim+1;
				this.p=new double[mpts,ndim];
				this.y=new double[mpts];
				this.x=new double[ndim];
				this.po=new double[ndim];
			}
		}
		#endregion
		
		public void Compute()
		{
			Random rand=new Random(10);
			// Each coordinate is po plus radius times (u-0.5), which stays within radius/2 of po
			// when u lies in [0,1]. x is reused for every vertex, so each vertex is copied into p
			// after fun evaluates it.
			for (int j=0;j<mpts;j++)
			{
				for (int i=0;i<ndim;i++) 
					//To make the edges of the simplex.
					x[i]=po[i]+radius*(rand.GenerateRealBetween0and1()-0.5);
				//function evaluation
				y[j]=fun(x);
				for (int i=0;i<ndim;i++) 
					//Store the vertices.
					p[j,i]=x[i];
			}

			Amoeba amoeba=new Amoeba();
			if (Net.Check()==true)
			{
				amoeba.amoeba(p,y,ndim,1.0e-11,fun);
			}
			else
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Please support our authors.","Invalid user",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
		}

		public double[] CenterOfInitialSimplex
		{
			set
			{
				this.po=value;
			}
		}

		public double SizeOfInitialSimplex
		{
			set
			{
				this.radius=value;
			}
		}

		/// <summary>
		/// Copies row 0 of p into a new array, so the caller cannot change p through it.
		/// </summary>
		public double[] MinimumAT
		{
			get
			{
				double[] minimum=new double[ndim];
				for (int i=0;i<ndim;i++) 
					minimum[i]=(double)p[0,i];
				return minimum;
			}
		}
		public double MinimumValue
		{
			get
			{
				return y[0];
			}
		}
	}
}
