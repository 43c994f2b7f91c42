
namespace Science.Physics.GeneralPhysics
{
	public class ElectricField: Vector
	{
		/// <summary>
		/// Dimensions of E are kg m s^-2 C^-1, which is N/C.
		/// </summary>
		void SetDim()
		{
			this.DimensionMass = 1;
			this.DimensionLength = 1;
			this.DimensionTime = -2;
			this.DimensionCharge = -1;
		}
		public ElectricField()
		{
			this.SetDim();
		}
		public ElectricField(Vector.Field E) : base(E)
		{
			this.SetDim();
		}
		public ElectricField(ElectricForce F,ElectricCharge testq)
		{
			this.SetDim();
			this.X = F.X/testq.C;
			this.Y = F.Y/testq.C;
			this.Z = F.Z/testq.C;
		}
		/// <summary>
		/// Coulomb field kq r_hat / r^2, written as kq r / |r|^3. p == r divides by zero.
		/// </summary>
		public ElectricField(ElectricCharge q,Position r,Position p)
		{
			Vector Displacement = (Vector)p - (Vector)r;
			Position displacement = new Position();
			displacement.X = Displacement.X;
			displacement.Y = Displacement.Y;
			displacement.Z = Displacement.Z;
			Vector E = Constant.CoulombConstant*q.C/displacement.Norm/displacement.Norm/displacement.Norm*(Vector)displacement;
			this.X = E.X;
			this.Y = E.Y;
			this.Z = E.Z;
			this.SetDim();
		}
		public double NPERC
		{
			get
			{
				return this.Norm;
			}
		}
		public double VPERm
		{
			get
			{
				return this.Norm;
			}
		}
		/// <summary>
		/// E = -grad V, from the potential's ScalarFunctionOfPosition.
		/// </summary>
		public ElectricField(ElectricPotential VStatic,Position x)	// Electric field from electric potential
		{
			Vector gradient = VectorCalculus.Gradient(VStatic,x);
			X = -gradient.X;
			Y = -gradient.Y;
			Z = -gradient.Z;
		}
		public override string ToString()
		{
			return base.ToString() + "(V/m)";
		}
	}
}
