namespace Science.Mathematics.PartialDifferentialEquation
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using Science.Mathematics.VectorCalculus;
	
	/// <summary>
	/// Provides the solver of the Laplace equation in three dimensional space.
	/// </summary>
	/// <remarks>
	/// This class provides the solver of the Laplace equation in three dimensional space.
	/// The user must set the domain of calculation (Domain3D).
	/// And the user must set the boundary condition and initial value by the method "SetBoundaryValue(...)".
	/// The method of solution is based on the successive overrelaxation.
	/// </remarks>
	public class LaplaceEquation3D
	{
		private double delta;
		private double rj;
		private Domain3D dtd;
		private bool[,,] isItInDomain;
		private double[,,] bv;
		private double[,,] solution;
		private ArrayList al = new ArrayList(1);
		private int MAXITS = 1000;
		private double EPS = 1.0e-5;
		
		/// <summary>
		/// the Constructor of this class.
		/// </summary>
		public LaplaceEquation3D()
		{
		}

		/// <summary>
		/// Gets or sets mesh size for calculation.
		/// The unit is meter (m).
		/// </summary>
		public double MeshSize
		{
			get
			{
				return delta;
			}

			set
			{
				delta = value;
			}
		}

		/// <summary>
		/// Gets or sets the Jacobi radius.
		/// </summary>
		public double JacobiRadius
		{
			get
			{
				return rj;
			}

			set
			{
				rj = value;
			}
		}

		/// <summary>
		/// Sets the domain of calculation.
		/// </summary>
		public Domain3D Domain
		{
			set
			{
				dtd = value;
			}
		}

		/// <summary>
		/// Set the region of the boundary condition.
		/// </summary>
		/// <param name="xFrom">x-coodinate of start</param>
		/// <param name="yFrom">y-coodinate of start</param>
		/// <param name="zFrom">z-coodinate of start</param>
		/// <param name="xTo">end</param>
		/// <param name="yTo">end</param>
		/// <param name="zTo">end</param>
		/// <param name="boundaryValue">The value of the boundary.</param>
		public void SetBoundaryValue(double xFrom, double yFrom, double zFrom, double xTo, double yTo, double zTo, double boundaryValue)
		{
			al.Add(xFrom);
			al.Add(yFrom);
			al.Add(zFrom);
			al.Add(xTo);
			al.Add(yTo);
			al.Add(zTo);
			al.Add(boundaryValue);
		}
		
		/// <summary>
		/// Solves the Laplace equation 3D based on the successive overrelaxation.
		/// </summary>
		public void Solve()
		{
			double posix,posiy,posiz;
			// Each SetBoundaryValue call stores seven entries, so Count/7 is the number of boxes.
			int numberOfBoundaryValue=al.Count/7;

			// set the size
			double fromX=dtd.LowerBoundOfX;
			double toX=dtd.UpperBoundOfX;
			double fromY=dtd.LowerBoundOfY;
			double toY=dtd.UpperBoundOfY;
			double fromZ=dtd.LowerBoundOfZ;
			double toZ=dtd.UpperBoundOfZ;
			// Points per axis include both ends. Bounds 0..1 with delta 0.25 give 1/0.25+1 = 5
			// points. The cast truncates, so a span that is not a whole multiple of delta drops
			// the last partial step.
			int sizeX=(int)((toX-fromX)/delta)+1;
			int sizeY=(int)((toY-fromY)/delta)+1;
			int sizeZ=(int)((toZ-fromZ)/delta)+1;
			isItInDomain=new bool[sizeX,sizeY,sizeZ];
			bv=new double[sizeX,sizeY,sizeZ];
			solution=new double[sizeX,sizeY,sizeZ];

			// initialization
			for(int iX=0;iX<sizeX;iX++)
			{
				posix=fromX+iX*delta;
				for(int iY=0;iY<sizeY;iY++)
				{
					posiy=fromY+iY*delta;
					for(int iZ=0;iZ<sizeZ;iZ++)
					{
						posiz=fromZ+iZ*delta;
						isItInDomain[iX,iY,iZ]=dtd.Check(posix, posiy, posiz);
						// Only points outside the domain take boundary values; points inside start
						// at zero.
						if(isItInDomain[iX,iY,iZ]==false)
						{
							// Boxes are tested in insertion order with strict inequalities. A
							// point lying on a box face is not covered, and a later overlapping
							// box overwrites an earlier one.
							for(int iB=0;iB<numberOfBoundaryValue;iB++)
							{
								if(Convert.ToDouble(al[7*iB  ])<posix && posix<Convert.ToDouble(al[7*iB+3])
									&& Convert.ToDouble(al[7*iB+1])<posiy && posiy<Convert.ToDouble(al[7*iB+4]) 
									&& Convert.ToDouble(al[7*iB+2])<posiz && posiz<Convert.ToDouble(al[7*iB+5]))
									bv[iX,iY,iZ]=Convert.ToDouble(al[7*iB+6]);
							}
						}
					}
				}
			}

			for(int iX=0;iX<sizeX;iX++)
			{
				for(int iY=0;iY<sizeY;iY++)
				{
					for(int iZ=0;iZ<sizeZ;iZ++)
					{
						// solution starts as a copy of the boundary field and sor relaxes it in
						// place.
						solution[iX,iY,iZ]=bv[iX,iY,iZ];
					}
				}
			}
			sor(solution,rj);
		}

		/// <summary>
		/// Gets the result of calculation.
		/// The returned type is three dimensional array of double.
		/// </summary>
		public double[,,] Solution
		{
			get
			{
				return solution;
			}
		}

		/// <summary>
		/// Calculates the successive overrelaxation.
		/// (Ref.PeldaRa in C, second edition, Cambridge Univ. Press, 1992.)
		/// </summary>
		/// <param name="u">The set of the initial value and boundary value.</param>
		/// <param name="rjac">The Jacobi radius.</param>
		private void sor(double[,,] u, double rjac)
		{
			int n=u.GetLength(0),ny=u.GetLength(1),nz=u.GetLength(2);
			int istart,i,j,k,jstart,ipass,_n;
			double omega=1.0,anorm=0.0,resid;
			
			for(_n=1;_n<=MAXITS;_n++)
			{
				anorm=0.0;

				// Red-black ordering: the two passes visit points of alternating parity, so each
				// pass uses neighbours of the other colour that were just updated.
				jstart=1;
				for(ipass=1;ipass<=2;ipass++)
				{
					istart=jstart;
				
					// Index 0 and the last index of each axis are never visited, so the outer
					// layer keeps its bv values.
					for(i=1;i<n-1;i++)
					{
						for(j=1;j<ny-1;j++)
						{
							for(k=istart;k<nz-1;k+=2)
							{
								if(isItInDomain[i,j,k])
								{
									resid=u[i+1,j,k]+u[i-1,j,k]+u[i,j+1,k]+u[i,j-1,k]+u[i,j,k+1]+u[i,j,k-1]
										-6.0*u[i,j,k];
									anorm+=Math.Abs(resid);
									u[i,j,k] += omega*resid/6.0;
								}
								else
								{
									// Points outside the domain are reset on every sweep, so
									// relaxation cannot move them.
									u[i,j,k]=bv[i,j,k];
								}
							}
							istart=3-istart;
						}
					}
					jstart=3-jstart;
					// Chebyshev acceleration. omega is 1 for the first half-sweep, then
					// 1/(1-rj^2/2), then 1/(1-rj^2*omega/4). For rj=0.9 the second value is
					// 1/(1-0.405), about 1.68.
					omega=(_n==1 && ipass==1 ? 1.0/(1.0-0.5*rjac*rjac) : 1.0/(1.0-0.25*rjac*rjac*omega));
				}
				// anorm sums absolute residuals over the whole grid without scaling by its size,
				// so larger grids take more sweeps to fall below EPS.
				if(anorm<EPS)
					return;
			}
			try
			{
				throw new Exception();
			}
			catch(Exception)
			{
				// After MAXITS sweeps the partial result stays in u and only a message box is
				// shown.
				MessageBox.Show("MAXITS exceeded","Invalid method",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
