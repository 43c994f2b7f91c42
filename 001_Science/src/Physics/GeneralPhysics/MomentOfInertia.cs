namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// Moment of inertia tensor, in kg m^2.
	/// </summary>
	public class MomentOfInertia : Tensor
	{
		private void SetDim()
		{
			DimensionMass=1;
			DimensionLength=2;
			DimensionTime=0;
		}

		public MomentOfInertia() {SetDim();}

		/// <summary>
		/// Inertia tensor of point masses about the origin, I_ij = sum m (r^2 delta_ij - r_i r_j).
		/// </summary>
		public MomentOfInertia(Mass[] m, Position[] r)
		{
			SetDim();
			for(int i=0; i<m.Length; i++)
			{
				double x=r[i].X, y=r[i].Y, z=r[i].Z, mi=m[i].kg;
				XX+=mi*(y*y+z*z);
				YY+=mi*(x*x+z*z);
				ZZ+=mi*(x*x+y*y);
				XY-=mi*x*y;
				XZ-=mi*x*z;
				YZ-=mi*y*z;
			}
			YX=XY;
			ZX=XZ;
			ZY=YZ;
		}

		/// <summary>
		/// Parallel-axis theorem: moves the axis along the direction "axis" a distance h away
		/// from the centre of mass of M, and changes I in place. M h^2 n_i n_j is added (n the
		/// unit axis), so the moment about that axis, n.I.n, grows by M h^2; for UnitVector.j
		/// only YY changes.
		/// </summary>
		public static void ParallelAxisTheorem(MomentOfInertia I, Vector axis, Mass M, Length h)
		{
			double n=axis.Norm;
			double nx=axis.X/n, ny=axis.Y/n, nz=axis.Z/n;
			double mh2=M.kg*h.m*h.m;
			I.XX+=mh2*nx*nx;
			I.XY+=mh2*nx*ny;
			I.XZ+=mh2*nx*nz;
			I.YX+=mh2*ny*nx;
			I.YY+=mh2*ny*ny;
			I.YZ+=mh2*ny*nz;
			I.ZX+=mh2*nz*nx;
			I.ZY+=mh2*nz*ny;
			I.ZZ+=mh2*nz*nz;
		}

		public override string ToString()
		{
			return base.ToString()+"(kg m^2)";
		}
	}
}
