/*
 * Solves a Poisson problem by finite differences on a uniform 3D grid. Solve lays a grid with
 * spacing MeshSize over the bounding box of Domain, samples SourceTerm times the squared spacing,
 * and marks which nodes pass Domain.Check. Nodes outside the domain take the value of the boxes
 * registered through SetBoundaryValue. The grid is seeded with those values and then relaxed by
 * sor, which reads the isItInDomain and bv fields that Solve leaves behind. MeshSize,
 * JacobiRadius, Domain and SourceTerm must be set before Solve, and Solution is filled only after
 * it.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using Science.Mathematics.VectorCalculus;

namespace Science.Mathematics.PartialDifferentialEquation
{
	/// <summary>
	/// Description of class for 3D Poisson's Equation
	/// </summary>
	public class PoissonEquation3D
	{
		public delegate double Source(double x,double y,double z);

		/// <summary>
		/// Holds seven values for each registered box, in the order xFrom, yFrom, zFrom, xTo, yTo,
		/// zTo, value, so Solve reads box n starting at index 7n.
		/// </summary>
		private ArrayList al=new ArrayList(1);

		private double delta;
		private double rj;
		private Domain3D dtd;
		private Source source;
		private bool[,,] isItInDomain;
		private double[,,] bv;
		private double[,,] solution;

		private int MAXITS=1000;
		private double EPS=0.00001;

		public PoissonEquation3D()
		{
		}

		public double MeshSize
		{
			get{return delta;}
			set{delta=value;}
		}
		public double JacobiRadius
		{
			get{return rj;}
			set{rj=value;}
		}
		public Domain3D Domain
		{
			set{dtd=value;}
		}
		public Source SourceTerm
		{
			set{source=value;}
		}
		
		public void SetBoundaryValue(double xFrom,double yFrom,double zFrom,double xTo,double yTo,double zTo,double boundaryValue)
		{
			al.Add(xFrom);
			al.Add(yFrom);
			al.Add(zFrom);
			al.Add(xTo);
			al.Add(yTo);
			al.Add(zTo);
			al.Add(boundaryValue);
		}

		public void Solve()
		{
			double x,y,z;

			// set domain.
			int numberOfBoundary=al.Count/7;
			double lowerBoundOfX=dtd.LowerBoundOfX;
			double upperBoundOfX=dtd.UpperBoundOfX;
			double lowerBoundOfY=dtd.LowerBoundOfY;
			double upperBoundOfY=dtd.UpperBoundOfY;
			double lowerBoundOfZ=dtd.LowerBoundOfZ;
			double upperBoundOfZ=dtd.UpperBoundOfZ;
			// The node count per axis truncates the span divided by the spacing and adds one for
			// the lower end; a span of 0 to 1 with spacing 0.25 gives 5 nodes.
			int maxX=(int)((upperBoundOfX-lowerBoundOfX)/delta)+1;
			int maxY=(int)((upperBoundOfY-lowerBoundOfY)/delta)+1;
			int maxZ=(int)((upperBoundOfZ-lowerBoundOfZ)/delta)+1;
			double[,,] f=new double[maxX,maxY,maxZ];
			isItInDomain=new bool[maxX,maxY,maxZ];
			bv=new double[maxX,maxY,maxZ];
			solution=new double[maxX,maxY,maxZ];


			// set source term* rho*h**2
			for(int i=0;i<maxX;i++)
			{
				x=lowerBoundOfX+i*delta;
				for(int j=0;j<maxY;j++)
				{
					y=lowerBoundOfY+j*delta;
					for(int k=0;k<maxZ;k++)
					{
						z=lowerBoundOfZ+k*delta;
						f[i,j,k]=source(x,y,z)*delta*delta;
						isItInDomain[i,j,k]=dtd.Check(x,y,z);
						if(!isItInDomain[i,j,k])
						{
							// Every box is tested with no early exit, so where boxes overlap the
							// last one registered wins. The comparisons are strict, so a node
							// lying exactly on a box face gets no value and stays 0.
							for(int n=0;n<numberOfBoundary;n++)
							{
								if(Convert.ToDouble(al[7*n])<x && x<Convert.ToDouble(al[7*n+3])
									&& Convert.ToDouble(al[7*n+1])<y && y<Convert.ToDouble(al[7*n+4]) 
									&& Convert.ToDouble(al[7*n+2])<z && z<Convert.ToDouble(al[7*n+5]))
									bv[i,j,k]=Convert.ToDouble(al[7*n+6]);
							}
						}
					}
				}
			}

			for(int i=0;i<maxX;i++)
			{
				for(int j=0;j<maxY;j++)
				{
					for(int k=0;k<maxZ;k++)
					{
						solution[i,j,k]=bv[i,j,k];

					}
				}
			}

			sor(f,solution,rj);
		}

		public double[,,] Solution
		{
			get{return solution;}
		}

		private void sor(double[,,] f, double[,,] u, double rjac)
		{
			int n=u.GetLength(0);
			int ny=u.GetLength(1);
			int nz=u.GetLength(2);

			int i,j,ibw,jsw,ipass,isw,its;
			double res=0.0;
			double anorm=0;
			double omega=1.0;

			for(its=1;its<=MAXITS;its++)
			{
				anorm=0;
				ipass=1;
				for(ibw=1;ibw<3;ibw++)
				{
					isw=ipass;
					for(i=1;i<n-1;i++)
					{
						for(j=1;j<ny-1;j++)
						{
							jsw=isw;
							for(int k=jsw;k<nz-1;k+=2)
							{
								if(isItInDomain[i,j,k])
								{
									res=u[i+1,j,k]+u[i-1,j,k]
										+u[i,j+1,k]+u[i,j-1,k]
										+u[i,j,k+1]+u[i,j,k-1]
										-6*u[i,j,k]-f[i,j,k];
									anorm+=Math.Abs(res);
									u[i,j,k]+=omega*res/6.0;
								}
								else u[i,j,k]=bv[i,j,k];
							}

							isw=3-isw;
						}
					}
					ipass=3-ipass;
					// With rj = 0.9, omega is 1 for the very first half-sweep, then 1/(1 − 0.405)
					// ≈ 1.681, then 1/(1 − 0.2025·1.681) ≈ 1.516, and so on as the iterations
					// continue.
					omega=(its==1 && ibw==1) ? 1/(1-0.5*rjac*rjac) : 1/(1-0.25*rjac*rjac*omega);
				}
				if(anorm<EPS) return;
			}

			if(its>MAXITS)
			{
				try
				{
					throw (new Exception());
				}
				catch(Exception)
				{
					MessageBox.Show("MAXITS exceeded","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
			}
		}
	}
}
