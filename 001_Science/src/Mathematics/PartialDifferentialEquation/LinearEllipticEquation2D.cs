/*
 * Solves a linear second-order elliptic equation on a square mesh over the Domain2D rectangle. Set
 * MeshSize, JacobiRadius, Domain and all seven coefficient delegates, add boundary boxes, then
 * call Solve and read Solution. Solve builds per-node finite-difference coefficients and flags
 * nodes with Domain.Check. Outside nodes get boundary values, and red-black over-relaxation then
 * iterates on the inside nodes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Science.Mathematics.PeldaRa;

namespace Science.Mathematics.PartialDifferentialEquation
{
	public class LinearEllipticEquation2D
	{
		public delegate double Coefficient(double x, double y);
		private double delta;
		private double rj;
		private Domain2D dtd;
		private Coefficient cxx,cx,cyy,cy,cxy,cprop,csource;
		private bool[,] isItInDomain;
		private double[,] bv;
		private double[,] solution;
		/// <summary>
		/// Flat list, five entries per SetBoundaryValue call, in the order xFrom, xTo, yFrom, yTo,
		/// value; Solve reads it in groups of five.
		/// </summary>
		private ArrayList al=new ArrayList(1); 
		private int MAXITS=1000;
		private double EPS=1.0e-5;
		public LinearEllipticEquation2D(){}
		public double MeshSize
		{
			get{return this.delta;}
			set{this.delta=value;}
		}
		public double JacobiRadius
		{
			get{return this.rj;}
			set{this.rj=value;}
		}
		public Domain2D Domain
		{
			set{dtd=value;}
		}
		
		public Coefficient CoefficientOfSecondDerivativeOfX
		{
			set{this.cxx=value;}
		}
		public Coefficient CoefficientOfFirstDerivativeOfX
		{
			set{this.cx=value;}
		}
		public Coefficient CoefficientOfSecondDerivativeOfY
		{
			set{this.cyy=value;}
		}
		public Coefficient CoefficientOfFirstDerivativeOfY
		{
			set{this.cy=value;}
		}
		public Coefficient CoefficientOfDerivativeOfXandY
		{
			set{this.cxy=value;}
		}
		public Coefficient CoefficientOfProportional
		{
			set{this.cprop=value;}
		}
		public Coefficient CoefficientOfSourceTerm
		{
			set{this.csource=value;}
		}

		public void SetBoundaryValue(double xFrom, double yFrom, double xTo, double yTo,
			double boundaryValue)
		{
			al.Add(xFrom);al.Add(xTo);al.Add(yFrom);al.Add(yTo);al.Add(boundaryValue);
		}

		public void Solve()
		{
			double d,e;
			int NA=this.al.Count/5;
			double xmin=dtd.LowerBoundOfX;
			double xmax=dtd.UpperBoundOfX;
			double ymin=dtd.LowerBoundOfY;
			double ymax=dtd.UpperBoundOfY;
			// Example: xmin 0, xmax 1, delta 0.25 gives 5 points; delta 0.3 truncates 3.33 to 3,
			// giving 4 points with the last at 0.9.
			int NX=(int)((xmax-xmin)/delta)+1; // The number of points in x-direction and y-direction
			int NY=(int)((ymax-ymin)/delta)+1;
			double[,] a=new double[NX,NY];
			double[,] b=new double[NX,NY];
			double[,] c=new double[NX,NY];
			double[,] ce=new double[NX,NY];
			double[,] f=new double[NX,NY];
			double[,] h=new double[NX,NY];
			double[,] g=new double[NX,NY];
			isItInDomain=new bool[NX,NY];
			bv=new double[NX,NY];
			solution=new double[NX,NY];

			for(int i=0;i<NX;i++)
			{
				d=xmin+i*delta;
				for(int j=0;j<NY;j++)
				{
					e=ymin+j*delta;
					// Central differences scaled by delta²: a and b weight the x+ and x-
					// neighbours, c and ce the y neighbours, f the node itself, h the source, and
					// g the four diagonal neighbours of the mixed derivative.
					a[i,j]=cxx(d,e)+cx(d,e)*delta/2;
					b[i,j]=cxx(d,e)-cx(d,e)*delta/2;
					c[i,j]=cyy(d,e)+cy(d,e)*delta/2;
					ce[i,j]=cyy(d,e)-cy(d,e)*delta/2;
					f[i,j]=-2*cxx(d,e)-2*cyy(d,e)+cprop(d,e)*delta*delta;
					h[i,j]=csource(d,e)*delta*delta;
					g[i,j]=cxy(d,e)/4;
					// Flag
					isItInDomain[i,j]=dtd.Check(d,e);
					if(!isItInDomain[i,j])
					{
						for(int an=0;an<NA;an++)
						{
							// Bounds are strict, a later box overwrites an earlier one, and an
							// outside node in no box keeps 0.
							if(Convert.ToDouble(al[5*an])<d&&d<Convert.ToDouble(al[5*an+1]) &&
								Convert.ToDouble(al[5*an+2])<e&&e<Convert.ToDouble(al[5*an+3]))
								bv[i,j]=Convert.ToDouble(al[5*an+4]);
					
						} 
					}
					
				}
			}

			for(int x=0;x<NX;x++)
			{
				for(int y=0;y<NY;y++)
				{
					// Inside nodes start at 0, because bv is only written for outside nodes.
					solution[x,y]=bv[x,y];
				}
			}

			sor(a,b,c,ce,f,h,g,solution,rj);
		}

		public double[,] Solution
		{
			get{return solution;}
		}
		private void sor(double[,] a, double[,] b, double[,] c, double[,] d, double[,] e,
		double[,] f, double[,] g, double[,] u,double rjac)
		{
			// Edge rows and columns are never visited by the sweeps, so they keep their starting
			// values.
			int n=a.GetLength(0);
			int jmax=n-1;
			int kmax=a.GetLength(1)-1;
			int i,j,k,m,jsw,lsw;
			double anorm;
			double omega=1.0;
			for(m=1;m<=MAXITS;m++)
			{
				anorm=0.0;
				jsw=1;
				// Two half-sweeps over a checkerboard: the first starts row 1 at column 1 and row
				// 2 at column 2, covering even j+k, and the second covers odd j+k.
				for(i=1;i<=2;i++)
				{
					lsw=jsw;
					for(j=1; j<jmax;j++)
					{
						for(k=lsw;k<kmax;k+=2)
						{
							if(this.isItInDomain[j,k]) // Inside of the region
							{
								// Here e carries the diagonal f and f carries the source h, so
								// resid is the discrete equation's left side minus source·delta².
								double resid=a[j,k]*u[j+1,k]+b[j,k]*u[j-1,k]+c[j,k]*u[j,k+1]
									+d[j,k]*u[j,k-1]+e[j,k]*u[j,k]-f[j,k]+g[j,k]*(u[j+1,k+1]+u[j-1,k-1]-u[j+1,k-1]-u[j-1,k+1]);
								anorm+=Math.Abs(resid);
								// The diagonal coefficient must be nonzero at every inside node.
								u[j,k] -= omega*resid/e[j,k];
							}
							else
								u[j,k]=this.bv[j,k];
						}
						lsw=3-lsw;
					}
				jsw=3-jsw;
				// The first half-sweep runs with omega 1. Then omega = 1/(1-rj²/2), and afterwards
				// 1/(1-rj²·omega/4). For rj 0.9 this gives 1.681 and then 1.516.
				omega=(m==1&&i==1?1.0/(1.0-0.5*rjac*rjac):
					1.0/(1.0-0.25*rjac*rjac*omega));
				}
				// anorm sums absolute residuals over both half-sweeps and is compared unscaled
				// with EPS; after MAXITS iterations a message box is shown and u keeps its last
				// values.
				if(anorm<EPS)return;
			}
			try
			{
				throw new Exception();
			}
			catch(Exception)
			{	
				MessageBox.Show("MAXITS exceeded","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
